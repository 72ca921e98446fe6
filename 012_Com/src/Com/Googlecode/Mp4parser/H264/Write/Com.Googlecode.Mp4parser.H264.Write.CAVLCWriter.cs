/*
 * Gives managed code access to the Java class com/googlecode/mp4parser/h264/write/CAVLCWriter, a
 * subclass of BitstreamWriter, and lets managed subclasses override its write methods. Every
 * method pairs a public virtual wrapper with a static n_ callback. The wrapper caches its JNI
 * method ID in a static field, turns any string argument into a temporary Java string and calls
 * Java. Java uses the callback to reach a managed override through the handler getter named in the
 * Register attribute. The WriteU and WriteUE overloads are kept apart by JNI signature, and each
 * has its own ID field and delegate.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.H264.Write
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.h264.write']/class[@name='CAVLCWriter']"
    [global::Android.Runtime.RegisterAttribute ("com/googlecode/mp4parser/h264/write/CAVLCWriter", DoNotGenerateAcw=true)]
    public partial class CAVLCWriter : global::Com.Googlecode.Mp4parser.H264.Write.BitstreamWriter {


        /// <summary>
        /// The new modifier hides the base class's static slot, so this class caches the
        /// CAVLCWriter class instead of sharing the BitstreamWriter entry.
        /// </summary>
        internal static new IntPtr java_class_handle;
        internal static new IntPtr class_ref {
            get {
                // The class is looked up on the first read only. Later reads reuse the reference
                // stored in java_class_handle.
                return JNIEnv.FindClass ("com/googlecode/mp4parser/h264/write/CAVLCWriter", ref java_class_handle);
            }
        }

        /// <summary>
        /// Overrides the base threshold so that nonvirtual calls made from this class run
        /// CAVLCWriter's Java methods, not BitstreamWriter's.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        /// <summary>
        /// Subclasses of CAVLCWriter differ from this type, and that difference is what routes
        /// their calls down the nonvirtual branch.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (CAVLCWriter); }
        }

        /// <summary>
        /// Wraps an existing Java writer. The base constructor applies the ownership given in
        /// transfer.
        /// </summary>
        protected CAVLCWriter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        #pragma warning disable 0169
        static IntPtr id_ctor_Ljava_io_OutputStream_;

        static Delegate cb_writeBool_Z_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// The delegate is built once on first request and then returned each time, so all
        /// registrations of writeBool_ share one delegate.
        /// </summary>
        static Delegate GetWriteBool_ZLjava_lang_String_Handler ()
        {
            if (cb_writeBool_Z_Ljava_lang_String_ == null)
                cb_writeBool_Z_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool, IntPtr>) n_WriteBool_ZLjava_lang_String_);
            return cb_writeBool_Z_Ljava_lang_String_;
        }

        static void n_WriteBool_ZLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1)
        {
            global::Com.Googlecode.Mp4parser.H264.Write.CAVLCWriter __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Write.CAVLCWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // GetString copies the Java string into a managed string. DoNotTransfer leaves the
            // native reference with the caller's frame, so it is not freed here.
            string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
            __this.WriteBool (p0, p1);
        }

        static IntPtr id_writeBool_Z_Ljava_lang_String_;
        /// <summary>
        /// The Java method name writeBool_ is used as it stands in both the Register attribute and
        /// the ID lookup below, while the managed method is called WriteBool.
        /// </summary>
        [Register ("writeBool_", "(ZLjava/lang/String;)V", "GetWriteBool_ZLjava_lang_String_Handler")]
        public virtual unsafe void WriteBool (bool p0, string p1)
        {
            if (id_writeBool_Z_Ljava_lang_String_ == IntPtr.Zero)
                id_writeBool_Z_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "writeBool_", "(ZLjava/lang/String;)V");
            // NewString makes a local Java string reference for p1 before dispatch, so both
            // branches pass the same handle.
            IntPtr native_p1 = JNIEnv.NewString (p1);
            try {
                // An exact CAVLCWriter calls virtually. A managed subclass's Java peer would send
                // a virtual call back to the managed override, so the subclass path calls
                // ThresholdClass's implementation nonvirtually and looks its ID up on each call.
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_writeBool_Z_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "writeBool_", "(ZLjava/lang/String;)V"), new JValue (p0), new JValue (native_p1));
            } finally {
                // Runs even when the Java call throws, so the temporary string reference is always
                // freed. Without it, a long loop of writes could fill the local reference table.
                JNIEnv.DeleteLocalRef (native_p1);
            }
        }
#pragma warning restore 0169

        static IntPtr id_writeBool_ZLjava_lang_String_;

        static Delegate cb_writeNBit_JILjava_lang_String_;
#pragma warning disable 0169
        static Delegate GetWriteNBit_JILjava_lang_String_Handler ()
        {
            if (cb_writeNBit_JILjava_lang_String_ == null)
                cb_writeNBit_JILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long, int, IntPtr>) n_WriteNBit_JILjava_lang_String_);
            return cb_writeNBit_JILjava_lang_String_;
        }

        static void n_WriteNBit_JILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, long p0, int p1, IntPtr native_p2)
        {
            global::Com.Googlecode.Mp4parser.H264.Write.CAVLCWriter __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Write.CAVLCWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The string arrives as a raw handle and is copied to a managed string before the
            // override runs. The long and int arguments pass through unchanged.
            string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
            __this.WriteNBit (p0, p1, p2);
        }

        [Register ("writeNBit", "(JILjava/lang/String;)V", "GetWriteNBit_JILjava_lang_String_Handler")]
        public virtual unsafe void WriteNBit (long p0, int p1, string p2)
        {
            // Cached on the first call. The JNI signature (JILjava/lang/String;)V has to match the
            // Java method exactly, or the lookup fails.
            if (id_writeNBit_JILjava_lang_String_ == IntPtr.Zero)
                id_writeNBit_JILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "writeNBit", "(JILjava/lang/String;)V");
            // p0 travels as a Java long and p1 as an int. Only p2 needs a temporary Java
            // reference.
            IntPtr native_p2 = JNIEnv.NewString (p2);
            try {
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_writeNBit_JILjava_lang_String_, new JValue (p0), new JValue (p1), new JValue (native_p2));
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "writeNBit", "(JILjava/lang/String;)V"), new JValue (p0), new JValue (p1), new JValue (native_p2));
            } finally {
                // Frees the p2 string reference whether or not the Java call succeeded.
                JNIEnv.DeleteLocalRef (native_p2);
            }
        }
#pragma warning restore 0169

        static IntPtr id_writeNBit_JILjava_lang_String_;

        static Delegate cb_writeSE_ILjava_lang_String_;
#pragma warning disable 0169
        static Delegate GetWriteSE_ILjava_lang_String_Handler ()
        {
            if (cb_writeSE_ILjava_lang_String_ == null)
                cb_writeSE_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_WriteSE_ILjava_lang_String_);
            return cb_writeSE_ILjava_lang_String_;
        }

        static void n_WriteSE_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
        {
            global::Com.Googlecode.Mp4parser.H264.Write.CAVLCWriter __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Write.CAVLCWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Uses the same conversion as the other string callbacks: a managed copy is made, and
            // the Java reference stays with the caller.
            string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
            __this.WriteSE (p0, p1);
        }

        [Register ("writeSE", "(ILjava/lang/String;)V", "GetWriteSE_ILjava_lang_String_Handler")]
        public virtual unsafe void WriteSE (int p0, string p1)
        {
            // Fetched once into a static field that every CAVLCWriter instance shares.
            if (id_writeSE_ILjava_lang_String_ == IntPtr.Zero)
                id_writeSE_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "writeSE", "(ILjava/lang/String;)V");
            // The int p0 needs no conversion. p1 becomes a temporary Java string, which the
            // finally block releases.
            IntPtr native_p1 = JNIEnv.NewString (p1);
            try {
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_writeSE_ILjava_lang_String_, new JValue (p0), new JValue (native_p1));
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "writeSE", "(ILjava/lang/String;)V"), new JValue (p0), new JValue (native_p1));
            } finally {
                JNIEnv.DeleteLocalRef (native_p1);
            }
        }
#pragma warning restore 0169

        static IntPtr id_writeSE_ILjava_lang_String_;

        static Delegate cb_writeSliceTrailingBits;
#pragma warning disable 0169
        /// <summary>
        /// Follows the same lazy pattern: the delegate is created once and reused.
        /// </summary>
        static Delegate GetWriteSliceTrailingBitsHandler ()
        {
            if (cb_writeSliceTrailingBits == null)
                cb_writeSliceTrailingBits = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_WriteSliceTrailingBits);
            return cb_writeSliceTrailingBits;
        }

        static void n_WriteSliceTrailingBits (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.H264.Write.CAVLCWriter __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Write.CAVLCWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // There are no arguments to convert, so the callback only resolves the managed peer
            // and forwards the call.
            __this.WriteSliceTrailingBits ();
        }
#pragma warning restore 0169

        static IntPtr id_writeSliceTrailingBits;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.write']/class[@name='CAVLCWriter']/method[@name='writeSliceTrailingBits' and count(parameter)=0]"
        [Register ("writeSliceTrailingBits", "()V", "GetWriteSliceTrailingBitsHandler")]
        public virtual void WriteSliceTrailingBits ()
        {
            if (id_writeSliceTrailingBits == IntPtr.Zero)
                id_writeSliceTrailingBits = JNIEnv.GetMethodID (class_ref, "writeSliceTrailingBits", "()V");
            try {
                // With no arguments there is nothing to release, so the finally block is empty and
                // only the virtual or nonvirtual choice matters.
                if (((object) this).GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_writeSliceTrailingBits);
                else
                    JNIEnv.CallNonvirtualVoidMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "writeSliceTrailingBits", "()V"));
            } finally {
            }
        }

        static Delegate cb_writeTrailingBits;
#pragma warning disable 0169
        static Delegate GetWriteTrailingBitsHandler ()
        {
            if (cb_writeTrailingBits == null)
                cb_writeTrailingBits = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_WriteTrailingBits);
            return cb_writeTrailingBits;
        }

        static void n_WriteTrailingBits (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.H264.Write.CAVLCWriter __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Write.CAVLCWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.WriteTrailingBits ();
        }
#pragma warning restore 0169

        static IntPtr id_writeTrailingBits;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.write']/class[@name='CAVLCWriter']/method[@name='writeTrailingBits' and count(parameter)=0]"
        [Register ("writeTrailingBits", "()V", "GetWriteTrailingBitsHandler")]
        public virtual void WriteTrailingBits ()
        {
            if (id_writeTrailingBits == IntPtr.Zero)
                id_writeTrailingBits = JNIEnv.GetMethodID (class_ref, "writeTrailingBits", "()V");
            try {
                // This method has its own method ID and Java name, separate from
                // WriteSliceTrailingBits, though the dispatch is the same.
                if (((object) this).GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_writeTrailingBits);
                else
                    JNIEnv.CallNonvirtualVoidMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "writeTrailingBits", "()V"));
            } finally {
            }
        }

        static Delegate cb_writeU_II;
#pragma warning disable 0169
        static Delegate GetWriteU_IIHandler ()
        {
            if (cb_writeU_II == null)
                cb_writeU_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_WriteU_II);
            return cb_writeU_II;
        }

        static void n_WriteU_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
        {
            global::Com.Googlecode.Mp4parser.H264.Write.CAVLCWriter __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Write.CAVLCWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Both ints are forwarded unchanged to the managed two-argument WriteU.
            __this.WriteU (p0, p1);
        }

        /// <summary>
        /// This overload and the three-argument one share the Java name writeU. Only the JNI
        /// signatures (II)V and (IILjava/lang/String;)V tell them apart.
        /// </summary>
        [Register ("writeU", "(II)V", "GetWriteU_IIHandler")]
        public virtual unsafe void WriteU (int p0, int p1)
        {
            // id_writeU_II holds only the (II)V method. Using the string overload's ID here would
            // call a method that expects a third argument.
            if (id_writeU_II == IntPtr.Zero)
                id_writeU_II = JNIEnv.GetMethodID (class_ref, "writeU", "(II)V");
            try {
                // There is no string argument here, so no local reference is created and nothing
                // is freed afterwards.
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_writeU_II, new JValue (p0), new JValue (p1));
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "writeU", "(II)V"), new JValue (p0), new JValue (p1));
            } finally {
            }
        }
#pragma warning restore 0169

        static IntPtr id_writeU_II;

        static Delegate cb_writeU_IILjava_lang_String_;
#pragma warning disable 0169
        static Delegate GetWriteU_IILjava_lang_String_Handler ()
        {
            if (cb_writeU_IILjava_lang_String_ == null)
                cb_writeU_IILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, IntPtr>) n_WriteU_IILjava_lang_String_);
            return cb_writeU_IILjava_lang_String_;
        }

        static void n_WriteU_IILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2)
        {
            global::Com.Googlecode.Mp4parser.H264.Write.CAVLCWriter __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Write.CAVLCWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
            // Routes to the three-argument managed WriteU. The two-argument callback above reaches
            // the other overload.
            __this.WriteU (p0, p1, p2);
        }

        [Register ("writeU", "(IILjava/lang/String;)V", "GetWriteU_IILjava_lang_String_Handler")]
        public virtual unsafe void WriteU (int p0, int p1, string p2)
        {
            // Cached in id_writeU_IILjava_lang_String_, separate from id_writeU_II, so each
            // overload keeps its own method ID.
            if (id_writeU_IILjava_lang_String_ == IntPtr.Zero)
                id_writeU_IILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "writeU", "(IILjava/lang/String;)V");
            IntPtr native_p2 = JNIEnv.NewString (p2);
            try {
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_writeU_IILjava_lang_String_, new JValue (p0), new JValue (p1), new JValue (native_p2));
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "writeU", "(IILjava/lang/String;)V"), new JValue (p0), new JValue (p1), new JValue (native_p2));
            } finally {
                // Frees the p2 string created above, including when the Java call throws.
                JNIEnv.DeleteLocalRef (native_p2);
            }
        }
#pragma warning restore 0169

        static IntPtr id_writeU_IILjava_lang_String_;

        static Delegate cb_writeUE_I;
#pragma warning disable 0169
        static Delegate GetWriteUE_IHandler ()
        {
            if (cb_writeUE_I == null)
                cb_writeUE_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_WriteUE_I);
            return cb_writeUE_I;
        }

        static void n_WriteUE_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Googlecode.Mp4parser.H264.Write.CAVLCWriter __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Write.CAVLCWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Calls the one-argument managed WriteUE. The string variant has its own callback.
            __this.WriteUE (p0);
        }

        [Register ("writeUE", "(I)V", "GetWriteUE_IHandler")]
        public virtual unsafe void WriteUE (int p0)
        {
            if (id_writeUE_I == IntPtr.Zero)
                id_writeUE_I = JNIEnv.GetMethodID (class_ref, "writeUE", "(I)V");
            try {
                // The single int goes to Java as a JValue. No references are created, so nothing
                // needs releasing.
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_writeUE_I, new JValue (p0));
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "writeUE", "(I)V"), new JValue (p0));
            } finally {
            }
        }
#pragma warning restore 0169

        static IntPtr id_writeUE_I;

        static Delegate cb_writeUE_ILjava_lang_String_;
#pragma warning disable 0169
        static Delegate GetWriteUE_ILjava_lang_String_Handler ()
        {
            if (cb_writeUE_ILjava_lang_String_ == null)
                cb_writeUE_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_WriteUE_ILjava_lang_String_);
            return cb_writeUE_ILjava_lang_String_;
        }

        static void n_WriteUE_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
        {
            global::Com.Googlecode.Mp4parser.H264.Write.CAVLCWriter __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Write.CAVLCWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
            // Forwards to the two-argument WriteUE after copying the string into managed memory.
            __this.WriteUE (p0, p1);
        }

        [Register ("writeUE", "(ILjava/lang/String;)V", "GetWriteUE_ILjava_lang_String_Handler")]
        public virtual unsafe void WriteUE (int p0, string p1)
        {
            if (id_writeUE_ILjava_lang_String_ == IntPtr.Zero)
                id_writeUE_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "writeUE", "(ILjava/lang/String;)V");
            // As in the other string overloads, the Java string exists only for this call and is
            // deleted in the finally block.
            IntPtr native_p1 = JNIEnv.NewString (p1);
            try {
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_writeUE_ILjava_lang_String_, new JValue (p0), new JValue (native_p1));
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "writeUE", "(ILjava/lang/String;)V"), new JValue (p0), new JValue (native_p1));
            } finally {
                JNIEnv.DeleteLocalRef (native_p1);
            }
        }
#pragma warning restore 0169

        static IntPtr id_writeUE_ILjava_lang_String_;
    }
}
