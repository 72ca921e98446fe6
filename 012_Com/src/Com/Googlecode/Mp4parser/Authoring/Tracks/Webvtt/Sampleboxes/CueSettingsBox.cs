/*
 * Binds the Java CueSettingsBox as an AbstractCueBox subclass that declares no members of its own.
 * The class only ties the managed type to its Java class name through its _members table and
 * threshold values. The protected constructor lets the runtime wrap an existing Java object, and
 * every other member is inherited.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes {

	/// <summary>
	/// The cue settings box (sttg): the settings line of a WebVTT cue.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.webvtt.sampleboxes']/class[@name='CueSettingsBox']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CueSettingsBox", DoNotGenerateAcw=true)]
	public partial class CueSettingsBox : global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.AbstractCueBox {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CueSettingsBox", typeof (CueSettingsBox));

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
		/// Wraps an existing Java CueSettingsBox; transfer decides whether the JNI reference passes
		/// to this peer.
		/// </summary>
		protected CueSettingsBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
