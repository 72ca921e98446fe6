/*
 * Exposes the Java DefaultFragmenterImpl class through SampleNumbers, which passes a track to Java
 * and returns a long array. Outgoing calls use a cached method ID on the wrapped handle; incoming
 * calls from Java reach a managed override through the connector delegate, which unwraps the
 * arguments and converts the result back into a Java array.
 */
using System;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Authoring.Builder {
    [global::Android.Runtime.Register("com/googlecode/mp4parser/authoring/builder/DefaultFragmenterImpl", DoNotGenerateAcw=true)]
    public partial class DefaultFragmenterImpl : global::Java.Lang.Object, global::Com.Googlecode.Mp4parser.Authoring.Builder.IFragmenter {
        protected override global::System.Type ThresholdType {
            get { return typeof (DefaultFragmenterImpl); }
        }

        static Delegate cb_sampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_;
        internal static IntPtr java_class_handle;

        internal static IntPtr class_ref {
            get {
                // The class handle is cached in java_class_handle, so only the first access
                // searches for the Java class.
                return JNIEnv.FindClass ("com/googlecode/mp4parser/authoring/builder/DefaultFragmenterImpl", ref java_class_handle);
            }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        /// <summary>
        /// Wraps a Java object that already exists; no Java constructor is called.
        /// </summary>
        protected DefaultFragmenterImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        static IntPtr id_ctor_D;

        static IntPtr id_sampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_;
        [Register ("sampleNumbers", "(Lcom/googlecode/mp4parser/authoring/Track;)[J", "GetSampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_Handler")]
        public virtual unsafe long[] SampleNumbers (global::Com.Googlecode.Mp4parser.Authoring.ITrack p0)
        {
        	if (id_sampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_ == IntPtr.Zero)
        		id_sampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_ = JNIEnv.GetMethodID (class_ref, "sampleNumbers", "(Lcom/googlecode/mp4parser/authoring/Track;)[J");
        	// Exact type gets a virtual call; a managed subclass gets a nonvirtual call into this
        	// class's Java method, which keeps a base call from an override from recursing back
        	// through Java. The nonvirtual path does not cache its method ID.
        	if (GetType () == ThresholdType)
        		return (long[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_sampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_, new JValue (p0)), JniHandleOwnership.TransferLocalRef, typeof (long));
        	else
        		return (long[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sampleNumbers", "(Lcom/googlecode/mp4parser/authoring/Track;)[J"), new JValue (p0)), JniHandleOwnership.TransferLocalRef, typeof (long));
        }
        private static Delegate GetSampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_Handler ()
        {
            // Created on the first request and held statically, so every later registration reuses
            // the same delegate and it is not collected.
            if (cb_sampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_ == null)
                cb_sampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_ = JNINativeWrapper.CreateDelegate ((global::System.Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_);
            return cb_sampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_;
        }

        static IntPtr n_SampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // The incoming references stay owned by the Java caller, hence DoNotTransfer; the
            // override's managed long[] is turned into a new Java array for the return value.
            global::Com.Googlecode.Mp4parser.Authoring.Builder.DefaultFragmenterImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.DefaultFragmenterImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Googlecode.Mp4parser.Authoring.ITrack p0 = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_p0, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.NewArray (__this.SampleNumbers (p0));
            return __ret;
        }
    }
}
