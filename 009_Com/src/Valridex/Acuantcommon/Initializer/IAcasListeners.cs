/*
 * Lets .NET code and Java code talk through a Java listener interface with one callback,
 * networkRequestCompleted, which takes a SecureAuthorizations object and an int.
 * IAcasListenerInvoker wraps a Java object that implements the interface, so managed calls go out
 * through JNI. Its static n_ method takes the other road: it turns incoming Java handles into
 * managed objects and calls the managed implementation. IAcasListenerImplementor is a Java-side
 * object whose callback raises a .NET EventHandler. That handler gets the stored sender and an
 * AcasEventArgs holding the two callback values.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valridex.Acuantcommon.Initializer {
	[Register ("com/valridex/acuantcommon/initializer/AcasListener", DoNotGenerateAcw=true)]
	internal class IAcasListenerInvoker : global::Java.Lang.Object, IAcasListener {

		/// <summary>
		/// Java class info for the listener interface, shared by all invokers. java_class_ref reads
		/// its class handle from here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valridex/acuantcommon/initializer/AcasListener", typeof (IAcasListenerInvoker));

		/// <summary>
		/// The interface class as a whole, used by Validate. This is not the per-instance
		/// class_ref, which holds the wrapped object's concrete class.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Returns the concrete class of the wrapped Java object, not the interface class.
			// Calls made through the base class therefore resolve against the real implementation.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
			
		/// <summary>
		/// Global reference to the wrapped object's runtime class. The constructor creates it,
		/// Dispose releases it, and the field is IntPtr.Zero once released. Method IDs are looked
		/// up against it.
		/// </summary>
		IntPtr class_ref;
		
		public static new IAcasListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IAcasListener> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor argument, so a handle of the wrong Java type throws
		/// InvalidCastException before the base takes ownership of it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.valridex.acuantcommon.initializer.AcasListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check and the reset to zero mean a second Dispose does not delete the same
			// global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAcasListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// A local reference is valid only in the current native frame, so it is promoted to a
			// global one that lives as long as the invoker, and the local one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate for the Java-to-.NET path. It is built on the first request by the Get…Handler
		/// method and reused after that.
		/// </summary>
		static Delegate cb_networkRequestCompleted_Lcom_valridex_acuantcommon_initializer_SecureAuthorizations_I;
#pragma warning disable 0169
		static Delegate GetNetworkRequestCompleted_Lcom_valridex_acuantcommon_initializer_SecureAuthorizations_IHandler ()
		{
			if (cb_networkRequestCompleted_Lcom_valridex_acuantcommon_initializer_SecureAuthorizations_I == null)
				cb_networkRequestCompleted_Lcom_valridex_acuantcommon_initializer_SecureAuthorizations_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_NetworkRequestCompleted_Lcom_valridex_acuantcommon_initializer_SecureAuthorizations_I);
			return cb_networkRequestCompleted_Lcom_valridex_acuantcommon_initializer_SecureAuthorizations_I;
		}

		/// <summary>
		/// Runs when Java calls networkRequestCompleted on a managed-backed object. Both handles
		/// are resolved with DoNotTransfer because the references belong to the Java caller. p1
		/// arrives as a plain int.
		/// </summary>
		static void n_NetworkRequestCompleted_Lcom_valridex_acuantcommon_initializer_SecureAuthorizations_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			IAcasListener __this = global::Java.Lang.Object.GetObject<IAcasListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			SecureAuthorizations p0 = global::Java.Lang.Object.GetObject<SecureAuthorizations> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.NetworkRequestCompleted (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cached per instance, where zero means not looked up yet. It is resolved
		/// against class_ref with the signature object-plus-int returning void.
		/// </summary>
		IntPtr id_networkRequestCompleted_Lcom_valridex_acuantcommon_initializer_SecureAuthorizations_I;
		public unsafe void NetworkRequestCompleted (SecureAuthorizations p0, int p1)
		{
			if (id_networkRequestCompleted_Lcom_valridex_acuantcommon_initializer_SecureAuthorizations_I == IntPtr.Zero)
				id_networkRequestCompleted_Lcom_valridex_acuantcommon_initializer_SecureAuthorizations_I = JNIEnv.GetMethodID (class_ref, "networkRequestCompleted", "(Lcom/valridex/acuantcommon/initializer/SecureAuthorizations;I)V");
			// Two stack slots in signature order. A null p0 becomes a null Java reference
			// (IntPtr.Zero).
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1);
			// A virtual call, so the Java object's own implementation of networkRequestCompleted
			// runs.
			JNIEnv.CallVoidMethod  (Handle, id_networkRequestCompleted_Lcom_valridex_acuantcommon_initializer_SecureAuthorizations_I, __args);
		}

	}

	/// <summary>
	/// Immutable carrier for the two callback values. IAcasListenerImplementor builds a new one for
	/// each callback.
	/// </summary>
	public class AcasEventArgs : global::System.EventArgs
	{
	    public AcasEventArgs (SecureAuthorizations p0, int p1)
	    {
	        this.p0 = p0;
	        this.p1 = p1;
	    }
		
		SecureAuthorizations p0;
		
		public SecureAuthorizations P0
		{
			get { return p0; }
		}
		int p1;
		
		public int P1
		{
			get { return p1; }
		}
	}

	/// <summary>
	/// Java object created from .NET whose networkRequestCompleted forwards to the Handler field
	/// rather than to Java code.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/valridex/acuantcommon/initializer/AcasListenerImplementor")]
	internal sealed class IAcasListenerImplementor : global::Java.Lang.Object, IAcasListener {

		object sender;

		/// <summary>
		/// Creating the Java object takes two steps: StartCreateInstance allocates the no-argument
		/// Java object and hands its local reference to the base with TransferLocalRef, then
		/// FinishCreateInstance runs the Java constructor on the now-bound handle.
		/// </summary>
		public IAcasListenerImplementor (object sender) : base (
	        global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/valridex/acuantcommon/initializer/AcasListenerImplementor", "()V"),
	        JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
	        this.sender = sender;
		}

#pragma warning disable 0649
		/// <summary>
		/// Subscribers to the callback. While it is null, callbacks are dropped without error.
		/// </summary>
		public global::System.EventHandler<AcasEventArgs> Handler;
#pragma warning restore 0649

		public void NetworkRequestCompleted (SecureAuthorizations p0, int p1)
		{
			// Copied to a local before the null check, so an unsubscribe between the check and the
			// call cannot lead to invoking null.
			global::System.EventHandler<AcasEventArgs> handler = Handler;
			if (handler != null)
				handler (sender, new AcasEventArgs (p0, p1));
		}

		/// <summary>
		/// Reports whether no handler is attached to this implementor.
		/// </summary>
		internal static bool __IsEmpty (IAcasListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
