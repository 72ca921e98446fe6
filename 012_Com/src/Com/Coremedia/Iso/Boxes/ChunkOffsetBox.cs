/*
 * Wraps an abstract Java box class whose one added member returns the chunk offsets as a long
 * array. An internal invoker implements the abstract members by calling Java. GetChunkOffsets and
 * ContentSize name connector handlers in their Register attributes, so a managed subclass can
 * override them and Java will call those overrides. The invoker covers Java objects with no more
 * specific wrapper.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Coremedia.Iso.Boxes {

	/// <summary>
	/// The base of the chunk offset boxes (stco, co64): the file offsets of the chunks.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='ChunkOffsetBox']"
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/ChunkOffsetBox", DoNotGenerateAcw=true)]
	public abstract partial class ChunkOffsetBox : global::Com.Googlecode.Mp4parser.AbstractFullBox {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/ChunkOffsetBox", typeof (ChunkOffsetBox));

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

		protected ChunkOffsetBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Abstract with a connector, so a managed subclass's override is what Java calls; the
		/// signature "()[J" means no arguments and a long[] result.
		/// </summary>
		[Register ("getChunkOffsets", "()[J", "GetGetChunkOffsetsHandler")]
		public abstract long[] GetChunkOffsets ();
	}

	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/ChunkOffsetBox", DoNotGenerateAcw=true)]
	internal partial class ChunkOffsetBoxInvoker : ChunkOffsetBox {
		/// <summary>
		/// Used by the runtime to wrap Java objects of this class that have no more specific
		/// managed type.
		/// </summary>
		public ChunkOffsetBoxInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/ChunkOffsetBox", typeof (ChunkOffsetBoxInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected override unsafe long ContentSize {
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				const string __id = "getContentSize.()J";
				// Always a virtual Java call, so the real subclass's getContentSize runs.
				return _members.InstanceMethods.InvokeAbstractInt64Method (__id, this, null);
			}
		}

		[Register ("getChunkOffsets", "()[J", "GetGetChunkOffsetsHandler")]
		public override unsafe long[] GetChunkOffsets ()
		{
			const string __id = "getChunkOffsets.()[J";
			// The Java array is copied into a new managed long[], and TransferLocalRef releases
			// the local reference. Writes to the returned array do not reach the box.
			return (long[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
		}
	}
}
