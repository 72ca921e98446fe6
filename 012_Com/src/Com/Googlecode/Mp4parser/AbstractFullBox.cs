/*
 * Binds the Java AbstractFullBox so managed code can read and write a full box's version and
 * flags. Every member sends a name-and-signature string (__id) through one shared _members table,
 * which finds the matching Java method and calls it on the wrapped object. AbstractFullBox is the
 * type managed subclasses derive from. AbstractFullBoxInvoker is the concrete type the runtime
 * uses to wrap a Java object known only as an AbstractFullBox, and it adds a ContentSize getter.
 * No value is kept on the managed side beyond the Java handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser {

	/// <summary>
	/// A box that starts with a version byte and 24 bits of flags after its header.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='AbstractFullBox']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/AbstractFullBox", DoNotGenerateAcw=true)]
	public abstract partial class AbstractFullBox : global::Com.Googlecode.Mp4parser.AbstractBox, global::Com.Coremedia.Iso.Boxes.IFullBox {
		/// <summary>
		/// Keyed to the Java class name; the getters and setters below look up their Java methods
		/// through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/AbstractFullBox", typeof (AbstractFullBox));

		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the invoke helpers which class these members were
		/// bound for, so they can choose how to dispatch when the peer is a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this peer takes over the
		/// JNI reference.
		/// </summary>
		protected AbstractFullBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public virtual unsafe int Flags {
			[Register ("getFlags", "()I", "")]
			get {
				const string __id = "getFlags.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[Register ("setFlags", "(I)V", "")]
			set {
				const string __id = "setFlags.(I)V";
				// One argument slot on the stack carries the new flags value into setFlags(int).
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		public virtual unsafe int Version {
			[Register ("getVersion", "()I", "")]
			get {
				const string __id = "getVersion.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[Register ("setVersion", "(I)V", "")]
			set {
				const string __id = "setVersion.(I)V";
				// Same single-slot pattern as the Flags setter, here for setVersion(int).
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}
	}

	[global::Android.Runtime.Register ("com/googlecode/mp4parser/AbstractFullBox", DoNotGenerateAcw=true)]
	internal partial class AbstractFullBoxInvoker : AbstractFullBox {
		public AbstractFullBoxInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// The invoker keeps its own table, keyed to the same Java class but tied to the invoker
		/// type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/AbstractFullBox", typeof (AbstractFullBoxInvoker));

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
				// InvokeAbstractInt64Method dispatches virtually, so the getContentSize of the
				// real Java subclass runs.
				return _members.InstanceMethods.InvokeAbstractInt64Method (__id, this, null);
			}
		}
	}
}
