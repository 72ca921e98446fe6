/*
 * Binds a Java interface with two void methods: detect takes an Android Bitmap and clean takes
 * nothing. The invoker type named in each Register attribute passes calls between Java and managed
 * code.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valridex.Acuantcamera.Detector
{
    [Register("com/valridex/acuantcamera/detector/IValridexDetector", "", "Com.Valridex.Acuantcamera.Detector.IValridexDetectorInvoker")]
    public interface IValridexDetector : IJavaObject, IDisposable, IJavaPeerable
    {
        [Register("clean", "()V", "GetCleanHandler:Com.Valridex.Acuantcamera.Detector.IValridexDetectorInvoker, SyvaVo.Droid.Camera.Bindings")]
        void Clean();

        [Register("detect", "(Landroid/graphics/Bitmap;)V", "GetDetect_Landroid_graphics_Bitmap_Handler:Com.Valridex.Acuantcamera.Detector.IValridexDetectorInvoker, SyvaVo.Droid.Camera.Bindings")]
        void Detect(Android.Graphics.Bitmap bitmap);
    }
}
