using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valridex.Acuantcommon.Initializer {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.valridex.acuantcommon.initializer']/interface[@name='AcasListener']"
	[Register ("com/valridex/acuantcommon/initializer/AcasListener", "", "Com.Valridex.Acuantcommon.Initializer.IAcasListenerInvoker")]
	public interface IAcasListener : IJavaObject, IJavaPeerable {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcommon.initializer']/interface[@name='AcasListener']/method[@name='networkRequestCompleted' and count(parameter)=2 and parameter[1][@type='com.valridex.acuantcommon.initializer.SecureAuthorizations'] and parameter[2][@type='int']]"
		[Register ("networkRequestCompleted", "(Lcom/valridex/acuantcommon/initializer/SecureAuthorizations;I)V", "GetNetworkRequestCompleted_Lcom_valridex_acuantcommon_initializer_SecureAuthorizations_IHandler:Com.Valridex.Acuantcommon.Initializer.IAcasListenerInvoker, SyvaVo.Droid.Common.Bindings")]
		void NetworkRequestCompleted (global::Com.Valridex.Acuantcommon.Initializer.SecureAuthorizations? p0, int p1);
	}

	// Second copy of IAcasListenerInvoker: the fuller one in IAcasListeners.cs is built, this one stays out.
#if DUPLICATE_COPY
	/// <summary>
	/// Lets managed code call a Java object that implements AcasListener through the IAcasListener
	/// interface.
	/// </summary>
	[global::Android.Runtime.Register ("com/valridex/acuantcommon/initializer/AcasListener", DoNotGenerateAcw=true)]
	internal class IAcasListenerInvoker : global::Java.Lang.Object, IAcasListener {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valridex/acuantcommon/initializer/AcasListener", typeof (IAcasListenerInvoker));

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

		public IAcasListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Created once and held in a static so the delegate stays reachable while Java holds a
		/// pointer to it. A collected delegate would break every later callback.
		/// </summary>
		static Delegate? cb_networkRequestCompleted_Lcom_valridex_acuantcommon_initializer_SecureAuthorizations_I;
#pragma warning disable 0169
		/// <summary>
		/// The interface's Register attribute names this method by string, so renaming it breaks
		/// the binding of Java calls to managed code.
		/// </summary>
		static Delegate GetNetworkRequestCompleted_Lcom_valridex_acuantcommon_initializer_SecureAuthorizations_IHandler ()
		{
			if (cb_networkRequestCompleted_Lcom_valridex_acuantcommon_initializer_SecureAuthorizations_I == null)
				cb_networkRequestCompleted_Lcom_valridex_acuantcommon_initializer_SecureAuthorizations_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_NetworkRequestCompleted_Lcom_valridex_acuantcommon_initializer_SecureAuthorizations_I);
			return cb_networkRequestCompleted_Lcom_valridex_acuantcommon_initializer_SecureAuthorizations_I;
		}

		/// <summary>
		/// Entry point when Java calls networkRequestCompleted on a managed listener. Both
		/// references belong to the JNI call, so they are wrapped without taking ownership.
		/// </summary>
		static void n_NetworkRequestCompleted_Lcom_valridex_acuantcommon_initializer_SecureAuthorizations_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Valridex.Acuantcommon.Initializer.IAcasListener __this = global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantcommon.Initializer.IAcasListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null p0 from Java reaches the listener as null.
			global::Com.Valridex.Acuantcommon.Initializer.SecureAuthorizations? p0 = global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantcommon.Initializer.SecureAuthorizations> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.NetworkRequestCompleted (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// The method id is looked up on the first call and cached per instance. Zero means it has
		/// not been looked up yet.
		/// </summary>
		IntPtr id_networkRequestCompleted_Lcom_valridex_acuantcommon_initializer_SecureAuthorizations_I;
		public unsafe void NetworkRequestCompleted (global::Com.Valridex.Acuantcommon.Initializer.SecureAuthorizations? p0, int p1)
		{
			if (id_networkRequestCompleted_Lcom_valridex_acuantcommon_initializer_SecureAuthorizations_I == IntPtr.Zero)
				id_networkRequestCompleted_Lcom_valridex_acuantcommon_initializer_SecureAuthorizations_I = JNIEnv.GetMethodID (class_ref, "networkRequestCompleted", "(Lcom/valridex/acuantcommon/initializer/SecureAuthorizations;I)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// Runs the Java object's own implementation, with p0 passed as a Java reference or
			// null.
			JNIEnv.CallVoidMethod (Handle, id_networkRequestCompleted_Lcom_valridex_acuantcommon_initializer_SecureAuthorizations_I, __args);
		}

	}
#endif
}
