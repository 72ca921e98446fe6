/*
 * Lets managed code treat a Java object that implements the bridge listener interface as an
 * IBridgeServiceListener, and routes Java's calls on that interface into managed implementations.
 * The constructor checks the handle against the interface class before wrapping it. It then keeps
 * a global reference to the object's concrete class, which ThresholdClass returns and Dispose
 * releases. Each callback has a lazily cached delegate over a static n_ method. That method finds
 * the managed object for the Java this, wraps any argument without taking ownership, and calls the
 * matching interface method.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Briretec.Syvavo.Droid.Bridge
{
	/// <summary>
	/// The peer half of the invoker: its class references, the handle check, and the callbacks that
	/// the connectors of IBridgeServiceListener name. The calls into Java are in
	/// IBridgeServiceListenerInvoker.cs.
	/// </summary>
	internal partial class IBridgeServiceListenerInvoker
	{
		/// <summary>
		/// Keyed to the Java interface rather than an implementing class; java_class_ref, built
		/// from it, is the class Validate checks against.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/briretec/syvavo/droid/bridge/IBridgeServiceListener", typeof (IBridgeServiceListenerInvoker));

		static IntPtr java_class_ref { get { return _members.JniPeerType.PeerReference.Handle; } }

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers { get { return _members; } }

		/// <summary>
		/// Returns the per-instance concrete class instead of the interface class, because an
		/// object behind an interface handle always belongs to some implementing class.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass { get { return class_ref; } }

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override Type ThresholdType { get { return _members.ManagedPeerType; } }

		/// <summary>
		/// Global reference owned by this invoker. It is set once in the constructor, released in
		/// Dispose and zero afterwards.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed peer already tied to the handle, or a new wrapper typed as the
		/// interface; transfer says who frees the incoming reference.
		/// </summary>
		public static IBridgeServiceListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IBridgeServiceListener> (handle, transfer);
		}

		/// <summary>
		/// Rejects a handle whose object does not implement the interface, throwing
		/// InvalidCastException with the object's actual Java class name. On success the handle is
		/// returned unchanged, so it can feed the base constructor directly.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.briretec.syvavo.droid.bridge.IBridgeServiceListener"));
			return handle;
		}

		/// <summary>
		/// Releases the class reference before the base drops the object. Zeroing the field makes a
		/// second Dispose skip the delete instead of freeing the same global reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs as the base-constructor argument, so an object of the wrong type never
		/// gets a peer.
		/// </summary>
		public IBridgeServiceListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that is valid only within the current JNI
			// frame. Promoting it to a global reference lets ThresholdClass use it later, and the
			// local copy is deleted at once so it does not pile up in the local reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static cache for the GoBack delegate. Holding it keeps the delegate given to native code
		/// from being collected while Java may still call it.
		/// </summary>
		static Delegate cb_goBack;
#pragma warning disable 0169
		/// <summary>
		/// Creates the wrapping delegate on first request and returns the cached one after that.
		/// </summary>
		static Delegate GetGoBackHandler ()
		{
			if (cb_goBack == null)
				cb_goBack = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_GoBack);
			return cb_goBack;
		}

		/// <summary>
		/// Java reaches this for goBack(). DoNotTransfer leaves native__this alone because JNI
		/// frees the references of a native call when that call returns.
		/// </summary>
		static void n_GoBack (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IBridgeServiceListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.GoBack ();
		}
#pragma warning restore 0169

		static Delegate cb_processStateUpdated_Lcom_briretec_syvavo_droid_bridge_ProcessUpdatedArgs_;
#pragma warning disable 0169
		static Delegate GetProcessStateUpdated_Lcom_briretec_syvavo_droid_bridge_ProcessUpdatedArgs_Handler ()
		{
			if (cb_processStateUpdated_Lcom_briretec_syvavo_droid_bridge_ProcessUpdatedArgs_ == null)
				cb_processStateUpdated_Lcom_briretec_syvavo_droid_bridge_ProcessUpdatedArgs_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ProcessStateUpdated_Lcom_briretec_syvavo_droid_bridge_ProcessUpdatedArgs_);
			return cb_processStateUpdated_Lcom_briretec_syvavo_droid_bridge_ProcessUpdatedArgs_;
		}

		/// <summary>
		/// Same pattern with one object argument: the ProcessUpdatedArgs handle is wrapped without
		/// ownership, and a null Java argument reaches the listener as null.
		/// </summary>
		static void n_ProcessStateUpdated_Lcom_briretec_syvavo_droid_bridge_ProcessUpdatedArgs_ (IntPtr jnienv, IntPtr native__this, IntPtr native_updatedArgs)
		{
			var __this = global::Java.Lang.Object.GetObject<IBridgeServiceListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var updatedArgs = global::Java.Lang.Object.GetObject<ProcessUpdatedArgs> (native_updatedArgs, JniHandleOwnership.DoNotTransfer);
			__this.ProcessStateUpdated (updatedArgs);
		}
#pragma warning restore 0169

		static Delegate cb_processingFinished_Lcom_briretec_syvavo_droid_bridge_Common_ScanResult_;
#pragma warning disable 0169
		static Delegate GetProcessingFinished_Lcom_briretec_syvavo_droid_bridge_Common_ScanResult_Handler ()
		{
			if (cb_processingFinished_Lcom_briretec_syvavo_droid_bridge_Common_ScanResult_ == null)
				cb_processingFinished_Lcom_briretec_syvavo_droid_bridge_Common_ScanResult_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ProcessingFinished_Lcom_briretec_syvavo_droid_bridge_Common_ScanResult_);
			return cb_processingFinished_Lcom_briretec_syvavo_droid_bridge_Common_ScanResult_;
		}

		/// <summary>
		/// Hands the Java scan result to ProcessingFinished as its ScanResult wrapper, again
		/// leaving the incoming reference to JNI.
		/// </summary>
		static void n_ProcessingFinished_Lcom_briretec_syvavo_droid_bridge_Common_ScanResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_scanResult)
		{
			var __this = global::Java.Lang.Object.GetObject<IBridgeServiceListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var scanResult = global::Java.Lang.Object.GetObject<global::Com.Briretec.Syvavo.Droid.Bridge.Common.ScanResult> (native_scanResult, JniHandleOwnership.DoNotTransfer);
			__this.ProcessingFinished (scanResult);
		}
#pragma warning restore 0169

		static Delegate cb_toggleScanMode_Lcom_briretec_syvavo_droid_bridge_Common_ScanModes_;
#pragma warning disable 0169
		static Delegate GetToggleScanMode_Lcom_briretec_syvavo_droid_bridge_Common_ScanModes_Handler ()
		{
			if (cb_toggleScanMode_Lcom_briretec_syvavo_droid_bridge_Common_ScanModes_ == null)
				cb_toggleScanMode_Lcom_briretec_syvavo_droid_bridge_Common_ScanModes_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ToggleScanMode_Lcom_briretec_syvavo_droid_bridge_Common_ScanModes_);
			return cb_toggleScanMode_Lcom_briretec_syvavo_droid_bridge_Common_ScanModes_;
		}

		/// <summary>
		/// The scan mode arrives as a Java object reference and is wrapped as ScanModes before
		/// ToggleScanMode runs.
		/// </summary>
		static void n_ToggleScanMode_Lcom_briretec_syvavo_droid_bridge_Common_ScanModes_ (IntPtr jnienv, IntPtr native__this, IntPtr native_scanMode)
		{
			var __this = global::Java.Lang.Object.GetObject<IBridgeServiceListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var scanMode = global::Java.Lang.Object.GetObject<global::Com.Briretec.Syvavo.Droid.Bridge.Common.ScanModes> (native_scanMode, JniHandleOwnership.DoNotTransfer);
			__this.ToggleScanMode (scanMode);
		}
#pragma warning restore 0169
	}
}
