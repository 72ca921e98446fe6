/*
 * Binds the Java Credential class as an opaque managed peer with no Java members of its own.
 * Handles are typed nint, the pointer-sized integer that IntPtr also maps to. The static member
 * table answers every class and type query. Instances arise only when the runtime wraps an
 * existing Java reference through the protected constructor.
 */
using Android.Runtime;

namespace Com.Valridex.Acuantcommon.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='Credential']"
	[global::Android.Runtime.Register ("com/valridex/acuantcommon/model/Credential", DoNotGenerateAcw=true)]
	public partial class Credential : global::Java.Lang.Object {
		/// <summary>
		/// Built once per type from the JNI class name; all instances share it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/valridex/acuantcommon/model/Credential", typeof (Credential));

		/// <summary>
		/// Hides the base class_ref so that code in this type gets the Credential class handle.
		/// </summary>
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
		/// The only constructor; transfer tells the base whether to adopt the incoming reference or
		/// leave it with the caller.
		/// </summary>
		protected Credential (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
