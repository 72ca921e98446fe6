/*
 * Wraps a Java container box for protection scheme information. It exposes only construction and
 * the class lookup that the wrapper machinery uses.
 */
using System;
using Android.Runtime;

namespace Com.Coremedia.Iso.Boxes
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='ProtectionSchemeInformationBox']"
    [global::Android.Runtime.Register("com/coremedia/iso/boxes/ProtectionSchemeInformationBox", DoNotGenerateAcw=true)]
    public class ProtectionSchemeInformationBox : global::Com.Googlecode.Mp4parser.AbstractContainerBox
    {
        internal static new IntPtr java_class_handle;
        /// <summary>
        /// Finds this Java class once and caches it in java_class_handle for the constructor's
        /// method ID lookup.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/coremedia/iso/boxes/ProtectionSchemeInformationBox", ref java_class_handle);
            }
        }

        /// <summary>
        /// With ThresholdType, this identifies the exact class the wrapper represents, as opposed
        /// to a managed subclass.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (ProtectionSchemeInformationBox); }
        }

        protected ProtectionSchemeInformationBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        static IntPtr id_ctor;
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public ProtectionSchemeInformationBox ()
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips construction when a Java object is already attached to this wrapper.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // A managed subclass is created from its own registered Java type using the ()V
                // constructor.
                if (GetType () != typeof (ProtectionSchemeInformationBox)) {
                    SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance (Handle, "()V");
                    return;
                }
                // The constructor ID is looked up once and reused.
                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
                SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor),
                    JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
            } finally {
            }
        }

    }
}
