/*
 * Binds the abstract Java BaseDescriptor, whose only declared member is Serialize, which returns
 * the descriptor as a Java ByteBuffer. Managed subclasses such as AudioSpecificConfig derive from
 * BaseDescriptor. BaseDescriptorInvoker is the concrete type the runtime uses to wrap a Java
 * object known only as a BaseDescriptor. Its Serialize goes through InvokeAbstractObjectMethod,
 * which dispatches virtually, so the serialize of the object's real Java class runs.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors {

	/// <summary>
	/// The base of the MPEG-4 object descriptors: a tag, a size and the descriptor's bytes.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.objectdescriptors']/class[@name='BaseDescriptor']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/mp4/objectdescriptors/BaseDescriptor", DoNotGenerateAcw=true)]
	public abstract partial class BaseDescriptor : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/mp4/objectdescriptors/BaseDescriptor", typeof (BaseDescriptor));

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
		/// Wraps a Java descriptor that already exists; transfer decides who owns the JNI
		/// reference.
		/// </summary>
		protected BaseDescriptor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("serialize", "()Ljava/nio/ByteBuffer;", "GetSerializeHandler")]
		public abstract global::Java.Nio.ByteBuffer Serialize ();
	}

	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/mp4/objectdescriptors/BaseDescriptor", DoNotGenerateAcw=true)]
	internal partial class BaseDescriptorInvoker : BaseDescriptor {
		/// <summary>
		/// Used by the runtime to wrap a Java BaseDescriptor whose concrete class has no managed
		/// binding.
		/// </summary>
		public BaseDescriptorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// The invoker's own table, tied to the same Java class as BaseDescriptor.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/mp4/objectdescriptors/BaseDescriptor", typeof (BaseDescriptorInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		[Register ("serialize", "()Ljava/nio/ByteBuffer;", "GetSerializeHandler")]
		public override unsafe global::Java.Nio.ByteBuffer Serialize ()
		{
			const string __id = "serialize.()Ljava/nio/ByteBuffer;";
			// Virtual dispatch means the Java subclass's serialize produces the buffer.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			// The ByteBuffer wrapper takes the returned local reference.
			return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
