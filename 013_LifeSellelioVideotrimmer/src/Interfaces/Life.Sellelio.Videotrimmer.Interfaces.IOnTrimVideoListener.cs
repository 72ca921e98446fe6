/*
 * Binds the Java OnTrimVideoListener interface to C#. It has four void callbacks: two take no
 * arguments, one takes an Android Uri and one takes a string.
 */
using Android.Runtime;
using Java.Interop;

[assembly: System.Reflection.AssemblyVersion("1.0.0.0")]

namespace Life.Sellelio.Videotrimmer.Interfaces;

[global::Android.Runtime.Register ("life/sellelio/videotrimmer/interfaces/OnTrimVideoListener", "", "Life.Sellelio.Videotrimmer.Interfaces.IOnTrimVideoListenerInvoker")]
public interface IOnTrimVideoListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, IJavaPeerable {

	[global::Android.Runtime.Register ("cancelAction", "()V", "GetCancelActionHandler:Life.Sellelio.Videotrimmer.Interfaces.IOnTrimVideoListenerInvoker, ValtaNia")]
	void CancelAction ();

	/// <summary>
	/// Despite the get prefix, this method returns nothing, because the Uri arrives as its
	/// argument.
	/// </summary>
	[global::Android.Runtime.Register ("getResult", "(Landroid/net/Uri;)V", "GetGetResult_Landroid_net_Uri_Handler:Life.Sellelio.Videotrimmer.Interfaces.IOnTrimVideoListenerInvoker, ValtaNia")]
	void GetResult (global::Android.Net.Uri? p0);

	[global::Android.Runtime.Register ("onError", "(Ljava/lang/String;)V", "GetOnError_Ljava_lang_String_Handler:Life.Sellelio.Videotrimmer.Interfaces.IOnTrimVideoListenerInvoker, ValtaNia")]
	void OnError (string? p0);

	[global::Android.Runtime.Register ("onTrimStarted", "()V", "GetOnTrimStartedHandler:Life.Sellelio.Videotrimmer.Interfaces.IOnTrimVideoListenerInvoker, ValtaNia")]
	void OnTrimStarted ();

}
