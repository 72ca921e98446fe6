/*
 * Wraps the Java ValridexJwtToken class, which pairs a token string with a java.util.Date
 * expiration and has a Java-side validity check. The constructor marshals both arguments into a
 * two-slot JNI argument array and creates the Java object. The getters then read Value, Expiration
 * and IsValid back through nonvirtual calls on the shared _members table. What IsValid checks is
 * decided by the Java method, not by this wrapper.
 */
using Android.Runtime;

namespace Com.Valridex.Acuantcommon.Model {
	[global::Android.Runtime.Register ("com/valridex/acuantcommon/model/ValridexJwtToken", DoNotGenerateAcw=true)]
	public sealed class ValridexJwtToken : global::Java.Lang.Object {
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
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference without creating a new token; transfer tells the base
		/// class who owns that reference.
		/// </summary>
		internal ValridexJwtToken (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/valridex/acuantcommon/model/ValridexJwtToken", typeof (ValridexJwtToken));


		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/util/Date;)V", "")]
		public unsafe ValridexJwtToken (string value, global::Java.Util.Date expiration) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set by the base constructor means a Java object exists, so
			// construction stops here.
			if (Handle != global::System.IntPtr.Zero)
				return;

			// The .NET string is copied into a new Java string whose local reference must be
			// freed, which the finally block does even if construction throws.
			global::System.IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_value);
				// A null expiration is passed to Java as a null reference (IntPtr.Zero). Otherwise
				// the Date wrapper's own handle is passed, and no new reference is made.
				__args [1] = new global::Java.Interop.JniArgumentValue ((expiration == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) expiration).Handle);
				// The descriptor (Ljava/lang/String;Ljava/util/Date;)V must match the order of
				// __args: slot 0 holds the String and slot 1 the Date.
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/util/Date;)V", GetType (), __args);
				SetHandle (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/util/Date;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				// KeepAlive stops the GC from collecting the expiration wrapper, and with it
				// releasing its handle, until the Java constructor has used that handle.
				global::System.GC.KeepAlive (expiration);
			}
		}

		public unsafe global::Java.Util.Date Expiration {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ValridexJwtToken']/method[@name='getExpiration' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getExpiration", "()Ljava/util/Date;", "")]
			get {
				const string __id = "getExpiration.()Ljava/util/Date;";
				try {
					// This is a nonvirtual call, so it always runs the Java ValridexJwtToken
					// implementation of getExpiration.
					global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// The returned Date's local reference is handed to the wrapper, which frees
					// it.
					return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public unsafe bool IsValid {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ValridexJwtToken']/method[@name='isValid' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isValid", "()Z", "")]
			get {
				const string __id = "isValid.()Z";
				try {
					// Returns the Java isValid result as is; this wrapper adds no check of its
					// own, such as comparing Expiration with the current time.
					return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		public unsafe string Value {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ValridexJwtToken']/method[@name='getValue' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getValue", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getValue.()Ljava/lang/String;";
				try {
					global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// The Java string is copied into a .NET string, and its local reference is
					// freed through TransferLocalRef.
					return global::Android.Runtime.JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

	}
}
