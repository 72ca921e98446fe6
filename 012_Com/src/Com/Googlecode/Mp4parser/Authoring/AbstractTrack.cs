/*
 * Binds the Java AbstractTrack, the base that managed track classes derive from to implement
 * ITrack. Duration, SampleDependencies and GetSyncSamples call their Java methods through the
 * shared _members table. Handler, SampleDescriptionBox, Samples, TrackMetaData, Close and
 * GetSampleDurations are abstract, so a subclass must supply them. Each Java result arrives as a
 * local reference that the returned wrapper or conversion takes over with TransferLocalRef.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Authoring {

	/// <summary>
	/// The base of the track implementations: the duration comes from the sample durations, and there are no sync samples unless a track says so.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='AbstractTrack']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/AbstractTrack", DoNotGenerateAcw=true)]
	public abstract partial class AbstractTrack : global::Java.Lang.Object, global::Com.Googlecode.Mp4parser.Authoring.ITrack {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/authoring/AbstractTrack", typeof (AbstractTrack));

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
		/// Wraps a Java track that already exists; transfer decides who owns the JNI reference.
		/// </summary>
		protected AbstractTrack (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public virtual unsafe long Duration {
			[Register ("getDuration", "()J", "")]
			get {
				const string __id = "getDuration.()J";
				// The value comes straight from Java's getDuration; nothing is summed in managed
				// code.
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			}
		}

		public virtual unsafe IList<global::Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox.Entry> SampleDependencies {
			[Register ("getSampleDependencies", "()Ljava/util/List;", "")]
			get {
				const string __id = "getSampleDependencies.()Ljava/util/List;";
				// The returned java.util.List handle is wrapped as an IList of
				// SampleDependencyTypeBox.Entry, and the wrapper takes the local reference.
				return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox.Entry>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public abstract string Handler {
			[Register ("getHandler", "()Ljava/lang/String;", "")] get;
		}

		public abstract global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox SampleDescriptionBox {
			[Register ("getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", "")] get;
		}

		public abstract IList<global::Com.Googlecode.Mp4parser.Authoring.ISample> Samples {
			[Register ("getSamples", "()Ljava/util/List;", "")] get;
		}

		public abstract global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData TrackMetaData {
			[Register ("getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;", "")] get;
		}

		[Register ("close", "()V", "")]
		public abstract void Close ();

		[Register ("getSampleDurations", "()[J", "")]
		public abstract long[] GetSampleDurations ();

		[Register ("getSyncSamples", "()[J", "")]
		public virtual unsafe long[] GetSyncSamples ()
		{
			const string __id = "getSyncSamples.()[J";
			// The Java long[] from getSyncSamples is turned into a managed long[], and the local
			// reference is released by the conversion.
			return (long[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
		}
	}
}
