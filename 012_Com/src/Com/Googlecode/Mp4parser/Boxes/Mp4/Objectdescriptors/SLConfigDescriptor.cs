/*
 * Gives managed code a typed handle on a Java descriptor object and exposes only its serialize
 * call. The class adds no state of its own beyond the _members table that routes each call to the
 * Java side.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors {

	/// <summary>
	/// The sync layer config descriptor of an elementary stream.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.objectdescriptors']/class[@name='SLConfigDescriptor']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/mp4/objectdescriptors/SLConfigDescriptor", DoNotGenerateAcw=true)]
	public partial class SLConfigDescriptor : global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.BaseDescriptor {
		/// <summary>
		/// Keys method lookups to this Java class; without it the inherited members would resolve
		/// against the base descriptor class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/mp4/objectdescriptors/SLConfigDescriptor", typeof (SLConfigDescriptor));

		/// <summary>
		/// The new keyword hides the base class's class_ref, so callers reach this class's own Java
		/// handle.
		/// </summary>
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
		/// Used when the runtime wraps a Java object that already exists; transfer says whether
		/// this wrapper takes over the reference it is given.
		/// </summary>
		protected SLConfigDescriptor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("serialize", "()Ljava/nio/ByteBuffer;", "GetSerializeHandler")]
		public override unsafe global::Java.Nio.ByteBuffer Serialize ()
		{
			const string __id = "serialize.()Ljava/nio/ByteBuffer;";
			// Dispatches virtually and wraps the resulting ByteBuffer, which releases the local
			// reference.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
