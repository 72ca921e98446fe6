/*
 * Binds the Java interface named in the Register attribute so C# code can implement it and receive
 * one string through onBarcodeDetected.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valridex.Acuantcamera.Detector.Barcode
{
    [Register("com/valridex/acuantcamera/detector/barcode/ValridexBarcodeDetectorHandler", "", "Com.Valridex.Acuantcamera.Detector.Barcode.IValridexBarcodeDetectorHandlerInvoker")]
    public interface IValridexBarcodeDetectorHandler : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// The descriptor (Ljava/lang/String;)V means one java.lang.String argument and a void
        /// return. The connector names the invoker method that supplies the native handler.
        /// </summary>
        [Register("onBarcodeDetected", "(Ljava/lang/String;)V", "GetOnBarcodeDetected_Ljava_lang_String_Handler:Com.Valridex.Acuantcamera.Detector.Barcode.IValridexBarcodeDetectorHandlerInvoker, SyvaVo.Droid.Camera.Bindings")]
        void OnBarcodeDetected(string barcode);
    }
}
