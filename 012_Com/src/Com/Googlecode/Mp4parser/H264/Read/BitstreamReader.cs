/*
 * Carries a handle to a Java BitstreamReader without exposing methods of its own. The wrapper
 * exists so that instances can move between Java and managed code, and the _members table ties it
 * to its Java class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.H264.Read {

	/// <summary>
	/// Reads an H.264 bitstream bit by bit from an input stream.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.h264.read']/class[@name='BitstreamReader']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/h264/read/BitstreamReader", DoNotGenerateAcw=true)]
	public partial class BitstreamReader : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/h264/read/BitstreamReader", typeof (BitstreamReader));

		internal static IntPtr class_ref {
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
		/// Wraps an existing Java object; transfer decides whether this wrapper becomes the owner
		/// of the reference.
		/// </summary>
		protected BitstreamReader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
