/*
 * Declares the managed side of a Java callback that receives an image URL and a barcode string.
 * Its Register attribute names ICameraActivityFinishInvoker as the type that wraps Java objects
 * implementing it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valridex.Acuantcamera.Camera
{
    [Register("com/valridex/acuantcamera/camera/ICameraActivityFinish", "", "Com.Valridex.Acuantcamera.Camera.ICameraActivityFinishInvoker")]
    public interface ICameraActivityFinish : IJavaObject, IDisposable, IJavaPeerable
    {
        [Register("onActivityFinish", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOnActivityFinish_Ljava_lang_String_Ljava_lang_String_Handler:Com.Valridex.Acuantcamera.Camera.ICameraActivityFinishInvoker, SyvaVo.Droid.Camera.Bindings")]
        void OnActivityFinish(string imageUrl, string barCodeString);
    }
}
