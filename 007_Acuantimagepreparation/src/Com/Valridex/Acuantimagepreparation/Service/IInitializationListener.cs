using System;
using Android.Runtime;
using Java.Interop;
using Com.Valridex.Acuantcommon.Model;

namespace Com.Valridex.Acuantimagepreparation.Service
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.valridex.acuantimagepreparation.service']/interface[@name='InitializationListener']"
    [Obsolete ("This class is obsoleted in this android platform")]
    [global::Android.Runtime.Register ("com/valridex/acuantimagepreparation/service/InitializationListener", "", "Com.Valridex.Acuantimagepreparation.Service.IInitializationListenerInvoker")]
    public interface IInitializationListener : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantimagepreparation.service']/interface[@name='InitializationListener']/method[@name='initializationFinished' and count(parameter)=1 and parameter[1][@type='com.valridex.acuantcommon.model.Error']]"
        [Obsolete ("deprecated")]
        [Register ("initializationFinished", "(Lcom/valridex/acuantcommon/model/Error;)V", "GetInitializationFinished_Lcom_valridex_acuantcommon_model_Error_Handler:Com.Valridex.Acuantimagepreparation.Service.IInitializationListenerInvoker, SyvaVo.Droid.ImagePreparation.Bindings")]
        void InitializationFinished (global::Com.Valridex.Acuantcommon.Model.Error p0);

    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.valridex.acuantimagepreparation.service']/interface[@name='NetworkListener']"
    [Obsolete ("This class is obsoleted in this android platform")]
    [global::Android.Runtime.Register ("com/valridex/acuantimagepreparation/service/NetworkListener", "", "Com.Valridex.Acuantimagepreparation.Service.INetworkListenerInvoker")]
    public interface INetworkListener : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantimagepreparation.service']/interface[@name='NetworkListener']/method[@name='networkRequestCompleted' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
        [Obsolete ("deprecated")]
        [Register ("networkRequestCompleted", "(Ljava/lang/String;I)V", "GetNetworkRequestCompleted_Ljava_lang_String_IHandler:Com.Valridex.Acuantimagepreparation.Service.INetworkListenerInvoker, SyvaVo.Droid.ImagePreparation.Bindings")]
        void NetworkRequestCompleted (string p0, int p1);

    }

}
