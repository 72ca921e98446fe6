using Android.Runtime;
using Com.Valridex.Acuantcommon.Model;
using Com.Briretec.Syvavo.Droid.Bridge.Backgroundtasks;

namespace Com.Briretec.Syvavo.Droid.Bridge.Backgroundtasks
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.briretec.syvavo.droid.bridge.backgroundtasks']/interface[@name='CroppingTaskListener']"
    [Register("com/briretec/syvavo/droid/bridge/backgroundtasks/CroppingTaskListener", "", "Com.Briretec.Syvavo.Droid.Bridge.Backgroundtasks.ICroppingTaskListenerInvoker")]
    public interface ICroppingTaskListener : IJavaObject
    {

        // Metadata.xml XPath interface reference: path="/api/package[@name='com.briretec.syvavo.droid.bridge.backgroundtasks']/interface[@name='CroppingTaskListener']/method[@name='croppingFinished' and count(parameter)=2 and parameter[1][@type='com.valridex.acuantcommon.model.Image'] and parameter[2][@type='boolean']]"
        [Register("croppingFinished", "(Lcom/valridex/acuantcommon/model/Image;Z)V", "GetCroppingFinished_Lcom_valridex_acuantcommon_model_Image_ZHandler:Com.Briretec.Syvavo.Droid.Bridge.Backgroundtasks.ICroppingTaskListenerInvoker, SyvaVo.Droid.Bridge.Bindings")]
        void CroppingFinished(global::Com.Valridex.Acuantcommon.Model.Image valridexImage, bool isFrontImage);

    }

}
