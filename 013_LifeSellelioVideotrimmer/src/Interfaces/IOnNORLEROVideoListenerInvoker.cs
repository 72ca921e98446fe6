/*
 * Lets managed code call onVideoPrepared on an existing Java object. The constructor checks the
 * object's type and keeps a global reference to its class. OnVideoPrepared uses that class to find
 * and cache the Java method ID, and Dispose releases the reference. In the other direction,
 * n_OnVideoPrepared turns a Java call into a managed OnVideoPrepared call on the object's managed
 * peer.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Life.Sellelio.Videotrimmer.Interfaces
{
	/// <summary>
	/// Wraps a Java object that implements OnNORLEROVideoListener so managed code can call it
	/// through the interface.
	/// </summary>
	[global::Android.Runtime.Register ("life/sellelio/videotrimmer/interfaces/OnNORLEROVideoListener", DoNotGenerateAcw=true)]
	internal class IOnNORLEROVideoListenerInvoker : global::Java.Lang.Object, global::Life.Sellelio.Videotrimmer.Interfaces.IOnNORLEROVideoListener {
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("life/sellelio/videotrimmer/interfaces/OnNORLEROVideoListener", typeof (IOnNORLEROVideoListenerInvoker));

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

		static Delegate? cb_onVideoPrepared;
#pragma warning disable 0169
		/// <summary>
		/// Creates the wrapper delegate around n_OnVideoPrepared on the first request only, and
		/// returns the same cached instance afterwards.
		/// </summary>
		static Delegate GetOnVideoPreparedHandler ()
		{
			if (cb_onVideoPrepared == null)
				cb_onVideoPrepared = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnVideoPrepared);
			return cb_onVideoPrepared;
		}

		static void n_OnVideoPrepared (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves ownership of the incoming reference with the caller, so the
			// wrapper obtained here does not delete it.
			global::Life.Sellelio.Videotrimmer.Interfaces.IOnNORLEROVideoListener __this = global::Java.Lang.Object.GetObject<global::Life.Sellelio.Videotrimmer.Interfaces.IOnNORLEROVideoListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnVideoPrepared ();
		}
#pragma warning restore 0169

		IntPtr id_onVideoPrepared;
		public unsafe void OnVideoPrepared ()
		{
			// The method ID is looked up against this object's own class on the first call only
			// and reused after that; "()V" means no arguments and no return value.
			if (id_onVideoPrepared == IntPtr.Zero)
				id_onVideoPrepared = JNIEnv.GetMethodID (class_ref, "onVideoPrepared", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onVideoPrepared);
		}

		IntPtr class_ref;

		public static new global::Life.Sellelio.Videotrimmer.Interfaces.IOnNORLEROVideoListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Life.Sellelio.Videotrimmer.Interfaces.IOnNORLEROVideoListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs inside the base constructor argument list, before the handle is stored. An
			// object that does not implement the Java interface is rejected with an
			// InvalidCastException naming its actual class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "life.sellelio.videotrimmer.interfaces.OnNORLEROVideoListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IOnNORLEROVideoListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
	}
}
