/*
 * Exposes a Java file-backed data source to managed code. The constructor creates the Java object
 * from a path string. Each later call forwards its arguments over JNI to the Java method with the
 * same name and converts the result. All of the state lives in the Java object, so the wrapper
 * itself holds only the handle, and the two Position overloads read and set that state on the Java
 * side.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser {

	/// <summary>
	/// Reads the boxes of a file on disk, by its path.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='FileDataSourceImpl']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/FileDataSourceImpl", DoNotGenerateAcw=true)]
	public partial class FileDataSourceImpl : global::Java.Lang.Object, global::Com.Googlecode.Mp4parser.IDataSource {
		/// <summary>
		/// Method lookups for every call below are resolved through this table, keyed by
		/// name.signature strings.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/FileDataSourceImpl", typeof (FileDataSourceImpl));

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
		/// Used only to wrap an existing Java object; the public constructor below is the one that
		/// creates one.
		/// </summary>
		protected FileDataSourceImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe FileDataSourceImpl (string f) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Ljava/lang/String;)V";
			// When the runtime has already attached a Java peer to this wrapper, construction
			// stops here rather than creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;
			// Makes a Java string from the path as a local reference, which must stay valid until
			// the Java constructor has run.
			IntPtr native_f = JNIEnv.NewString (f);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_f);
				// The signature string selects the Java constructor that takes one String.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				// Binds the new Java object to this wrapper and takes over its local reference;
				// FinishCreateInstance needs the handle set first.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Frees the path string even when creation throws.
				JNIEnv.DeleteLocalRef (native_f);
			}
		}

		[Register ("close", "()V", "")]
		public unsafe void Close ()
		{
			const string __id = "close.()V";
			// Nonvirtual call: the Java class's own close runs even if a Java subclass overrides
			// it, and every method below is called the same way.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		[Register ("map", "(JJ)Ljava/nio/ByteBuffer;", "")]
		public unsafe global::Java.Nio.ByteBuffer Map (long startPosition, long size)
		{
			const string __id = "map.(JJ)Ljava/nio/ByteBuffer;";
			// Both longs go as JNI long arguments in the order of the (JJ) signature; for example,
			// Map(1024, 4096) sends start 1024 and then size 4096.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (startPosition);
			__args [1] = new JniArgumentValue (size);
			// The ByteBuffer wrapper takes over the local reference; a null Java result gives
			// null.
			return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("position", "()J", "")]
		public unsafe long Position ()
		{
			const string __id = "position.()J";
			// The two Position overloads differ only by JNI signature: ()J reads the position and
			// (J)V sets it.
			return _members.InstanceMethods.InvokeNonvirtualInt64Method (__id, this, null);
		}

		[Register ("position", "(J)V", "")]
		public unsafe void Position (long nuPos)
		{
			const string __id = "position.(J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (nuPos);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		}

		[Register ("read", "(Ljava/nio/ByteBuffer;)I", "")]
		public unsafe int Read (global::Java.Nio.ByteBuffer byteBuffer)
		{
			const string __id = "read.(Ljava/nio/ByteBuffer;)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null buffer becomes a null Java reference. Any other buffer must be Java-backed,
			// since it is cast to Java.Lang.Object for its handle.
			__args [0] = new JniArgumentValue ((byteBuffer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
			// Returns the Java int result as it is.
			return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, __args);
		}

		[Register ("size", "()J", "")]
		public unsafe long Size ()
		{
			const string __id = "size.()J";
			return _members.InstanceMethods.InvokeNonvirtualInt64Method (__id, this, null);
		}

		[Register ("transferTo", "(JJLjava/nio/channels/WritableByteChannel;)J", "")]
		public unsafe long TransferTo (long startPosition, long count, global::Java.Nio.Channels.IWritableByteChannel sink)
		{
			const string __id = "transferTo.(JJLjava/nio/channels/WritableByteChannel;)J";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (startPosition);
			__args [1] = new JniArgumentValue (count);
			// The sink follows the same rule as Read's buffer: null becomes a null reference, and
			// any other sink must be a Java-backed object.
			__args [2] = new JniArgumentValue ((sink == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sink).Handle);
			return _members.InstanceMethods.InvokeNonvirtualInt64Method (__id, this, __args);
		}
	}
}
