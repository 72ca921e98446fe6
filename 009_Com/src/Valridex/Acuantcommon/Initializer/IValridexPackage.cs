using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valridex.Acuantcommon.Initializer {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.valridex.acuantcommon.initializer']/interface[@name='IValridexPackage']"
	[Register ("com/valridex/acuantcommon/initializer/IValridexPackage", "", "Com.Valridex.Acuantcommon.Initializer.IValridexPackageInvoker")]
	public interface IValridexPackage : IJavaObject, IJavaPeerable {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcommon.initializer']/interface[@name='IValridexPackage']/method[@name='initialize' and count(parameter)=3 and parameter[1][@type='com.valridex.acuantcommon.model.Credential'] and parameter[2][@type='android.content.Context'] and parameter[3][@type='com.valridex.acuantcommon.initializer.IValridexPackageCallback']]"
		[Register ("initialize", "(Lcom/valridex/acuantcommon/model/Credential;Landroid/content/Context;Lcom/valridex/acuantcommon/initializer/IValridexPackageCallback;)V", "GetInitialize_Lcom_valridex_acuantcommon_model_Credential_Landroid_content_Context_Lcom_valridex_acuantcommon_initializer_IValridexPackageCallback_Handler:Com.Valridex.Acuantcommon.Initializer.IValridexPackageInvoker, SyvaVo.Droid.Common.Bindings")]
		void Initialize (global::Com.Valridex.Acuantcommon.Model.Credential? credential, global::Android.Content.Context? context, global::Com.Valridex.Acuantcommon.Initializer.IValridexPackageCallback? callback);
	}
// Second copy of IValridexPackageInvoker: the fuller one in IValridexPackageInvoker.cs is built, this one stays out.
#if DUPLICATE_COPY

	/// <summary>
	/// Lets managed code call a Java object that implements IValridexPackage.
	/// </summary>
	[global::Android.Runtime.Register ("com/valridex/acuantcommon/initializer/IValridexPackage", DoNotGenerateAcw=true)]
	internal class IValridexPackageInvoker : global::Java.Lang.Object, IValridexPackage {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valridex/acuantcommon/initializer/IValridexPackage", typeof (IValridexPackageInvoker));

		static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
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

		public IValridexPackageInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Cached in a static so one delegate is created and kept reachable while Java holds a
		/// pointer to it.
		/// </summary>
		static Delegate? cb_initialize_Lcom_valridex_acuantcommon_model_Credential_Landroid_content_Context_Lcom_valridex_acuantcommon_initializer_IValridexPackageCallback_;
#pragma warning disable 0169
		/// <summary>
		/// The interface's Register attribute looks this method up by name, so the long name must
		/// stay unchanged.
		/// </summary>
		static Delegate GetInitialize_Lcom_valridex_acuantcommon_model_Credential_Landroid_content_Context_Lcom_valridex_acuantcommon_initializer_IValridexPackageCallback_Handler ()
		{
			if (cb_initialize_Lcom_valridex_acuantcommon_model_Credential_Landroid_content_Context_Lcom_valridex_acuantcommon_initializer_IValridexPackageCallback_ == null)
				cb_initialize_Lcom_valridex_acuantcommon_model_Credential_Landroid_content_Context_Lcom_valridex_acuantcommon_initializer_IValridexPackageCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_Initialize_Lcom_valridex_acuantcommon_model_Credential_Landroid_content_Context_Lcom_valridex_acuantcommon_initializer_IValridexPackageCallback_);
			return cb_initialize_Lcom_valridex_acuantcommon_model_Credential_Landroid_content_Context_Lcom_valridex_acuantcommon_initializer_IValridexPackageCallback_;
		}

		/// <summary>
		/// Entry point when Java calls initialize on a managed implementation. All three references
		/// belong to the JNI call and are wrapped without taking ownership.
		/// </summary>
		static void n_Initialize_Lcom_valridex_acuantcommon_model_Credential_Landroid_content_Context_Lcom_valridex_acuantcommon_initializer_IValridexPackageCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_credential, IntPtr native_context, IntPtr native_callback)
		{
			global::Com.Valridex.Acuantcommon.Initializer.IValridexPackage __this = global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantcommon.Initializer.IValridexPackage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Valridex.Acuantcommon.Model.Credential? credential = global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantcommon.Model.Credential> (native_credential, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			// Any of credential, context or callback may be null here, and it is passed on to
			// Initialize as null.
			global::Com.Valridex.Acuantcommon.Initializer.IValridexPackageCallback? callback = global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantcommon.Initializer.IValridexPackageCallback> (native_callback, JniHandleOwnership.DoNotTransfer);
			__this.Initialize (credential, context, callback);
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero until the first call. After that the cached id is reused for this instance.
		/// </summary>
		IntPtr id_initialize_Lcom_valridex_acuantcommon_model_Credential_Landroid_content_Context_Lcom_valridex_acuantcommon_initializer_IValridexPackageCallback_;
		public unsafe void Initialize (global::Com.Valridex.Acuantcommon.Model.Credential? credential, global::Android.Content.Context? context, global::Com.Valridex.Acuantcommon.Initializer.IValridexPackageCallback? callback)
		{
			// The lookup runs against the interface class. The signature fixes the order as
			// credential, context, then callback.
			if (id_initialize_Lcom_valridex_acuantcommon_model_Credential_Landroid_content_Context_Lcom_valridex_acuantcommon_initializer_IValridexPackageCallback_ == IntPtr.Zero)
				id_initialize_Lcom_valridex_acuantcommon_model_Credential_Landroid_content_Context_Lcom_valridex_acuantcommon_initializer_IValridexPackageCallback_ = JNIEnv.GetMethodID (class_ref, "initialize", "(Lcom/valridex/acuantcommon/model/Credential;Landroid/content/Context;Lcom/valridex/acuantcommon/initializer/IValridexPackageCallback;)V");
			// The three slots follow the signature order. Reordering them passes the wrong object
			// type to Java.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (credential);
			__args [1] = new JValue (context);
			__args [2] = new JValue (callback);
			// Runs the Java object's own initialize, with each null argument passed as a null
			// reference.
			JNIEnv.CallVoidMethod (Handle, id_initialize_Lcom_valridex_acuantcommon_model_Credential_Landroid_content_Context_Lcom_valridex_acuantcommon_initializer_IValridexPackageCallback_, __args);
		}

	}
#endif
}
