/*
 * Wraps a Java Images object over JNI without exposing any of its fields or methods. The class
 * carries only the runtime plumbing and a parameterless constructor that creates a new Java Images
 * object. IDResult reads and writes one of these as a whole object through its Images property.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valridex.Acuantdocumentprocessing.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.valridex.acuantdocumentprocessing.model']/class[@name='Images']"
	[global::Android.Runtime.Register ("com/valridex/acuantdocumentprocessing/model/Images", DoNotGenerateAcw=true)]
	public sealed class Images : global::Java.Lang.Object {
		/// <summary>
		/// Handle to the Java Images class itself rather than to an instance.
		/// </summary>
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
		/// Internal rather than protected because the class is sealed. The runtime uses it to wrap
		/// an Images reference coming from Java, such as the one IDResult.Images returns.
		/// </summary>
		internal Images (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valridex/acuantdocumentprocessing/model/Images", typeof (Images));
		
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.valridex.acuantdocumentprocessing.model']/class[@name='Images']/constructor[@name='Images' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Images () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the runtime has already bound this object to a Java instance.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference reference;
				JniArgumentValue* __args = stackalloc JniArgumentValue [0];
				// Creates the Java object for this type and takes ownership of its reference
				// before FinishCreateInstance completes construction.
				reference = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), __args);
				SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, __args);
			} finally {
			}
		}

	}
}
