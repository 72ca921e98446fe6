/*
 * Declares the abstract managed face of a Java sample-group entry, with a type string and a
 * byte-buffer getter. It also declares an internal concrete class that the runtime can use to wrap
 * Java objects whose own class has no managed wrapper. The abstract class holds no logic. The
 * invoker implements both members by calling the Java methods over JNI and converting the results:
 * a Java string becomes a .NET string, and a ByteBuffer reference becomes its wrapper.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping {

	/// <summary>
	/// The base of the sample group description entries: its grouping type and its bytes.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.samplegrouping']/class[@name='GroupEntry']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/mp4/samplegrouping/GroupEntry", DoNotGenerateAcw=true)]
	public abstract partial class GroupEntry : global::Java.Lang.Object {
		/// <summary>
		/// Lookup table for the abstract Java class; the abstract base itself never uses it to call
		/// methods.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/mp4/samplegrouping/GroupEntry", typeof (GroupEntry));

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
		/// The only constructor, so every instance wraps an existing Java object.
		/// </summary>
		protected GroupEntry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Subclasses must supply this; the Register attribute on the getter binds it to the Java
		/// getType method.
		/// </summary>
		public abstract string Type {
			[Register ("getType", "()Ljava/lang/String;", "GetGetTypeHandler")] get;
		}

		/// <summary>
		/// Abstract as well; the attribute binds it to Java get, which returns a ByteBuffer.
		/// </summary>
		[Register ("get", "()Ljava/nio/ByteBuffer;", "GetGetHandler")]
		public abstract global::Java.Nio.ByteBuffer Get ();
	}

	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/mp4/samplegrouping/GroupEntry", DoNotGenerateAcw=true)]
	internal partial class GroupEntryInvoker : GroupEntry {
		/// <summary>
		/// Public constructor, so the runtime can build this invoker around a handle it already
		/// holds.
		/// </summary>
		public GroupEntryInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// The invoker's own lookup table, keyed to the same Java class; the two overrides below
		/// resolve their methods through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/mp4/samplegrouping/GroupEntry", typeof (GroupEntryInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public override unsafe string Type {
			[Register ("getType", "()Ljava/lang/String;", "GetGetTypeHandler")]
			get {
				const string __id = "getType.()Ljava/lang/String;";
				// Abstract invocation: the JVM dispatches to whatever concrete class the object
				// really has.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// Converts the Java string and frees its local reference; a null Java string
				// yields null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("get", "()Ljava/nio/ByteBuffer;", "GetGetHandler")]
		public override unsafe global::Java.Nio.ByteBuffer Get ()
		{
			const string __id = "get.()Ljava/nio/ByteBuffer;";
			// Same dispatch as Type, then wraps the ByteBuffer and takes over its local reference.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
