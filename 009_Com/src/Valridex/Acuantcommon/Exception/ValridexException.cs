/*
 * Wraps a Java exception class so managed code can create one from a message, or wrap an existing
 * Java instance as this managed type. The static _members table resolves the Java class by its JNI
 * name, and class_ref and both threshold properties read from it. The public constructor turns the
 * message into a Java string and creates the Java object in two steps. It attaches the new handle
 * to this instance between those steps.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valridex.Acuantcommon.Exception {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.valridex.acuantcommon.exception']/class[@name='ValridexException']"
	[global::Android.Runtime.Register ("com/valridex/acuantcommon/exception/ValridexException", DoNotGenerateAcw=true)]
	public sealed class ValridexException : global::Java.Lang.Exception {
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java reference that already exists; transfer decides whether this object takes
		/// over that handle.
		/// </summary>
		internal ValridexException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe ValridexException (string? message)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already attached, so no second one is
			// created.
			if (Handle != global::System.IntPtr.Zero)
				return;

			// The Java string is a local reference owned by this constructor until the finally
			// block frees it.
			IntPtr native_message = JNIEnv.NewString (message);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_message);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				// SetHandle has to run before FinishCreateInstance, which is passed this instance;
				// the local reference from StartCreateInstance is handed over to this object here.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_message);
			}
		}

		/// <summary>
		/// Static, so all instances share one class lookup; the name must match the Register
		/// attribute above.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/valridex/acuantcommon/exception/ValridexException", typeof (ValridexException));
	}
}
