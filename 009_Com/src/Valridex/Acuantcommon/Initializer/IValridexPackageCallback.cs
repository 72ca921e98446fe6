using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Valridex.Acuantcommon.Initializer {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.valridex.acuantcommon.initializer']/interface[@name='IValridexPackageCallback']"
	[Register ("com/valridex/acuantcommon/initializer/IValridexPackageCallback", "", "Com.Valridex.Acuantcommon.Initializer.IValridexPackageCallbackInvoker")]
	public interface IValridexPackageCallback : IJavaObject, IJavaPeerable {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcommon.initializer']/interface[@name='IValridexPackageCallback']/method[@name='onInitializeFailed' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.valridex.acuantcommon.model.Error&gt;']]"
		[Register ("onInitializeFailed", "(Ljava/util/List;)V", "GetOnInitializeFailed_Ljava_util_List_Handler:Com.Valridex.Acuantcommon.Initializer.IValridexPackageCallbackInvoker, SyvaVo.Droid.Common.Bindings")]
		void OnInitializeFailed (global::System.Collections.Generic.IList<global::Com.Valridex.Acuantcommon.Model.Error>? error);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcommon.initializer']/interface[@name='IValridexPackageCallback']/method[@name='onInitializeSuccess' and count(parameter)=0]"
		[Register ("onInitializeSuccess", "()V", "GetOnInitializeSuccessHandler:Com.Valridex.Acuantcommon.Initializer.IValridexPackageCallbackInvoker, SyvaVo.Droid.Common.Bindings")]
		void OnInitializeSuccess ();

	}
// Second copy of IValridexPackageCallbackInvoker: the fuller one in IValridexPackageInvoker.cs is built, this one stays out.
#if DUPLICATE_COPY

	/// <summary>
	/// Lets managed code call a Java object that implements IValridexPackageCallback.
	/// </summary>
	[global::Android.Runtime.Register ("com/valridex/acuantcommon/initializer/IValridexPackageCallback", DoNotGenerateAcw=true)]
	internal class IValridexPackageCallbackInvoker : global::Java.Lang.Object, IValridexPackageCallback {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valridex/acuantcommon/initializer/IValridexPackageCallback", typeof (IValridexPackageCallbackInvoker));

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

		public IValridexPackageCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Each Java method gets its own cached delegate. Both must stay reachable while Java can
		/// call back.
		/// </summary>
		static Delegate? cb_onInitializeFailed_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetOnInitializeFailed_Ljava_util_List_Handler ()
		{
			if (cb_onInitializeFailed_Ljava_util_List_ == null)
				cb_onInitializeFailed_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnInitializeFailed_Ljava_util_List_);
			return cb_onInitializeFailed_Ljava_util_List_;
		}

		/// <summary>
		/// Entry point when Java reports failed startup. The list reference belongs to the JNI
		/// call, so it is wrapped without taking ownership.
		/// </summary>
		static void n_OnInitializeFailed_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_error)
		{
			global::Com.Valridex.Acuantcommon.Initializer.IValridexPackageCallback __this = global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantcommon.Initializer.IValridexPackageCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The wrapper reads the Java list in place rather than copying its Error items.
			global::System.Collections.Generic.IList<global::Com.Valridex.Acuantcommon.Model.Error>? error = global::Android.Runtime.JavaList<global::Com.Valridex.Acuantcommon.Model.Error>.FromJniHandle (native_error, JniHandleOwnership.DoNotTransfer)!;
			__this.OnInitializeFailed (error);
		}
#pragma warning restore 0169

		static Delegate? cb_onInitializeSuccess;
#pragma warning disable 0169
		static Delegate GetOnInitializeSuccessHandler ()
		{
			if (cb_onInitializeSuccess == null)
				cb_onInitializeSuccess = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnInitializeSuccess);
			return cb_onInitializeSuccess;
		}

		/// <summary>
		/// Entry point for successful startup. It carries no arguments, so only the receiver is
		/// wrapped.
		/// </summary>
		static void n_OnInitializeSuccess (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valridex.Acuantcommon.Initializer.IValridexPackageCallback __this = global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantcommon.Initializer.IValridexPackageCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnInitializeSuccess ();
		}
#pragma warning restore 0169

		IntPtr id_onInitializeFailed_Ljava_util_List_;
		public unsafe void OnInitializeFailed (global::System.Collections.Generic.IList<global::Com.Valridex.Acuantcommon.Model.Error>? error)
		{
			// The method id is cached per instance. The name and signature must match the Java
			// interface exactly.
			if (id_onInitializeFailed_Ljava_util_List_ == IntPtr.Zero)
				id_onInitializeFailed_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "onInitializeFailed", "(Ljava/util/List;)V");
			// Turns the managed list into a Java list reference that this method owns.
			IntPtr native_error = global::Android.Runtime.JavaList<global::Com.Valridex.Acuantcommon.Model.Error>.ToLocalJniHandle (error);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_error);
				JNIEnv.CallVoidMethod (Handle, id_onInitializeFailed_Ljava_util_List_, __args);
			} finally {
				// Deleted in finally so the reference is freed even when the Java call throws.
				JNIEnv.DeleteLocalRef (native_error);
			}
		}

		IntPtr id_onInitializeSuccess;
		public unsafe void OnInitializeSuccess ()
		{
			if (id_onInitializeSuccess == IntPtr.Zero)
				id_onInitializeSuccess = JNIEnv.GetMethodID (class_ref, "onInitializeSuccess", "()V");
			// No argument array is needed because onInitializeSuccess takes no parameters.
			JNIEnv.CallVoidMethod (Handle, id_onInitializeSuccess);
		}

	}
#endif
}
