/*
 * Binds a Java enum so that its constants can be handled as managed objects. Deriving from
 * Java.Lang.Enum gives each wrapped constant that base's name and ordinal accessors. No constants
 * are bound on this class, so values reach managed code only as wrappers over Java references.
 * Class handles and threshold data come from the static member table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valridex.Acuantcamera.Camera.Document.Cameraone {

	/// <summary>
	/// The Java enum of what the document camera tells the user about the current frame. Its
	/// values come from Java only; there is no public constructor.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.valridex.acuantcamera.camera.document.cameraone']/class[@name='DocumentFeedback']"
	[global::Android.Runtime.Register ("com/valridex/acuantcamera/camera/document/cameraone/DocumentFeedback", DoNotGenerateAcw=true)]
	public sealed class DocumentFeedback : global::Java.Lang.Enum {
		/// <summary>
		/// Keyed by the enum's JNI class name and shared by every wrapped constant.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valridex/acuantcamera/camera/document/cameraone/DocumentFeedback", typeof (DocumentFeedback));

		internal static IntPtr class_ref {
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

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal, so outside code gets values only when the runtime wraps a reference; transfer
		/// decides whether this wrapper takes over that reference.
		/// </summary>
		internal DocumentFeedback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
