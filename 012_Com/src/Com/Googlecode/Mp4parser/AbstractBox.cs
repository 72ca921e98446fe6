/*
 * Wraps the abstract Java root box class and forwards each property and method to Java through
 * JNI, holding no managed state, so every read calls Java again. The abstract ContentSize and the
 * two protected hooks _parseDetails and GetContent carry connector handlers, so a managed subclass
 * can supply them and Java will call those overrides. The public members have empty connectors, so
 * Java callers reach the Java bodies even if a managed subclass overrides them.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser {

	/// <summary>
	/// The base of all boxes: it keeps the box type and parent, parses its content lazily and writes header and content.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='AbstractBox']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/AbstractBox", DoNotGenerateAcw=true)]
	public abstract partial class AbstractBox : global::Java.Lang.Object, global::Com.Coremedia.Iso.Boxes.IBox {
		/// <summary>
		/// Table for this Java class; every id below is resolved through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/AbstractBox", typeof (AbstractBox));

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

		protected AbstractBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Subclasses supply this value. Java reaches their override through the
		/// GetGetContentSizeHandler connector, and AbstractBoxInvoker supplies it for Java objects
		/// with no more specific wrapper.
		/// </summary>
		protected abstract long ContentSize {
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")] get;
		}

		public virtual unsafe long Offset {
			[Register ("getOffset", "()J", "")]
			get {
				const string __id = "getOffset.()J";
				// Each read is a fresh JNI call with no arguments; the J in the signature is a
				// Java long.
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			}
		}

		public virtual unsafe global::Com.Coremedia.Iso.Boxes.IContainer Parent {
			[Register ("getParent", "()Lcom/coremedia/iso/boxes/Container;", "")]
			get {
				const string __id = "getParent.()Lcom/coremedia/iso/boxes/Container;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject returns the wrapper already tied to the handle or makes a new one, and
				// TransferLocalRef frees the local reference; a Java null gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IContainer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setParent", "(Lcom/coremedia/iso/boxes/Container;)V", "")]
			set {
				const string __id = "setParent.(Lcom/coremedia/iso/boxes/Container;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// value must derive from Java.Lang.Object, since the cast throws
				// InvalidCastException for any other IContainer; null passes as Java null.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		public virtual unsafe long Size {
			[Register ("getSize", "()J", "")]
			get {
				const string __id = "getSize.()J";
				// Read from Java each time; the managed side keeps no copy.
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			}
		}

		public virtual unsafe string Type {
			[Register ("getType", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getType.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Converts the Java string to a .NET string and releases the local reference; a
				// Java null gives null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public virtual unsafe bool IsParsed {
			[Register ("isParsed", "()Z", "")]
			get {
				const string __id = "isParsed.()Z";
				// Nothing is cached here, so the answer is the Java object's state at the moment
				// of the call.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// The leading underscore is part of the Java name. The connector lets a managed subclass
		/// override this hook for Java to call.
		/// </summary>
		[Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		protected virtual unsafe void _parseDetails (global::Java.Nio.ByteBuffer content)
		{
			const string __id = "_parseDetails.(Ljava/nio/ByteBuffer;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The buffer passes by handle; null reaches Java as null.
			__args [0] = new JniArgumentValue ((content == null) ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Overridable for Java callers through its connector. The buffer passes by handle, so
		/// whatever Java puts into it is visible through the caller's wrapper of the same
		/// ByteBuffer.
		/// </summary>
		[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected virtual unsafe void GetContent (global::Java.Nio.ByteBuffer byteBuffer)
		{
			const string __id = "getContent.(Ljava/nio/ByteBuffer;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((byteBuffer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		[Register ("getBox", "(Ljava/nio/channels/WritableByteChannel;)V", "")]
		public virtual unsafe void GetBox (global::Java.Nio.Channels.IWritableByteChannel os)
		{
			const string __id = "getBox.(Ljava/nio/channels/WritableByteChannel;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// os must be a Java.Lang.Object subclass for the cast, as with Parent. The empty
			// connector keeps Java on its own body even if a managed subclass overrides GetBox.
			__args [0] = new JniArgumentValue ((os == null) ? IntPtr.Zero : ((global::Java.Lang.Object) os).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		[Register ("parse", "(Lcom/googlecode/mp4parser/DataSource;Ljava/nio/ByteBuffer;JLcom/coremedia/iso/BoxParser;)V", "")]
		public virtual unsafe void Parse (global::Com.Googlecode.Mp4parser.IDataSource dataSource, global::Java.Nio.ByteBuffer header, long contentSize, global::Com.Coremedia.Iso.IBoxParser boxParser)
		{
			const string __id = "parse.(Lcom/googlecode/mp4parser/DataSource;Ljava/nio/ByteBuffer;JLcom/coremedia/iso/BoxParser;)V";
			// Four slots in the order of the JNI signature: data source, header buffer, content
			// size, box parser.
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue ((dataSource == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dataSource).Handle);
			__args [1] = new JniArgumentValue ((header == null) ? IntPtr.Zero : ((global::Java.Lang.Object) header).Handle);
			// contentSize goes as a jlong, matching the J in the signature; any null object
			// argument reaches Java as null.
			__args [2] = new JniArgumentValue (contentSize);
			__args [3] = new JniArgumentValue ((boxParser == null) ? IntPtr.Zero : ((global::Java.Lang.Object) boxParser).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		[Register ("parseDetails", "()V", "")]
		public virtual unsafe void ParseDetails ()
		{
			const string __id = "parseDetails.()V";
			// No arguments and no result, so its effect is seen only through later calls on this
			// object.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
	}

	[global::Android.Runtime.Register ("com/googlecode/mp4parser/AbstractBox", DoNotGenerateAcw=true)]
	internal partial class AbstractBoxInvoker : AbstractBox {
		/// <summary>
		/// Used by the runtime when a Java subclass of AbstractBox has no more specific managed
		/// wrapper; it supplies ContentSize by calling Java.
		/// </summary>
		public AbstractBoxInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/AbstractBox", typeof (AbstractBoxInvoker));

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
				// InvokeAbstract dispatches virtually in every case, so the Java subclass's
				// getContentSize runs.
				return _members.InstanceMethods.InvokeAbstractInt64Method (__id, this, null);
			}
		}
	}
}
