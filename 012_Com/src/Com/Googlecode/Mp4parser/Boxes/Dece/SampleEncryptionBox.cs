/*
 * Binds the Java SampleEncryptionBox to C# as a subclass of AbstractSampleEncryptionBox, adding
 * only construction and class lookup. The Java class reference is cached in java_class_handle on
 * first use and reported through ThresholdClass and ThresholdType.
 */
using Android.Runtime;
using System;

namespace Com.Googlecode.Mp4parser.Boxes.Dece
{
    [Register("com/googlecode/mp4parser/boxes/dece/SampleEncryptionBox", DoNotGenerateAcw = true)]
    public class SampleEncryptionBox : AbstractSampleEncryptionBox
    {
        protected SampleEncryptionBox(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates the Java object through its no-argument constructor unless a Java peer is
        /// already attached.
        /// </summary>
        [Register(".ctor", "()V", "")]
        public unsafe SampleEncryptionBox() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // A managed subclass gets its own registered Java type, so its overrides receive
                // calls from Java.
                if (GetType() != typeof(SampleEncryptionBox))
                {
                    SetHandle(Android.Runtime.JNIEnv.StartCreateInstance(GetType(), "()V"), JniHandleOwnership.TransferLocalRef);
                    Android.Runtime.JNIEnv.FinishCreateInstance(Handle, "()V");
                    return;
                }

                // The constructor ID is cached in id_ctor after the first construction.
                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
                SetHandle(Android.Runtime.JNIEnv.StartCreateInstance(class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
                Android.Runtime.JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor);
            }
            finally
            {
            }
        }

        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref
        {
            get
            {
                // Resolves the class once and returns the cached handle afterwards.
                return JNIEnv.FindClass("com/googlecode/mp4parser/boxes/dece/SampleEncryptionBox", ref java_class_handle);
            }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return typeof(SampleEncryptionBox); }
        }

        static IntPtr id_ctor;
    }
}
