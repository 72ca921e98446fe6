/*
 * Wraps a concrete Java container box with no members bound here. Everything it offers comes
 * through its container superclass, and the wrapper keeps no state beyond the reference to its
 * Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Coremedia.Iso.Boxes {

	/// <summary>
	/// The media box (mdia): the container of a track's media information.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='MediaBox']"
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/MediaBox", DoNotGenerateAcw=true)]
	public partial class MediaBox : global::Com.Googlecode.Mp4parser.AbstractContainerBox {
		/// <summary>
		/// Gives ThresholdType this type, so inherited virtual calls on a plain MediaBox wrapper
		/// dispatch virtually in Java.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/MediaBox", typeof (MediaBox));

		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object only.
		/// </summary>
		protected MediaBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
