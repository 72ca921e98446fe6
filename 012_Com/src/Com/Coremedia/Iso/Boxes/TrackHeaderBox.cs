/*
 * Wraps a concrete Java box class and binds only ContentSize here. Each read is a fresh JNI call
 * into the Java object, so the managed wrapper never holds a stale copy of the value.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Coremedia.Iso.Boxes {

	/// <summary>
	/// The track header box (tkhd): the track's id, times, duration, volume and size.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='TrackHeaderBox']"
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/TrackHeaderBox", DoNotGenerateAcw=true)]
	public partial class TrackHeaderBox : global::Com.Googlecode.Mp4parser.AbstractFullBox {
		/// <summary>
		/// Its own table, keyed by this class's JNI name, used for ids and the threshold checks.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/TrackHeaderBox", typeof (TrackHeaderBox));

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

		protected TrackHeaderBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		protected override unsafe long ContentSize {
			[Register ("getContentSize", "()J", "")]
			get {
				const string __id = "getContentSize.()J";
				// "()J" is no arguments and a long result. The empty connector means Java never
				// calls a managed override of this property.
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			}
		}
	}
}
