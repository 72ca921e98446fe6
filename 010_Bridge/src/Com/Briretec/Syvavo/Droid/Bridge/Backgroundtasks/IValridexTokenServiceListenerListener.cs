using System;
using Android.Runtime;
using Com.Briretec.Syvavo.Droid.Bridge.Backgroundtasks;

namespace Com.Briretec.Syvavo.Droid.Bridge.Backgroundtasks
{

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.briretec.syvavo.droid.bridge.backgroundtasks']/interface[@name='ValridexTokenServiceListener']"
    [Register ("com/briretec/syvavo/droid/bridge/backgroundtasks/ValridexTokenServiceListener", "", "Com.Briretec.Syvavo.Droid.Bridge.Backgroundtasks.IValridexTokenServiceListenerInvoker")]
	public interface IValridexTokenServiceListener : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.briretec.syvavo.droid.bridge.backgroundtasks']/interface[@name='ValridexTokenServiceListener']/method[@name='onFail' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onFail", "(I)V", "GetOnFail_IHandler:Com.Briretec.Syvavo.Droid.Bridge.Backgroundtasks.IValridexTokenServiceListenerInvoker, SyvaVo.Droid.Bridge.Bindings")]
		void OnFail (int responseCode);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briretec.syvavo.droid.bridge.backgroundtasks']/interface[@name='ValridexTokenServiceListener']/method[@name='onSuccess' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onSuccess", "(Ljava/lang/String;)V", "GetOnSuccess_Ljava_lang_String_Handler:Com.Briretec.Syvavo.Droid.Bridge.Backgroundtasks.IValridexTokenServiceListenerInvoker, SyvaVo.Droid.Bridge.Bindings")]
		void OnSuccess (string token);

	}
}
