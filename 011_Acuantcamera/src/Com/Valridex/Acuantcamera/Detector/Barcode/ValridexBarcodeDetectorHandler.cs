/*
 * Wraps a Java object that implements the barcode detector handler interface, so .NET code can
 * call onBarcodeDetected on it, and also supplies the static entry point through which Java
 * reaches the managed OnBarcodeDetected. The constructor first checks the handle against the
 * interface class. It then keeps a global reference to the object's own runtime class in class_ref
 * until Dispose releases it. OnBarcodeDetected looks up its method ID on that class on the first
 * call, reuses it afterwards, and turns the .NET string into a Java string for each call.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System;

namespace Com.Valridex.Acuantcamera.Detector.Barcode
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.valridex.acuantcamera.detector.barcode']/interface[@name='ValridexBarcodeDetectorHandler']"
    [Register("com/valridex/acuantcamera/detector/barcode/ValridexBarcodeDetectorHandler", DoNotGenerateAcw = true)]
    internal class IValridexBarcodeDetectorHandlerInvoker
        : Java.Lang.Object, IValridexBarcodeDetectorHandler
    {
        /// <summary>
        /// The interface class, used only by Validate for the instance check; it is not the
        /// per-object class kept in class_ref.
        /// </summary>
        static IntPtr java_class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Global reference to the wrapped object's concrete class. It is owned by this instance
        /// and is IntPtr.Zero once disposed.
        /// </summary>
        IntPtr class_ref;

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "project")]
            get { return _members; }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "project")]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "project")]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        public static IValridexBarcodeDetectorHandler GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return Java.Lang.Object.GetObject<IValridexBarcodeDetectorHandler> (handle, transfer);
        }

        static IntPtr Validate (IntPtr handle)
        {
            // Rejects any handle whose object does not implement the interface. The exception
            // message names both the actual class and the expected one.
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "com.valridex.acuantcamera.detector.barcode.ValridexBarcodeDetectorHandler"));
            return handle;
        }

        protected override void Dispose (bool disposing)
        {
            // Checking for zero and then clearing the field means a second Dispose does not delete
            // the same global reference twice.
            if (this.class_ref != IntPtr.Zero) {
                JNIEnv.DeleteGlobalRef(this.class_ref);
                this.class_ref = IntPtr.Zero;
            }

            base.Dispose (disposing);
        }

        public IValridexBarcodeDetectorHandlerInvoker (IntPtr handle, JniHandleOwnership transfer)
            : base (Validate (handle), transfer)
        {
            // GetObjectClass returns a local reference that is only valid during the current
            // native frame. It is promoted to a global reference so it can be used in later calls,
            // and then the local one is freed.
            IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
            this.class_ref = JNIEnv.NewGlobalRef(local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        /// <summary>
        /// Cached so the marshalling delegate is created only once; every later call to the getter
        /// returns the same instance.
        /// </summary>
        static Delegate? cb_onBarcodeDetected_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetOnBarcodeDetected_Ljava_lang_String_Handler ()
        {
            if (cb_onBarcodeDetected_Ljava_lang_String_ is null)
                cb_onBarcodeDetected_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnBarcodeDetected_Ljava_lang_String_);
            return cb_onBarcodeDetected_Ljava_lang_String_;
        }

        static void n_OnBarcodeDetected_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_barcode)
        {
            IValridexBarcodeDetectorHandler __this = global::Java.Lang.Object.GetObject<Com.Valridex.Acuantcamera.Detector.Barcode.IValridexBarcodeDetectorHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // DoNotTransfer leaves ownership of native_barcode with the Java caller, so it is not
            // released here.
            string? barcode = JNIEnv.GetString (native_barcode, JniHandleOwnership.DoNotTransfer);
            __this.OnBarcodeDetected (barcode);
        }
#pragma warning restore 0169

        IntPtr id_onBarcodeDetected_Ljava_lang_String_;
        public unsafe void OnBarcodeDetected (string? barcode)
        {
            // The method ID is resolved on the concrete class the first time and then cached for
            // the lifetime of this instance.
            if (id_onBarcodeDetected_Ljava_lang_String_ == IntPtr.Zero)
                id_onBarcodeDetected_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onBarcodeDetected", "(Ljava/lang/String;)V");
            IntPtr native_barcode = JNIEnv.NewString (barcode);
            // There is exactly one argument slot. The stack memory is reclaimed when the method
            // returns, which is why the method is marked unsafe.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (native_barcode);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onBarcodeDetected_Ljava_lang_String_, __args);
            // Freeing the local string reference right after the call keeps repeated calls from
            // piling up local references while no Java frame returns.
            JNIEnv.DeleteLocalRef (native_barcode);
        }

        /// <summary>
        /// Built from the interface's JNI path, and supplies java_class_ref and ThresholdType.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/valridex/acuantcamera/detector/barcode/ValridexBarcodeDetectorHandler", typeof (IValridexBarcodeDetectorHandlerInvoker));
    }

}
