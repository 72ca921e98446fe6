/*
 * Delivers Java updateProgress(int, int, float) calls to managed code as an
 * EventHandler<ProgressVideoEventArgs> event. Each call reaches UpdateProgress on the implementor,
 * which copies the three values into a new ProgressVideoEventArgs and raises Handler with the
 * stored sender.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Life.Sellelio.Videotrimmer.Interfaces
{
	/// <summary>
	/// Read-only carrier for the three updateProgress values; P0, P1 and P2 return them in call
	/// order.
	/// </summary>
	public class ProgressVideoEventArgs : global::System.EventArgs {
		
		public ProgressVideoEventArgs (int p0, int p1, float p2)
		{
			this.p0 = p0;
			this.p1 = p1;
			this.p2 = p2;
		}
		int p0;
		public int P0 {
			get { return p0; }
		}
		int p1;
		public int P1 {
			get { return p1; }
		}
		float p2;
		public float P2 {
			get { return p2; }
		}
	}
}

namespace Life.Sellelio.Videotrimmer.Interfaces
{
	[global::Android.Runtime.Register ("mono/life/sellelio/videotrimmer/interfaces/OnProgressVideoListenerImplementor")]
	internal sealed class IOnProgressVideoListenerImplementor : global::Java.Lang.Object, global::Life.Sellelio.Videotrimmer.Interfaces.IOnProgressVideoListener {
	
		object? sender;
		
		public IOnProgressVideoListenerImplementor (object? sender)
			: base (
				Android.Runtime.JNIEnv.StartCreateInstance ("mono/life/sellelio/videotrimmer/interfaces/OnProgressVideoListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			global::System.GC.KeepAlive (this.sender = sender);
		}

		public System.EventHandler<ProgressVideoEventArgs>? Handler;
		public void UpdateProgress (int p0, int p1, float p2)
		{
			global::System.EventHandler<ProgressVideoEventArgs>? handler = Handler;
			if (handler != null)
				handler (sender, new ProgressVideoEventArgs (p0, p1, p2));
		}
		
		/// <summary>
		/// True when no handler is attached, meaning a progress call would raise nothing.
		/// </summary>
		internal static bool __IsEmpty (IOnProgressVideoListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
