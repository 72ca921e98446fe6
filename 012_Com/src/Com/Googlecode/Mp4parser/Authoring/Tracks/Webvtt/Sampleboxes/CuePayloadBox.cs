/*
 * Binds the Java CuePayloadBox as a subclass of AbstractCueBox without adding any members of its
 * own. It registers the Java class name, provides its own _members table and threshold values, and
 * lets the runtime wrap an existing Java instance through the protected constructor. All other
 * behaviour comes from AbstractCueBox.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes {

	/// <summary>
	/// The cue payload box (payl): the text of a WebVTT cue.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.webvtt.sampleboxes']/class[@name='CuePayloadBox']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CuePayloadBox", DoNotGenerateAcw=true)]
	public partial class CuePayloadBox : global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.AbstractCueBox {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CuePayloadBox", typeof (CuePayloadBox));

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
		/// Called with a Java handle to wrap; transfer says whether this peer owns the reference.
		/// </summary>
		protected CuePayloadBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
