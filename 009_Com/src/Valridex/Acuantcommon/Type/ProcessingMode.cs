/*
 * Wraps the Java ProcessingMode enum and its three constants, Authentication, DataCapture and
 * Default; Authorizations.ProcessingMode returns values of this type. Constant getters read the
 * static fields through the shared _members table, ValueOf turns a name into a constant, and
 * Values returns a managed copy of the Java values() array. Each access makes a JNI call.
 */
using Android.Runtime;

namespace Com.Valridex.Acuantcommon.Type {
	[global::Android.Runtime.Register ("com/valridex/acuantcommon/type/ProcessingMode", DoNotGenerateAcw=true)]
	public sealed class ProcessingMode : global::Java.Lang.Enum {

		[global::Android.Runtime.Register ("Authentication")]
		public static ProcessingMode Authentication {
			get {
				// Reading the static field returns a local reference, which GetObject takes over
				// and frees. The DataCapture and Default getters repeat this with their own field
				// keys.
				return global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantcommon.Type.ProcessingMode> (_members.StaticFields.GetObjectValue ("Authentication.Lcom/valridex/acuantcommon/type/ProcessingMode;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("DataCapture")]
		public static ProcessingMode DataCapture {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantcommon.Type.ProcessingMode> (_members.StaticFields.GetObjectValue ("DataCapture.Lcom/valridex/acuantcommon/type/ProcessingMode;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("Default")]
		public static ProcessingMode Default {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantcommon.Type.ProcessingMode> (_members.StaticFields.GetObjectValue ("Default.Lcom/valridex/acuantcommon/type/ProcessingMode;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Raw JNI class handle held by _members; this property and ThresholdClass read the same
		/// reference.
		/// </summary>
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1023:Do not use WeakReference fields", Justification = "Android.Runtime.JniPeerMembers.JniPeerType.SuperReference is an IDisposable.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1023:Do not use WeakReference fields", Justification = "Android.Runtime.JniPeerMembers.JniPeerType.SuperReference is an IDisposable.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1023:Do not use WeakReference fields", Justification = "Android.Runtime.JniPeerMembers.JniPeerType.SuperReference is an IDisposable.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Both threshold members come from _members, which binds the base class's JNI calls to
			// this Java class and this managed type.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when a Java ProcessingMode reference, such as one returned by
		/// Authorizations.ProcessingMode, needs a managed wrapper; transfer says who owns that
		/// reference.
		/// </summary>
		internal ProcessingMode (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Shared JNI binding for the Java ProcessingMode class, keyed by its JNI class name.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/valridex/acuantcommon/type/ProcessingMode", typeof (ProcessingMode));

		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/valridex/acuantcommon/type/ProcessingMode;", "")]
		public static unsafe global::Com.Valridex.Acuantcommon.Type.ProcessingMode ValueOf (string name)
		{
			// The managed name becomes a Java string local reference, which the finally block
			// deletes, also when the call fails.
			global::System.IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_name);
				// ValueOf("DataCapture") returns the DataCapture constant, because Java's valueOf
				// accepts only the exact constant name and throws for anything else.
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/valridex/acuantcommon/type/ProcessingMode;", __args);
				return global::Java.Lang.Object.GetObject<Com.Valridex.Acuantcommon.Type.ProcessingMode> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		[global::Android.Runtime.Register ("values", "()[Lcom/valridex/acuantcommon/type/ProcessingMode;", "")]
		public static unsafe global::Com.Valridex.Acuantcommon.Type.ProcessingMode[] Values ()
		{
			// GetArray copies the Java array into a new ProcessingMode[] and frees the array
			// reference, so callers may change the result without affecting the enum.
			return (global::Com.Valridex.Acuantcommon.Type.ProcessingMode[]) global::Android.Runtime.JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/valridex/acuantcommon/type/ProcessingMode;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Valridex.Acuantcommon.Type.ProcessingMode));
		}

	}
}
