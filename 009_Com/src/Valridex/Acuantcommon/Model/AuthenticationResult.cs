/*
 * Wraps the Java enum AuthenticationResult so .NET code can read its six constants and call its
 * members over JNI. Each constant getter reads a static field through the shared _members table
 * and maps the returned reference to a managed peer. The instance properties String and Value
 * forward to the Java getters on the wrapped object, while GetString, ValueOf and Values call
 * static Java methods. No member caches a result, so every access makes a fresh JNI call.
 */
using Android.Runtime;

namespace Com.Valridex.Acuantcommon.Model {
	[global::Android.Runtime.Register ("com/valridex/acuantcommon/model/AuthenticationResult", DoNotGenerateAcw=true)]
	public sealed class AuthenticationResult : global::Java.Lang.Enum {

		[global::Android.Runtime.Register ("Attention")]
		public static AuthenticationResult Attention {
			get {
				// The field key joins the field name and its JNI type descriptor with a dot.
				// TransferLocalRef hands the local reference to GetObject, which releases it, and
				// the other five constant getters follow the same pattern.
				return global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantcommon.Model.AuthenticationResult> (_members.StaticFields.GetObjectValue ("Attention.Lcom/valridex/acuantcommon/model/AuthenticationResult;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("Caution")]
		public static AuthenticationResult Caution {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantcommon.Model.AuthenticationResult> (_members.StaticFields.GetObjectValue ("Caution.Lcom/valridex/acuantcommon/model/AuthenticationResult;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("Failed")]
		public static AuthenticationResult Failed {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantcommon.Model.AuthenticationResult> (_members.StaticFields.GetObjectValue ("Failed.Lcom/valridex/acuantcommon/model/AuthenticationResult;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("Passed")]
		public static AuthenticationResult Passed {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantcommon.Model.AuthenticationResult> (_members.StaticFields.GetObjectValue ("Passed.Lcom/valridex/acuantcommon/model/AuthenticationResult;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("Skipped")]
		public static AuthenticationResult Skipped {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantcommon.Model.AuthenticationResult> (_members.StaticFields.GetObjectValue ("Skipped.Lcom/valridex/acuantcommon/model/AuthenticationResult;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("Unknown")]
		public static AuthenticationResult Unknown {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantcommon.Model.AuthenticationResult> (_members.StaticFields.GetObjectValue ("Unknown.Lcom/valridex/acuantcommon/model/AuthenticationResult;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the same _members binding.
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
			// ThresholdClass and ThresholdType both come from _members, which ties the base
			// class's JNI calls to this Java class and this managed type.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1023:Do not use WeakReference fields", Justification = "Android.Runtime.JniPeerMembers.JniPeerType.SuperReference is an IDisposable.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Lets the runtime wrap an existing Java reference; transfer says whether this wrapper
		/// takes over the reference passed in.
		/// </summary>
		internal AuthenticationResult (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public unsafe string String {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='AuthenticationResult']/method[@name='getString' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getString", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getString.()Ljava/lang/String;";
				try {
					// InvokeAbstractObjectMethod dispatches through the Java object's own class,
					// so an enum constant whose body overrides getString runs that override.
					global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					// GetString copies the Java string into a .NET string and, because of
					// TransferLocalRef, frees the local reference.
					return global::Android.Runtime.JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public unsafe int Value {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='AuthenticationResult']/method[@name='getValue' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getValue", "()I", "")]
			get {
				const string __id = "getValue.()I";
				try {
					// The int comes back as a primitive, so there is no reference to release here,
					// unlike in the String getter.
					return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				} finally {
				}
			}
		}
		/// <summary>
		/// Shared by every member of this class, this table resolves the name.signature keys used
		/// below to JNI field and method ids of the Java class.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/valridex/acuantcommon/model/AuthenticationResult", typeof (AuthenticationResult));


		// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='AuthenticationResult']/method[@name='getString' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("getString", "(I)Ljava/lang/String;", "")]
		public static unsafe string GetString (int input)
		{
			// The descriptor (I)Ljava/lang/String; means one int parameter and a String result,
			// which is why one argument slot is allocated below.
			const string __id = "getString.(I)Ljava/lang/String;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// The int goes into the single stackalloc slot unchanged, so GetString(3) passes 3
				// to the Java method; the text that comes back is decided on the Java side.
				__args [0] = new global::Java.Interop.JniArgumentValue (input);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='AuthenticationResult']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/valridex/acuantcommon/model/AuthenticationResult;", "")]
		public static unsafe global::Com.Valridex.Acuantcommon.Model.AuthenticationResult ValueOf (string name)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/valridex/acuantcommon/model/AuthenticationResult;";
			// The name has to become a Java string before the call, and its local reference is
			// deleted in the finally block even when the Java call throws.
			global::System.IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_name);
				// Java's valueOf matches the exact constant name, so ValueOf("Passed") yields the
				// Passed constant, while a name with no matching constant makes the Java method
				// throw.
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<Com.Valridex.Acuantcommon.Model.AuthenticationResult> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='AuthenticationResult']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/valridex/acuantcommon/model/AuthenticationResult;", "")]
		public static unsafe global::Com.Valridex.Acuantcommon.Model.AuthenticationResult[] Values ()
		{
			const string __id = "values.()[Lcom/valridex/acuantcommon/model/AuthenticationResult;";
			try {
				// GetArray copies the returned Java array into a new managed array of
				// AuthenticationResult peers and releases the array reference, so changing the
				// returned array does not touch the Java constants.
				return (global::Com.Valridex.Acuantcommon.Model.AuthenticationResult[]) global::Android.Runtime.JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Valridex.Acuantcommon.Model.AuthenticationResult));
			} finally {
			}
		}

	}
}
