/*
 * Holds a managed reference to a Java BTree object without exposing any of its members, so it can
 * only be received from other wrapped calls or passed along to them. The static _members table
 * ties it to its Java class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.H264 {

	/// <summary>
	/// The binary tree of codes that CAVLCReader.ReadCE walks to decode a coefficient token.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.h264']/class[@name='BTree']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/h264/BTree", DoNotGenerateAcw=true)]
	public partial class BTree : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/h264/BTree", typeof (BTree));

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
		/// Protected and the only constructor, so managed code cannot create a new Java BTree
		/// through this class.
		/// </summary>
		protected BTree (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
