/*
 * Presents an abstract Java box class to managed code as an IBox. Its offset, parent, size and
 * type properties and its getBox and parse calls are all forwarded to Java. Every member uses
 * virtual invocation, so the overrides in a Java subclass take effect, and parent is the only
 * property with a setter. The nested invoker is the concrete type the runtime can use to wrap Java
 * instances of subclasses that have no managed wrapper. It adds no members, because the base
 * already implements each one over JNI.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mp4parser.Streaming {

	/// <summary>
	/// A box that is only written, never parsed: its type is fixed and it has no parent or offset.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.mp4parser.streaming']/class[@name='WriteOnlyBox']"
	[global::Android.Runtime.Register ("com/mp4parser/streaming/WriteOnlyBox", DoNotGenerateAcw=true)]
	public abstract partial class WriteOnlyBox : global::Java.Lang.Object, global::Com.Coremedia.Iso.Boxes.IBox {
		/// <summary>
		/// All members of WriteOnlyBox resolve their Java methods through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mp4parser/streaming/WriteOnlyBox", typeof (WriteOnlyBox));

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

		protected WriteOnlyBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public virtual unsafe long Offset {
			[Register ("getOffset", "()J", "")]
			get {
				const string __id = "getOffset.()J";
				// Returns the Java long directly, with no conversion and no local reference.
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			}
		}

		public virtual unsafe global::Com.Coremedia.Iso.Boxes.IContainer Parent {
			[Register ("getParent", "()Lcom/coremedia/iso/boxes/Container;", "")]
			get {
				const string __id = "getParent.()Lcom/coremedia/iso/boxes/Container;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned container is wrapped as IContainer and owns the local reference; a
				// null parent gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IContainer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setParent", "(Lcom/coremedia/iso/boxes/Container;)V", "")]
			set {
				const string __id = "setParent.(Lcom/coremedia/iso/boxes/Container;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null becomes a null Java reference. Any other container must be Java-backed,
				// since it is cast to Java.Lang.Object.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		public virtual unsafe long Size {
			[Register ("getSize", "()J", "GetGetSizeHandler")]
			get {
				const string __id = "getSize.()J";
				// Virtual call, so a subclass's own size computation is the one used.
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			}
		}

		public virtual unsafe string Type {
			[Register ("getType", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getType.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Converts the Java type string and frees its local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("getBox", "(Ljava/nio/channels/WritableByteChannel;)V", "GetGetBox_Ljava_nio_channels_WritableByteChannel_Handler")]
		public virtual unsafe void GetBox (global::Java.Nio.Channels.IWritableByteChannel p0)
		{
			const string __id = "getBox.(Ljava/nio/channels/WritableByteChannel;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The channel is cast to Java.Lang.Object for its handle, so an implementation of the
			// interface that is not Java-backed fails with a cast error; null becomes a null
			// reference.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		[Register ("parse", "(Lcom/googlecode/mp4parser/DataSource;Ljava/nio/ByteBuffer;JLcom/coremedia/iso/BoxParser;)V", "")]
		public virtual unsafe void Parse (global::Com.Googlecode.Mp4parser.IDataSource p0, global::Java.Nio.ByteBuffer p1, long p2, global::Com.Coremedia.Iso.IBoxParser p3)
		{
			const string __id = "parse.(Lcom/googlecode/mp4parser/DataSource;Ljava/nio/ByteBuffer;JLcom/coremedia/iso/BoxParser;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			// The arguments follow the Java signature order: data source, buffer, long and box
			// parser. Each object argument follows the same null and cast rules as GetBox.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
	}

	[global::Android.Runtime.Register ("com/mp4parser/streaming/WriteOnlyBox", DoNotGenerateAcw=true)]
	internal partial class WriteOnlyBoxInvoker : WriteOnlyBox {
		/// <summary>
		/// Public so the runtime can wrap a Java object of any concrete subclass of the Java class.
		/// </summary>
		public WriteOnlyBoxInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Only the JniPeerMembers and ThresholdType overrides below report this table. The
		/// inherited members still resolve their calls through WriteOnlyBox's private table,
		/// because C# binds those references inside the base class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mp4parser/streaming/WriteOnlyBox", typeof (WriteOnlyBoxInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
