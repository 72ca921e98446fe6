using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valridex.Acuantcamera.Detector.Document
{
    /// <summary>
    /// Implemented by the document camera fragment to receive what the document detector finds.
    /// The Java name lacks the leading I; only the managed interface adds it.
    /// </summary>
    [Register("com/valridex/acuantcamera/detector/document/ValridexDocumentDetectorHandler", "", "Com.Valridex.Acuantcamera.Detector.Document.IValridexDocumentDetectorHandlerInvoker")]
    public interface IValridexDocumentDetectorHandler : IJavaObject, IDisposable, IJavaPeerable
    {
    }
}
