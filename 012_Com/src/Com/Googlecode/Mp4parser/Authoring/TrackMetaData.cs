/*
 * Binds the Java TrackMetaData so managed code can read a track's time scale, width and height.
 * Each getter sends its __id string through the shared _members table to the Java method of that
 * name and returns the result without caching it. Width and Height come back as double and
 * Timescale as long, matching the D and J in their signatures.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Authoring {

	/// <summary>
	/// What a track says about itself: its time scale and, for video, its width and height.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='TrackMetaData']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/TrackMetaData", DoNotGenerateAcw=true)]
	public partial class TrackMetaData : global::Java.Lang.Object, global::Java.Lang.ICloneable {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/authoring/TrackMetaData", typeof (TrackMetaData));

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
		/// Wraps an existing Java TrackMetaData; transfer says whether this peer owns the JNI
		/// reference.
		/// </summary>
		protected TrackMetaData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public virtual unsafe double Height {
			[Register ("getHeight", "()D", "")]
			get {
				const string __id = "getHeight.()D";
				// Every read goes to Java again, so repeated reads reflect the Java object's
				// current state.
				return _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
			}
		}

		public virtual unsafe long Timescale {
			[Register ("getTimescale", "()J", "")]
			get {
				const string __id = "getTimescale.()J";
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			}
		}

		public virtual unsafe double Width {
			[Register ("getWidth", "()D", "")]
			get {
				const string __id = "getWidth.()D";
				return _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
			}
		}
	}
}
