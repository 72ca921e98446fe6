/*
 * Lets managed code receive the Java onVideoPrepared callback as a .NET event: the constructor
 * creates a matching Java object, and each OnVideoPrepared call raises Handler with the stored
 * sender and an empty EventArgs.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Life.Sellelio.Videotrimmer.Interfaces
{
	[global::Android.Runtime.Register ("mono/life/sellelio/videotrimmer/interfaces/OnNORLEROVideoListenerImplementor")]
	internal sealed class IOnNORLEROVideoListenerImplementor : global::Java.Lang.Object, global::Life.Sellelio.Videotrimmer.Interfaces.IOnNORLEROVideoListener {
	
		object? sender;
		
		public IOnNORLEROVideoListenerImplementor (object? sender)
			: base (
				Android.Runtime.JNIEnv.StartCreateInstance ("mono/life/sellelio/videotrimmer/interfaces/OnNORLEROVideoListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			global::System.GC.KeepAlive (this.sender = sender);
		}

		public System.EventHandler? Handler;
		public void OnVideoPrepared ()
		{
			// Reading the field once into a local means a handler removed between the null check
			// and the call cannot cause a null invocation.
			global::System.EventHandler? handler = Handler;
			if (handler != null)
				handler (sender, new global::System.EventArgs ());
		}
		
		internal static bool __IsEmpty (IOnNORLEROVideoListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
