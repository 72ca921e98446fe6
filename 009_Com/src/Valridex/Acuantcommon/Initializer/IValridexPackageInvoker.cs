/*
 * Provides managed proxies for two Java interfaces: a package interface with an Initialize method,
 * and a callback interface with success and failure notifications. Each invoker first checks that
 * a handle really implements its interface. It then keeps a global reference to the object's
 * runtime class, so method ids are looked up against the actual implementation and cached per
 * instance. Calls from managed code go out through JNIEnv.CallVoidMethod. Calls from Java come in
 * through the static n_ methods, whose delegates the Get...Handler methods create lazily; these
 * forward to the managed implementation found for the Java object.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Valridex.Acuantcommon.Initializer {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.valridex.acuantcommon.initializer']/interface[@name='IValridexPackage']"
	[global::Android.Runtime.Register ("com/valridex/acuantcommon/initializer/IValridexPackage", DoNotGenerateAcw=true)]
	internal class IValridexPackageInvoker : global::Java.Lang.Object, IValridexPackage {
		/// <summary>
		/// Class reference for the interface itself, used only by Validate to check the handle's
		/// type.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This returns the runtime class of the wrapped object, not the interface class that
		/// java_class_ref holds.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's concrete class, set in the constructor and
		/// deleted in Dispose; it is IntPtr.Zero after disposal.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Hides the base GetObject so callers get the result typed as IValridexPackage; transfer
		/// is passed through unchanged.
		/// </summary>
		public static new IValridexPackage GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantcommon.Initializer.IValridexPackage> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor stores the handle. A Java object that does not
		/// implement the interface is rejected with an InvalidCastException that names its actual
		/// class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.valridex.acuantcommon.initializer.IValridexPackage"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference at most once, because the field is zeroed after
		/// deletion and a second Dispose skips the delete.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass yields a local reference. It is promoted to a global reference so it
		/// stays valid beyond the current JNI frame and on other threads, and the local one is
		/// freed at once.
		/// </summary>
		public IValridexPackageInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for calls of initialize coming from Java; null until its handler is
		/// first requested.
		/// </summary>
		static Delegate cb_initialize_Lcom_valridex_acuantcommon_model_Credential_Landroid_content_Context_Lcom_valridex_acuantcommon_initializer_IValridexPackageCallback_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on the first request and returns the same one afterwards; the
		/// static field keeps it referenced for as long as Java may call it.
		/// </summary>
		static Delegate GetInitialize_Lcom_valridex_acuantcommon_model_Credential_Landroid_content_Context_Lcom_valridex_acuantcommon_initializer_IValridexPackageCallback_Handler ()
		{
			if (cb_initialize_Lcom_valridex_acuantcommon_model_Credential_Landroid_content_Context_Lcom_valridex_acuantcommon_initializer_IValridexPackageCallback_ == null)
				cb_initialize_Lcom_valridex_acuantcommon_model_Credential_Landroid_content_Context_Lcom_valridex_acuantcommon_initializer_IValridexPackageCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_Initialize_Lcom_valridex_acuantcommon_model_Credential_Landroid_content_Context_Lcom_valridex_acuantcommon_initializer_IValridexPackageCallback_);
			return cb_initialize_Lcom_valridex_acuantcommon_model_Credential_Landroid_content_Context_Lcom_valridex_acuantcommon_initializer_IValridexPackageCallback_;
		}

		/// <summary>
		/// Entry point when Java calls initialize on an object implemented in managed code. Each
		/// raw handle becomes its managed wrapper with DoNotTransfer, because Java still owns those
		/// references, and then the call is forwarded.
		/// </summary>
		static void n_Initialize_Lcom_valridex_acuantcommon_model_Credential_Landroid_content_Context_Lcom_valridex_acuantcommon_initializer_IValridexPackageCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_credential, IntPtr native_context, IntPtr native__callback)
		{
			global::Com.Valridex.Acuantcommon.Initializer.IValridexPackage __this = global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantcommon.Initializer.IValridexPackage> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Valridex.Acuantcommon.Model.Credential credential = global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantcommon.Model.Credential> (native_credential, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Valridex.Acuantcommon.Initializer.IValridexPackageCallback _callback = global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantcommon.Initializer.IValridexPackageCallback> (native__callback, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Initialize (credential, context, _callback);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method id for initialize, looked up on first use against this instance's class_ref and
		/// then cached; zero means not yet resolved.
		/// </summary>
		IntPtr id_initialize_Lcom_valridex_acuantcommon_model_Credential_Landroid_content_Context_Lcom_valridex_acuantcommon_initializer_IValridexPackageCallback_;
		public unsafe void Initialize (global::Com.Valridex.Acuantcommon.Model.Credential credential, global::Android.Content.Context context, global::Com.Valridex.Acuantcommon.Initializer.IValridexPackageCallback callback)
		{
			if (id_initialize_Lcom_valridex_acuantcommon_model_Credential_Landroid_content_Context_Lcom_valridex_acuantcommon_initializer_IValridexPackageCallback_ == IntPtr.Zero)
				id_initialize_Lcom_valridex_acuantcommon_model_Credential_Landroid_content_Context_Lcom_valridex_acuantcommon_initializer_IValridexPackageCallback_ = JNIEnv.GetMethodID (class_ref, "initialize", "(Lcom/valridex/acuantcommon/model/Credential;Landroid/content/Context;Lcom/valridex/acuantcommon/initializer/IValridexPackageCallback;)V");
			// Null arguments are sent as null Java references, and each other argument is passed
			// by its existing handle, so nothing here needs deleting.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (credential == null ? IntPtr.Zero : ((global::Java.Lang.Object) credential).Handle);
			__args [1] = new JValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [2] = new JValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
			// A virtual call, so Java dispatches to whatever the implementing class provides.
			JNIEnv.CallVoidMethod  (Handle, id_initialize_Lcom_valridex_acuantcommon_model_Credential_Landroid_content_Context_Lcom_valridex_acuantcommon_initializer_IValridexPackageCallback_, __args);
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valridex/acuantcommon/initializer/IValridexPackage", typeof (IValridexPackageInvoker));
	}

}

namespace Com.Valridex.Acuantcommon.Initializer {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.valridex.acuantcommon.initializer']/interface[@name='IValridexPackageCallback']"
	[global::Android.Runtime.Register ("com/valridex/acuantcommon/initializer/IValridexPackageCallback", DoNotGenerateAcw=true)]
	internal class IValridexPackageCallbackInvoker : global::Java.Lang.Object, IValridexPackageCallback {
		/// <summary>
		/// Class reference for the callback interface, used by Validate to reject handles of other
		/// types.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static new IValridexPackageCallback GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantcommon.Initializer.IValridexPackageCallback> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.valridex.acuantcommon.initializer.IValridexPackageCallback"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Same setup as the package invoker: validate the handle, then keep a global reference to
		/// its runtime class for method lookups.
		/// </summary>
		public IValridexPackageCallbackInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onInitializeFailed_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetOnInitializeFailed_Ljava_util_List_Handler ()
		{
			if (cb_onInitializeFailed_Ljava_util_List_ == null)
				cb_onInitializeFailed_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnInitializeFailed_Ljava_util_List_);
			return cb_onInitializeFailed_Ljava_util_List_;
		}

		/// <summary>
		/// Receives the Java-side failure notification. The Java list is wrapped with
		/// DoNotTransfer, so the managed implementation gets the Error elements without this method
		/// taking ownership of the list reference.
		/// </summary>
		static void n_OnInitializeFailed_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_error)
		{
			global::Com.Valridex.Acuantcommon.Initializer.IValridexPackageCallback __this = global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantcommon.Initializer.IValridexPackageCallback> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Com.Valridex.Acuantcommon.Model.Error> error = global::Android.Runtime.JavaList<global::Com.Valridex.Acuantcommon.Model.Error>.FromJniHandle (native_error, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnInitializeFailed (error);
		}
#pragma warning restore 0169

		IntPtr id_onInitializeFailed_Ljava_util_List_;
		public unsafe void OnInitializeFailed (global::System.Collections.Generic.IList<global::Com.Valridex.Acuantcommon.Model.Error> error)
		{
			// Method id resolved against this invoker's class_ref on the first failure report and
			// reused afterwards.
			if (id_onInitializeFailed_Ljava_util_List_ == IntPtr.Zero)
				id_onInitializeFailed_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "onInitializeFailed", "(Ljava/util/List;)V");
			// ToLocalJniHandle gives a Java List local reference for the managed list; for
			// example, a list of two Error objects arrives in Java as a two-element List.
			IntPtr native_error = global::Android.Runtime.JavaList<global::Com.Valridex.Acuantcommon.Model.Error>.ToLocalJniHandle (error);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_error);
			JNIEnv.CallVoidMethod  (Handle, id_onInitializeFailed_Ljava_util_List_, __args);
			// The list reference belongs to this method, so it is deleted once Java has returned.
			JNIEnv.DeleteLocalRef (native_error);
		}

		static Delegate cb_onInitializeSuccess;
#pragma warning disable 0169
		static Delegate GetOnInitializeSuccessHandler ()
		{
			if (cb_onInitializeSuccess == null)
				cb_onInitializeSuccess = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnInitializeSuccess);
			return cb_onInitializeSuccess;
		}

		/// <summary>
		/// Success notifications carry no data, so only the receiver is resolved before forwarding.
		/// </summary>
		static void n_OnInitializeSuccess (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valridex.Acuantcommon.Initializer.IValridexPackageCallback __this = global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantcommon.Initializer.IValridexPackageCallback> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnInitializeSuccess ();
		}
#pragma warning restore 0169

		IntPtr id_onInitializeSuccess;
		public void OnInitializeSuccess ()
		{
			// The id depends on this instance's class, which is why it is cached in an instance
			// field rather than a static one.
			if (id_onInitializeSuccess == IntPtr.Zero)
				id_onInitializeSuccess = JNIEnv.GetMethodID (class_ref, "onInitializeSuccess", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onInitializeSuccess);
		}

		/// <summary>
		/// Lookup table for the callback interface; it supplies java_class_ref and the managed type
		/// that ThresholdType reports.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valridex/acuantcommon/initializer/IValridexPackageCallback", typeof (IValridexPackageCallbackInvoker));
	}

}
