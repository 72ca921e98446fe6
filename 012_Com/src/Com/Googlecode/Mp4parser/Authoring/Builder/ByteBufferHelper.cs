/*
 * Wraps the Java ByteBufferHelper class so managed code can create an instance through the
 * no-argument Java constructor or wrap one that already exists.
 */
using System;
using Android.Runtime;
using Java.Lang;

namespace Com.Googlecode.Mp4parser.Authoring.Builder {
    [global::Android.Runtime.Register("com/googlecode/mp4parser/authoring/builder/ByteBufferHelper", DoNotGenerateAcw=true)]
    public class ByteBufferHelper : global::Java.Lang.Object {
        protected override global::System.Type ThresholdType {
            get { return typeof (ByteBufferHelper); }
        }

        static IntPtr id_ctor;
        static IntPtr id_mergeAdjacentBuffers_Ljava_util_List_;
        internal static IntPtr java_class_handle;

        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/googlecode/mp4parser/authoring/builder/ByteBufferHelper", ref java_class_handle);
            }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected ByteBufferHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe ByteBufferHelper () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a handle is already set, the Java object exists and must not be created a second
            // time.
            if (Handle != IntPtr.Zero)
                return;
            try {
                // A managed subclass needs a Java object of its own peer class, so the instance is
                // created from GetType() rather than from class_ref.
                if (GetType () != typeof (ByteBufferHelper)) {
                    SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", new JValue[0]), JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance (Handle, "()V");
                    return;
                }

                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
                // The Java object is allocated and its handle stored before FinishCreateInstance
                // runs the <init> constructor on it.
                SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
            } finally {
            }
        }
    }
}
