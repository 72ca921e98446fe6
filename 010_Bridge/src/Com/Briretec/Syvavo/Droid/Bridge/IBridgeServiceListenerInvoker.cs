/*
 * Calls the four BridgeServiceListener methods on a Java object through JNI. Each method looks up
 * its method ID against the class reference on first use and caches it in a field of the instance.
 * It then calls the void Java method with the object's handle and, where the method takes one, a
 * single argument.
 */
using System;
using Android.Runtime;

namespace Com.Briretec.Syvavo.Droid.Bridge
{

	[global::Android.Runtime.RegisterAttribute("com/briretec/syvavo/droid/bridge/IBridgeServiceListener", DoNotGenerateAcw=true)]
	internal partial class IBridgeServiceListenerInvoker : global::Java.Lang.Object, IBridgeServiceListener {

		/// <summary>
		/// A zero ID means the lookup has not run yet. The name and signature strings must match
		/// the Java method exactly, or GetMethodID finds no method.
		/// </summary>
		IntPtr id_goBack;
		public void GoBack ()
		{
			if (id_goBack == IntPtr.Zero)
				id_goBack = JNIEnv.GetMethodID (class_ref, "goBack", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_goBack);
		}

		IntPtr id_processStateUpdated_Lcom_briretec_syvavo_droid_bridge_ProcessUpdatedArgs_;
		public void ProcessStateUpdated (global::Com.Briretec.Syvavo.Droid.Bridge.ProcessUpdatedArgs p0)
		{
			if (id_processStateUpdated_Lcom_briretec_syvavo_droid_bridge_ProcessUpdatedArgs_ == IntPtr.Zero)
				id_processStateUpdated_Lcom_briretec_syvavo_droid_bridge_ProcessUpdatedArgs_ = JNIEnv.GetMethodID (class_ref, "processStateUpdated", "(Lcom/briretec/syvavo/droid/bridge/ProcessUpdatedArgs;)V");
			// The argument is passed as one JValue built from the managed object, which matches
			// the single object parameter in the signature.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_processStateUpdated_Lcom_briretec_syvavo_droid_bridge_ProcessUpdatedArgs_, new JValue (p0));
		}

		IntPtr id_processingFinished_Lcom_briretec_syvavo_droid_bridge_Common_ScanResult_;
		public void ProcessingFinished (global::Com.Briretec.Syvavo.Droid.Bridge.Common.ScanResult p0)
		{
			if (id_processingFinished_Lcom_briretec_syvavo_droid_bridge_Common_ScanResult_ == IntPtr.Zero)
				id_processingFinished_Lcom_briretec_syvavo_droid_bridge_Common_ScanResult_ = JNIEnv.GetMethodID (class_ref, "processingFinished", "(Lcom/briretec/syvavo/droid/bridge/Common$ScanResult;)V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_processingFinished_Lcom_briretec_syvavo_droid_bridge_Common_ScanResult_, new JValue (p0));
		}

		IntPtr id_toggleScanMode_Lcom_briretec_syvavo_droid_bridge_Common_ScanModes_;
		/// <summary>
		/// The signature writes the nested type as Common$ScanModes, the JNI form, while the
		/// managed name uses a dot.
		/// </summary>
		public void ToggleScanMode (global::Com.Briretec.Syvavo.Droid.Bridge.Common.ScanModes p0)
		{
			if (id_toggleScanMode_Lcom_briretec_syvavo_droid_bridge_Common_ScanModes_ == IntPtr.Zero)
				id_toggleScanMode_Lcom_briretec_syvavo_droid_bridge_Common_ScanModes_ = JNIEnv.GetMethodID (class_ref, "toggleScanMode", "(Lcom/briretec/syvavo/droid/bridge/Common$ScanModes;)V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_toggleScanMode_Lcom_briretec_syvavo_droid_bridge_Common_ScanModes_, new JValue (p0));
		}
	}
}
