/*
 * Wraps a Java object that implements OnProgressVideoListener so managed code can call its
 * updateProgress(int, int, float). It also turns Java calls of updateProgress back into managed
 * UpdateProgress calls on the object's peer. The constructor validates the object's type and keeps
 * a global reference to its class. UpdateProgress uses that reference to find the method ID, and
 * Dispose later frees it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Life.Sellelio.Videotrimmer.Interfaces
{
	[global::Android.Runtime.Register ("life/sellelio/videotrimmer/interfaces/OnProgressVideoListener", DoNotGenerateAcw=true)]
	internal class IOnProgressVideoListenerInvoker : global::Java.Lang.Object, global::Life.Sellelio.Videotrimmer.Interfaces.IOnProgressVideoListener {
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("life/sellelio/videotrimmer/interfaces/OnProgressVideoListener", typeof (IOnProgressVideoListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		static Delegate? cb_updateProgress_IIF;
#pragma warning disable 0169
		static Delegate GetUpdateProgress_IIFHandler ()
		{
			if (cb_updateProgress_IIF == null)
				cb_updateProgress_IIF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, float>) n_UpdateProgress_IIF);
			return cb_updateProgress_IIF;
		}

		static void n_UpdateProgress_IIF (IntPtr jnienv, IntPtr native__this, int p0, int p1, float p2)
		{
			global::Life.Sellelio.Videotrimmer.Interfaces.IOnProgressVideoListener __this = global::Java.Lang.Object.GetObject<global::Life.Sellelio.Videotrimmer.Interfaces.IOnProgressVideoListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.UpdateProgress (p0, p1, p2);
		}
#pragma warning restore 0169

		IntPtr id_updateProgress_IIF;
		public unsafe void UpdateProgress (int p0, int p1, float p2)
		{
			// Resolved once per instance against the "(IIF)V" signature: two ints and a float,
			// with no return value.
			if (id_updateProgress_IIF == IntPtr.Zero)
				id_updateProgress_IIF = JNIEnv.GetMethodID (class_ref, "updateProgress", "(IIF)V");
			// The three arguments go into a stack buffer in Java parameter order; for
			// UpdateProgress(3, 10, 0.3f) it holds 3, 10 and 0.3f, and the buffer is freed when
			// the method returns.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod (Handle, id_updateProgress_IIF, __args);
		}

		IntPtr class_ref;

		public static new global::Life.Sellelio.Videotrimmer.Interfaces.IOnProgressVideoListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Life.Sellelio.Videotrimmer.Interfaces.IOnProgressVideoListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "life.sellelio.videotrimmer.interfaces.OnProgressVideoListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after the delete means a second Dispose finds no reference and skips
			// DeleteGlobalRef.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IOnProgressVideoListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that is valid only in the current JNI frame.
			// It is promoted to a global one for the life of this wrapper, and the local one is
			// deleted at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
	}
}
