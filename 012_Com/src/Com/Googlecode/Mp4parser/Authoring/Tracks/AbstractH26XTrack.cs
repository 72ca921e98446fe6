/*
 * Binds the Java AbstractH26XTrack, a subclass of AbstractTrack that supplies TrackMetaData, Close
 * and GetSampleDurations by calling the matching Java methods. Handler, SampleDescriptionBox and
 * Samples stay abstract here. Each override uses this class's own _members table, keyed to
 * com/googlecode/mp4parser/authoring/tracks/AbstractH26XTrack, so the Java method is resolved on
 * that class rather than on AbstractTrack.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Authoring.Tracks {

	/// <summary>
	/// The base of the H.263, H.264 and H.265 tracks: it reads NAL units from the stream and keeps the sample durations and metadata.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AbstractH26XTrack']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/tracks/AbstractH26XTrack", DoNotGenerateAcw=true)]
	public abstract partial class AbstractH26XTrack : global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/authoring/tracks/AbstractH26XTrack", typeof (AbstractH26XTrack));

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
		/// Wraps a Java track that already exists; transfer decides who owns the reference.
		/// </summary>
		protected AbstractH26XTrack (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public override unsafe global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData TrackMetaData {
			[Register ("getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;", "")]
			get {
				const string __id = "getTrackMetaData.()Lcom/googlecode/mp4parser/authoring/TrackMetaData;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The metadata comes back as a local reference that the TrackMetaData wrapper
				// takes over.
				return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("close", "()V", "")]
		public override unsafe void Close ()
		{
			const string __id = "close.()V";
			// Forwards to Java's close, which overrides the abstract Close declared in
			// AbstractTrack.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		[Register ("getSampleDurations", "()[J", "")]
		public override unsafe long[] GetSampleDurations ()
		{
			const string __id = "getSampleDurations.()[J";
			// The Java long[] is converted to a managed long[], and the conversion takes the local
			// reference.
			return (long[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
		}
	}
}
