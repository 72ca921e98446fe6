/*
 * Binds the nested Java BrandEntry type into C# so a Java instance of it can be held as a
 * Java.Lang.Object. The Java class reference is looked up once and cached, and ThresholdClass and
 * ThresholdType report this type to the binding runtime.
 */
using Android.Runtime;
using System;

namespace Com.Googlecode.Mp4parser.Boxes.Dece
{
    public partial class ContentInformationBox
    {
        [Register("com/googlecode/mp4parser/boxes/dece/ContentInformationBox$BrandEntry", DoNotGenerateAcw = true)]
        public class BrandEntry : Java.Lang.Object
        {
            protected BrandEntry(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            internal static IntPtr java_class_handle;
            internal static IntPtr class_ref
            {
                get
                {
                    // FindClass fills java_class_handle on the first read and returns the cached
                    // handle on every later read.
                    return JNIEnv.FindClass("com/googlecode/mp4parser/boxes/dece/ContentInformationBox$BrandEntry", ref java_class_handle);
                }
            }

            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType
            {
                get { return typeof(BrandEntry); }
            }

            static IntPtr id_ctor_Ljava_lang_String_Ljava_lang_String_;
        }
    }
}
