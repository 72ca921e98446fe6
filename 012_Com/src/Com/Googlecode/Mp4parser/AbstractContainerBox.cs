/*
 * Wraps a concrete Java class that is both a basic container and a box. It declares the box
 * members here, each bound through this class's own _members table, and forwards them to Java.
 * None of these members has a connector, so Java callers always reach the Java bodies, while
 * managed callers may see a managed override. Like the other wrappers it keeps no instance state
 * beyond the JNI reference.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser {

	/// <summary>
	/// A box whose content is other boxes: it parses and writes them as a container does.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='AbstractContainerBox']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/AbstractContainerBox", DoNotGenerateAcw=true)]
	public partial class AbstractContainerBox : global::Com.Googlecode.Mp4parser.BasicContainer, global::Com.Coremedia.Iso.Boxes.IBox {
		/// <summary>
		/// Every id in this class resolves against this Java class through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/AbstractContainerBox", typeof (AbstractContainerBox));

		/// <summary>
		/// new hides the superclass's class_ref, so code here gets this Java class.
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
		/// Wraps an existing Java object; transfer decides whether the reference is taken over or
		/// copied.
		/// </summary>
		protected AbstractContainerBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("getBox", "(Ljava/nio/channels/WritableByteChannel;)V", "")]
		public virtual unsafe void GetBox (global::Java.Nio.Channels.IWritableByteChannel writableByteChannel)
		{
			// Same JNI name and signature as AbstractBox.GetBox, but looked up through this
			// class's own table.
			const string __id = "getBox.(Ljava/nio/channels/WritableByteChannel;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((writableByteChannel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) writableByteChannel).Handle);
			// The channel passes by handle. A null reaches Java as null, and an
			// IWritableByteChannel not derived from Java.Lang.Object makes the cast throw.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		[Register ("parse", "(Lcom/googlecode/mp4parser/DataSource;Ljava/nio/ByteBuffer;JLcom/coremedia/iso/BoxParser;)V", "")]
		public virtual unsafe void Parse (global::Com.Googlecode.Mp4parser.IDataSource dataSource, global::Java.Nio.ByteBuffer header, long contentSize, global::Com.Coremedia.Iso.IBoxParser boxParser)
		{
			// The argument order must match this signature string: data source, buffer, long,
			// parser.
			const string __id = "parse.(Lcom/googlecode/mp4parser/DataSource;Ljava/nio/ByteBuffer;JLcom/coremedia/iso/BoxParser;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue ((dataSource == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dataSource).Handle);
			__args [1] = new JniArgumentValue ((header == null) ? IntPtr.Zero : ((global::Java.Lang.Object) header).Handle);
			// contentSize goes as a jlong. The other three are handles, with null passed as Java
			// null.
			__args [2] = new JniArgumentValue (contentSize);
			__args [3] = new JniArgumentValue ((boxParser == null) ? IntPtr.Zero : ((global::Java.Lang.Object) boxParser).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		public virtual unsafe long Offset {
			[Register ("getOffset", "()J", "")]
			get {
				const string __id = "getOffset.()J";
				// Read from Java on each access.
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			}
		}

		public virtual unsafe global::Com.Coremedia.Iso.Boxes.IContainer Parent {
			[Register ("getParent", "()Lcom/coremedia/iso/boxes/Container;", "")]
			get {
				const string __id = "getParent.()Lcom/coremedia/iso/boxes/Container;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Returns the existing wrapper for the parent's handle or a new one, freeing the
				// local reference; a Java null gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IContainer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setParent", "(Lcom/coremedia/iso/boxes/Container;)V", "")]
			set {
				const string __id = "setParent.(Lcom/coremedia/iso/boxes/Container;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Only a Java.Lang.Object-derived IContainer passes this cast; null sets a Java
				// null parent.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		public virtual unsafe long Size {
			[Register ("getSize", "()J", "")]
			get {
				const string __id = "getSize.()J";
				// Fetched from Java each time, so it tracks the Java object's current state.
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			}
		}

		public virtual unsafe string Type {
			[Register ("getType", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getType.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Converts the Java string to a .NET string and frees the local reference; null
				// stays null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
