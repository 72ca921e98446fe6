/*
 * Binds the Java OnRangeSeekBarListener interface to C# so that managed code can receive
 * RangeSeekBarView callbacks. All four methods share one JNI signature: the view, then an int and
 * a float, with no return value. The view parameter is nullable because Java may pass null. Each
 * Register attribute ties a method to its Java name and to a handler getter on the invoker type.
 */
using Android.Runtime;
using Java.Interop;

namespace Life.Sellelio.Videotrimmer.Interfaces;

[global::Android.Runtime.Register ("life/sellelio/videotrimmer/interfaces/OnRangeSeekBarListener", "", "Life.Sellelio.Videotrimmer.Interfaces.IOnRangeSeekBarListenerInvoker")]
public interface IOnRangeSeekBarListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, IJavaPeerable {

	[global::Android.Runtime.Register ("onCreate", "(Llife/sellelio/videotrimmer/view/RangeSeekBarView;IF)V", "GetOnCreate_Llife_sellelio_videotrimmer_view_RangeSeekBarView_IFHandler:Life.Sellelio.Videotrimmer.Interfaces.IOnRangeSeekBarListenerInvoker, ValtaNia")]
	void OnCreate (global::Life.Sellelio.Videotrimmer.View.RangeSeekBarView? p0, int p1, float p2);

	[global::Android.Runtime.Register ("onSeek", "(Llife/sellelio/videotrimmer/view/RangeSeekBarView;IF)V", "GetOnSeek_Llife_sellelio_videotrimmer_view_RangeSeekBarView_IFHandler:Life.Sellelio.Videotrimmer.Interfaces.IOnRangeSeekBarListenerInvoker, ValtaNia")]
	void OnSeek (global::Life.Sellelio.Videotrimmer.View.RangeSeekBarView? p0, int p1, float p2);

	[global::Android.Runtime.Register ("onSeekStart", "(Llife/sellelio/videotrimmer/view/RangeSeekBarView;IF)V", "GetOnSeekStart_Llife_sellelio_videotrimmer_view_RangeSeekBarView_IFHandler:Life.Sellelio.Videotrimmer.Interfaces.IOnRangeSeekBarListenerInvoker, ValtaNia")]
	void OnSeekStart (global::Life.Sellelio.Videotrimmer.View.RangeSeekBarView? p0, int p1, float p2);

	[global::Android.Runtime.Register ("onSeekStop", "(Llife/sellelio/videotrimmer/view/RangeSeekBarView;IF)V", "GetOnSeekStop_Llife_sellelio_videotrimmer_view_RangeSeekBarView_IFHandler:Life.Sellelio.Videotrimmer.Interfaces.IOnRangeSeekBarListenerInvoker, ValtaNia")]
	void OnSeekStop (global::Life.Sellelio.Videotrimmer.View.RangeSeekBarView? p0, int p1, float p2);

}
