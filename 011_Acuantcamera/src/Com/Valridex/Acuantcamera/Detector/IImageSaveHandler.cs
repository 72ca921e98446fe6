/*
 * Binds a Java interface with one void, no-argument method, onSave, so C# code can implement it or
 * call it across JNI.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valridex.Acuantcamera.Detector
{
    [Register("com/valridex/acuantcamera/detector/ImageSaveHandler", "", "Com.Valridex.Acuantcamera.Detector.IImageSaveHandlerInvoker")]
    public interface IImageSaveHandler : IJavaObject, IDisposable, IJavaPeerable
    {
        [Register("onSave", "()V", "GetOnSaveHandler:Com.Valridex.Acuantcamera.Detector.IImageSaveHandlerInvoker, SyvaVo.Droid.Camera.Bindings")]
        void OnSave();
    }
}
