/*
 * Binds the Java Error class as a managed peer that exposes no Java members. Code can carry and
 * type-check an Error but read nothing from it. Handles use nint, matching the pointer width. All
 * class and type queries read the one static member table, and only the runtime creates instances
 * by wrapping an existing Java reference.
 */
using Android.Runtime;

namespace Com.Valridex.Acuantcommon.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='Error']"
	[global::Android.Runtime.Register ("com/valridex/acuantcommon/model/Error", DoNotGenerateAcw=true)]
	public partial class Error : global::Java.Lang.Object {
		/// <summary>
		/// The JNI name must match the Java class exactly for class_ref to resolve.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/valridex/acuantcommon/model/Error", typeof (Error));

		internal static nint class_ref {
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
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java Error reference; no managed path creates a new one.
		/// </summary>
		protected Error (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
