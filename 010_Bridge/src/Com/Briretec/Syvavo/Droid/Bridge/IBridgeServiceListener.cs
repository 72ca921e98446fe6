using Android.Runtime;
using Com.Briretec.Syvavo.Droid.Bridge;
using Java.Interop;


namespace Com.Briretec.Syvavo.Droid.Bridge
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.briretec.syvavo.droid.bridge']/interface[@name='BridgeServiceListener']"
	[global::Android.Runtime.RegisterAttribute("com/briretec/syvavo/droid/bridge/IBridgeServiceListener", "", "Com.Briretec.Syvavo.Droid.Bridge.IBridgeServiceListenerInvoker")]
	public interface IBridgeServiceListener : global::Android.Runtime.IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briretec.syvavo.droid.bridge']/interface[@name='BridgeServiceListener']/method[@name='goBack' and count(parameter)=0]"
		[Register("goBack", "()V", "GetGoBackHandler:Com.Briretec.Syvavo.Droid.Bridge.IBridgeServiceListenerInvoker, SyvaVo.Droid.Bridge.Bindings")]
		void GoBack();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briretec.syvavo.droid.bridge']/interface[@name='BridgeServiceListener']/method[@name='processStateUpdated' and count(parameter)=1 and parameter[1][@type='com.briretec.syvavo.droid.bridge.ProcessUpdatedArgs']]"
		[Register("processStateUpdated", "(Lcom/briretec/syvavo/droid/bridge/ProcessUpdatedArgs;)V", "GetProcessStateUpdated_Lcom_briretec_syvavo_droid_bridge_ProcessUpdatedArgs_Handler:Com.Briretec.Syvavo.Droid.Bridge.IBridgeServiceListenerInvoker, SyvaVo.Droid.Bridge.Bindings")]
		void ProcessStateUpdated(ProcessUpdatedArgs updatedArgs);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briretec.syvavo.droid.bridge']/interface[@name='BridgeServiceListener']/method[@name='processingFinished' and count(parameter)=1 and parameter[1][@type='com.briretec.syvavo.droid.bridge.Common.ScanResult']]"
		[Register("processingFinished", "(Lcom/briretec/syvavo/droid/bridge/Common$ScanResult;)V", "GetProcessingFinished_Lcom_briretec_syvavo_droid_bridge_Common_ScanResult_Handler:Com.Briretec.Syvavo.Droid.Bridge.IBridgeServiceListenerInvoker, SyvaVo.Droid.Bridge.Bindings")]
		void ProcessingFinished(global::Com.Briretec.Syvavo.Droid.Bridge.Common.ScanResult scanResult);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briretec.syvavo.droid.bridge']/interface[@name='BridgeServiceListener']/method[@name='toggleScanMode' and count(parameter)=1 and parameter[1][@type='com.briretec.syvavo.droid.bridge.Common.ScanModes']]"
		[Register("toggleScanMode", "(Lcom/briretec/syvavo/droid/bridge/Common$ScanModes;)V", "GetToggleScanMode_Lcom_briretec_syvavo_droid_bridge_Common_ScanModes_Handler:Com.Briretec.Syvavo.Droid.Bridge.IBridgeServiceListenerInvoker, SyvaVo.Droid.Bridge.Bindings")]
		void ToggleScanMode(global::Com.Briretec.Syvavo.Droid.Bridge.Common.ScanModes scanMode);
	}
}
