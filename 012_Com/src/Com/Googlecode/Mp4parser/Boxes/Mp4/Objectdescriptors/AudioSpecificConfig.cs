/*
 * Binds the Java AudioSpecificConfig descriptor as a concrete BaseDescriptor. Its Serialize calls
 * the Java serialize method and returns the resulting ByteBuffer. Because the class has its own
 * _members table, that call is resolved on AudioSpecificConfig's Java class and not on
 * BaseDescriptor's.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors {

	/// <summary>
	/// The audio specific config descriptor: the AAC audio object type, sampling frequency and channels.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.objectdescriptors']/class[@name='AudioSpecificConfig']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/mp4/objectdescriptors/AudioSpecificConfig", DoNotGenerateAcw=true)]
	public partial class AudioSpecificConfig : global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.BaseDescriptor {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/mp4/objectdescriptors/AudioSpecificConfig", typeof (AudioSpecificConfig));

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
		/// Wraps an existing Java AudioSpecificConfig; transfer says whether this peer owns the
		/// reference.
		/// </summary>
		protected AudioSpecificConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("serialize", "()Ljava/nio/ByteBuffer;", "GetSerializeHandler")]
		public override unsafe global::Java.Nio.ByteBuffer Serialize ()
		{
			const string __id = "serialize.()Ljava/nio/ByteBuffer;";
			// The Java call is made on this descriptor's handle with no arguments.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// The ByteBuffer wrapper takes over the returned local reference.
			return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
