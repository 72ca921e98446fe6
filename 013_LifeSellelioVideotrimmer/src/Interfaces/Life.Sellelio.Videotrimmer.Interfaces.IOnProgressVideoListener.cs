/*
 * Binds a Java progress-listener interface to C#, so that its single callback can be received or
 * called from managed code through the registered invoker type.
 */
using Android.Runtime;
using Java.Interop;

namespace Life.Sellelio.Videotrimmer.Interfaces;

[global::Android.Runtime.Register ("life/sellelio/videotrimmer/interfaces/OnProgressVideoListener", "", "Life.Sellelio.Videotrimmer.Interfaces.IOnProgressVideoListenerInvoker")]
public interface IOnProgressVideoListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, IJavaPeerable {

	/// <summary>
	/// The JNI signature "(IIF)V" means two ints and then a float, with a void return, matching the
	/// C# parameter order.
	/// </summary>
	[global::Android.Runtime.Register ("updateProgress", "(IIF)V", "GetUpdateProgress_IIFHandler:Life.Sellelio.Videotrimmer.Interfaces.IOnProgressVideoListenerInvoker, ValtaNia")]
	void UpdateProgress (int p0, int p1, float p2);

}
