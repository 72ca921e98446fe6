/*
 * Binds the abstract Java WebService class as an abstract managed peer with no bound Java members.
 * Because the type is abstract, the protected constructor can only be reached from a subclass. The
 * static member table serves every class-handle and type query. Managed code therefore holds
 * WebService values only as typed references.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valridex.Acuantdocumentprocessing.Service {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.valridex.acuantdocumentprocessing.service']/class[@name='WebService']"
	[global::Android.Runtime.Register ("com/valridex/acuantdocumentprocessing/service/WebService", DoNotGenerateAcw=true)]
	public abstract partial class WebService : global::Java.Lang.Object {
		/// <summary>
		/// Names the abstract Java class; ThresholdClass and class_ref both resolve to it, not to
		/// any concrete subclass.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valridex/acuantdocumentprocessing/service/WebService", typeof (WebService));

		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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

		/// <summary>
		/// A managed subclass differs from this type, which lets the runtime tell an object of that
		/// subclass apart from a plain wrapper of this binding.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Reached only through a subclass; the wrapped Java object must already exist.
		/// </summary>
		protected WebService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
