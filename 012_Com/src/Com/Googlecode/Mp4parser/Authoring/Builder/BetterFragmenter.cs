/*
 * Exposes the Java BetterFragmenter class through its one method, SampleNumbers, which takes a
 * track and yields a long array. Calls from managed code go out over JNI, while calls from Java
 * into a managed subclass come back through the registered connector, whose delegate converts the
 * arguments and forwards to the virtual SampleNumbers. The class reference and method ID are each
 * cached in static fields after the first lookup.
 */
using System;
using Android.Runtime;
using Java.Lang;

namespace Com.Googlecode.Mp4parser.Authoring.Builder {
    [global::Android.Runtime.Register("com/googlecode/mp4parser/authoring/builder/BetterFragmenter", DoNotGenerateAcw=true)]
    public partial class BetterFragmenter : global::Java.Lang.Object, global::Com.Googlecode.Mp4parser.Authoring.Builder.IFragmenter {
        protected override global::System.Type ThresholdType {
            get { return typeof (BetterFragmenter); }
        }

        static Delegate cb_sampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_;
        internal static IntPtr java_class_handle;

        internal static IntPtr class_ref {
            get {
                // FindClass stores the class handle in java_class_handle on the first lookup and
                // reuses it on later calls.
                return JNIEnv.FindClass ("com/googlecode/mp4parser/authoring/builder/BetterFragmenter", ref java_class_handle);
            }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        /// <summary>
        /// Used when a Java object already exists and only needs a managed wrapper; no Java
        /// constructor runs.
        /// </summary>
        protected BetterFragmenter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        static IntPtr id_ctor_D;

        static IntPtr id_sampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_;
        [Register ("sampleNumbers", "(Lcom/googlecode/mp4parser/authoring/Track;)[J", "GetSampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_Handler")]
        public virtual unsafe long[] SampleNumbers (global::Com.Googlecode.Mp4parser.Authoring.ITrack p0)
        {
        	if (id_sampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_ == IntPtr.Zero)
        		id_sampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_ = JNIEnv.GetMethodID (class_ref, "sampleNumbers", "(Lcom/googlecode/mp4parser/authoring/Track;)[J");
        	// For an exact BetterFragmenter a virtual call lets Java choose the implementation;
        	// for a managed subclass the Java method is called nonvirtually, so an override that
        	// calls base does not loop back into itself through Java. That branch looks up its
        	// method ID on every call.
        	if (GetType () == ThresholdType)
        		return (long[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_sampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_, new JValue (p0)), JniHandleOwnership.TransferLocalRef, typeof (long));
        	else
        		return (long[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sampleNumbers", "(Lcom/googlecode/mp4parser/authoring/Track;)[J"), new JValue (p0)), JniHandleOwnership.TransferLocalRef, typeof (long));
        }
        private static Delegate GetSampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_Handler ()
        {
            // Built once and kept in a static field, so the same delegate stays reachable while
            // Java may call it.
            if (cb_sampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_ == null)
                cb_sampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_ = JNINativeWrapper.CreateDelegate ((global::System.Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_);
            return cb_sampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_;
        }

        static IntPtr n_SampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // DoNotTransfer because both references belong to the calling Java frame and must not
            // be released here; NewArray then builds a new Java long array from the managed
            // result.
            global::Com.Googlecode.Mp4parser.Authoring.Builder.BetterFragmenter __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.BetterFragmenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Googlecode.Mp4parser.Authoring.ITrack p0 = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_p0, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.NewArray (__this.SampleNumbers (p0));
            return __ret;
        }
    }
}
