/*
 * Makes the Java class com/googlecode/mp4parser/boxes/apple/TrackApertureModeDimensionAtom, a
 * container box, usable from managed code, and adds only construction. The public constructor
 * creates the matching Java object and binds its handle to this wrapper. The protected constructor
 * wraps a Java reference that already exists. ThresholdClass and ThresholdType both report this
 * class, so inherited calls can tell this exact type apart from a managed subclass.
 */
using System;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Boxes.Apple
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='TrackApertureModeDimensionAtom']"
    [global::Android.Runtime.Register("com/googlecode/mp4parser/boxes/apple/TrackApertureModeDimensionAtom", DoNotGenerateAcw = true)]
    public class TrackApertureModeDimensionAtom : global::Com.Googlecode.Mp4parser.AbstractContainerBox
    {
        /// <summary>
        /// Holds the JNI class reference that class_ref fills on first use. It is declared new so
        /// this class keeps its own cache, apart from its base class's.
        /// </summary>
        internal static new IntPtr java_class_handle;
        [Register (".ctor", "()V", "")]
        public TrackApertureModeDimensionAtom ()
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            try {
                // A managed subclass must be backed by an instance of its own Java type. That
                // instance is created from GetType() with the no-argument signature instead of
                // this class's constructor ID.
                if (GetType () != typeof (TrackApertureModeDimensionAtom)) {
                    SetHandle (
                        global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                    global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
                    return;
                }

                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
                SetHandle (
                    global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
                    JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
            } finally {
            }
        }

        static IntPtr id_ctor;

        internal static new IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/googlecode/mp4parser/boxes/apple/TrackApertureModeDimensionAtom", ref java_class_handle);
            }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (TrackApertureModeDimensionAtom); }
        }

        protected TrackApertureModeDimensionAtom (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
    }
}
