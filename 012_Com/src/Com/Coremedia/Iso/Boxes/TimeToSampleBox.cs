/*
 * Wraps a concrete Java box class and binds one member, ContentSize. It reads that value from the
 * Java object on each access, so the value follows whatever the Java side currently holds and
 * nothing is cached here.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Coremedia.Iso.Boxes {

	/// <summary>
	/// The decoding time to sample box (stts): the sample durations as runs.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='TimeToSampleBox']"
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/TimeToSampleBox", DoNotGenerateAcw=true)]
	public partial class TimeToSampleBox : global::Com.Googlecode.Mp4parser.AbstractFullBox {
		/// <summary>
		/// Its own table, so the threshold checks see this type rather than the superclass.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/TimeToSampleBox", typeof (TimeToSampleBox));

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

		protected TimeToSampleBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		protected override unsafe long ContentSize {
			[Register ("getContentSize", "()J", "")]
			get {
				const string __id = "getContentSize.()J";
				// Virtual call on a Java method with a body. The empty connector keeps Java
				// callers on the Java code even if a managed subclass overrides ContentSize.
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			}
		}
	}
}
