/*
 * Binds the Java CroppedTrack. It is built from another ITrack plus fromSample and toSample, and
 * it answers every ITrack query by calling the Java object. The public constructor creates that
 * Java object, and the protected one wraps a Java object that already exists. All members go
 * through the shared _members table. Strings, lists and long arrays that Java returns are turned
 * into managed types, and each conversion takes the local reference. Close is forwarded to Java
 * like every other member.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Authoring.Tracks {

	/// <summary>
	/// A track cut down to the samples from fromSample up to (not including) toSample of another track.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='CroppedTrack']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/tracks/CroppedTrack", DoNotGenerateAcw=true)]
	public partial class CroppedTrack : Com.Googlecode.Mp4parser.Authoring.AbstractTrack {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/authoring/tracks/CroppedTrack", typeof (CroppedTrack));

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
		/// Runtime entry for wrapping an existing Java CroppedTrack; transfer says who owns the
		/// reference.
		/// </summary>
		protected CroppedTrack (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Lcom/googlecode/mp4parser/authoring/Track;JJ)V", "")]
		public unsafe CroppedTrack (Com.Googlecode.Mp4parser.Authoring.ITrack origTrack, long fromSample, long toSample) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Lcom/googlecode/mp4parser/authoring/Track;JJ)V";
			// A non-zero handle means the Java object already exists and only needs binding, so
			// construction is skipped.
			if (Handle != IntPtr.Zero)
				return;
			try {
				// The three slots follow the Java signature (Track, long, long). Swapping
				// fromSample and toSample here would hand Java the wrong bounds.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((origTrack == null) ? IntPtr.Zero : ((global::Java.Lang.Object) origTrack).Handle);
				__args [1] = new JniArgumentValue (fromSample);
				__args [2] = new JniArgumentValue (toSample);
				// Allocates or creates the Java object. SetHandle binds it to this peer before
				// FinishCreateInstance finishes construction with the same arguments.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps origTrack's managed wrapper reachable until construction returns, so its
				// handle stays valid during the Java call.
				global::System.GC.KeepAlive (origTrack);
			}
		}

		public override unsafe string Handler {
			[Register ("getHandler", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getHandler.()Ljava/lang/String;";
				// The returned java.lang.String becomes a managed string, and GetString takes the
				// local reference.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public override unsafe global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox SampleDescriptionBox {
			[Register ("getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", "")]
			get {
				const string __id = "getSampleDescriptionBox.()Lcom/coremedia/iso/boxes/SampleDescriptionBox;";
				// The description box arrives as a local reference that the SampleDescriptionBox
				// wrapper takes over.
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public override unsafe IList<global::Com.Googlecode.Mp4parser.Authoring.ISample> Samples {
			[Register ("getSamples", "()Ljava/util/List;", "")]
			get {
				const string __id = "getSamples.()Ljava/util/List;";
				// The returned java.util.List handle is wrapped as an IList of ISample, and the
				// wrapper owns the local reference.
				return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public override unsafe global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData TrackMetaData {
			[Register ("getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;", "")]
			get {
				const string __id = "getTrackMetaData.()Lcom/googlecode/mp4parser/authoring/TrackMetaData;";
				return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("close", "()V", "")]
		public override unsafe void Close ()
		{
			const string __id = "close.()V";
			// Forwards to Java's close on the cropped track.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		[Register ("getSampleDurations", "()[J", "")]
		public override unsafe long[] GetSampleDurations ()
		{
			const string __id = "getSampleDurations.()[J";
			// Converts the Java long[] of sample durations into a managed long[].
			return (long[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
		}

		[Register ("getSyncSamples", "()[J", "")]
		public override unsafe long[] GetSyncSamples ()
		{
			const string __id = "getSyncSamples.()[J";
			// Converts the Java long[] from getSyncSamples into a managed long[], in the same way
			// as GetSampleDurations.
			return (long[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
		}
	}
}
