/*
 * Binds a Java listener interface with one no-argument callback to C#, mapping each member to its
 * Java name and JNI signature through Register attributes.
 */
using Android.Runtime;
using Java.Interop;

namespace Life.Sellelio.Videotrimmer.Interfaces;

[global::Android.Runtime.Register ("life/sellelio/videotrimmer/interfaces/OnNORLEROVideoListener", "", "Life.Sellelio.Videotrimmer.Interfaces.IOnNORLEROVideoListenerInvoker")]
public interface IOnNORLEROVideoListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, IJavaPeerable {

	/// <summary>
	/// "()V" is JNI for no parameters and a void return; the third string names the static handler
	/// getter on the invoker type.
	/// </summary>
	[global::Android.Runtime.Register ("onVideoPrepared", "()V", "GetOnVideoPreparedHandler:Life.Sellelio.Videotrimmer.Interfaces.IOnNORLEROVideoListenerInvoker, ValtaNia")]
	void OnVideoPrepared ();

}
