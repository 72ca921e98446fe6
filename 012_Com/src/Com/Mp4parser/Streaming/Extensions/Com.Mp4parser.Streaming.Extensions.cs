/*
 * Binds two Java extension classes with the same JNI pattern: a class reference looked up once and
 * cached, and a no-argument constructor. The constructor either builds the Java peer of a managed
 * subclass or calls the Java constructor directly. CencEncryptTrackExtension exposes only that
 * construction. CompositionTimeSampleExtension also exposes a static Java map field, read and
 * written through the class reference without any instance. It also exposes a composition time
 * offset getter that picks virtual or nonvirtual dispatch and that Java can route into a managed
 * override through its registered callback.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using Com.Mp4parser.Streaming.Extensions;

namespace Com.Mp4parser.Streaming.Extensions
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.mp4parser.streaming.extensions']/class[@name='CencEncryptTrackExtension']"
    [global::Android.Runtime.Register("com/mp4parser/streaming/extensions/CencEncryptTrackExtension", DoNotGenerateAcw = true)]
    public class CencEncryptTrackExtension : global::Java.Lang.Object, global::Com.Mp4parser.Streaming.ITrackExtension
    {


        /// <summary>
        /// FindClass fills this on first use. The new modifier keeps this class's cached class
        /// reference separate from the base class's.
        /// </summary>
        internal static new IntPtr java_class_handle;
        internal static new IntPtr class_ref
        {
            get
            {
                return JNIEnv.FindClass("com/mp4parser/streaming/extensions/CencEncryptTrackExtension", ref java_class_handle);
            }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return typeof(CencEncryptTrackExtension); }
        }

        // This constructor needs to be protected for subclasses.
        protected CencEncryptTrackExtension(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {}

        static IntPtr id_ctor;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.mp4parser.streaming.extensions']/class[@name='CencEncryptTrackExtension']/constructor[@name='CencEncryptTrackExtension' and count(parameter)=0]"
        [Register(".ctor", "()V", "")]
        public CencEncryptTrackExtension() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means the Java peer was already created, so the constructor
            // returns without making another Java object.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // A managed subclass gets an instance of its own registered Java peer class. The
                // exact type instead calls the Java "<init>" constructor through the cached
                // id_ctor.
                if (GetType() != typeof(CencEncryptTrackExtension))
                {
                    SetHandle(
                        JNIEnv.StartCreateInstance(GetType(), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance(Handle, "()V");
                    return;
                }
                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
                SetHandle(
                    JNIEnv.StartCreateInstance(class_ref, id_ctor),
                    JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor);
            }
            finally
            {
            }
        }
    }

    // Metadata.xml XPath class reference: path="/api/package[@name='com.mp4parser.streaming.extensions']/class[@name='CompositionTimeSampleExtension']"
    [global::Android.Runtime.Register("com/mp4parser/streaming/extensions/CompositionTimeSampleExtension", DoNotGenerateAcw = true)]
    public class CompositionTimeSampleExtension : global::Java.Lang.Object, global::Com.Mp4parser.Streaming.ISampleExtension
    {


        // Metadata.xml XPath field reference: path="/api/package[@name='com.mp4parser.streaming.extensions']/class[@name='CompositionTimeSampleExtension']/field[@name='pool']"
        [Register("pool")]
        public static global::System.Collections.IDictionary Pool
        {
            // Pool is static, so the field ID comes from GetStaticFieldID and the value is read
            // through class_ref rather than an instance Handle. It works before any object exists.
            // The returned Java Map is wrapped as an IDictionary that owns the local reference.
            get
            {
                if (pool_jfieldId == IntPtr.Zero)
                    pool_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "pool", "Ljava/util/Map;");
                IntPtr __ret = JNIEnv.GetStaticObjectField(class_ref, pool_jfieldId);
                return Android.Runtime.JavaDictionary.FromJniHandle(__ret, JniHandleOwnership.TransferLocalRef);
            }
            // The managed dictionary is converted to a Java map local reference and stored in the
            // static field. The finally block deletes that reference whether or not SetStaticField
            // throws.
            set
            {
                if (pool_jfieldId == IntPtr.Zero)
                    pool_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "pool", "Ljava/util/Map;");
                IntPtr native_value = Android.Runtime.JavaDictionary.ToLocalJniHandle(value);
                try
                {
                    JNIEnv.SetStaticField(class_ref, pool_jfieldId, native_value);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// The static field ID is shared by Pool's getter and setter. Zero means it has not been
        /// looked up yet.
        /// </summary>
        static IntPtr pool_jfieldId;

        internal static new IntPtr java_class_handle;
        internal static new IntPtr class_ref
        {
            get
            {
                return JNIEnv.FindClass("com/mp4parser/streaming/extensions/CompositionTimeSampleExtension", ref java_class_handle);
            }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return typeof(CompositionTimeSampleExtension); }
        }

        // This constructor needs to be protected for subclasses.
        protected CompositionTimeSampleExtension(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {}

        static IntPtr id_ctor;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.mp4parser.streaming.extensions']/class[@name='CompositionTimeSampleExtension']/constructor[@name='CompositionTimeSampleExtension' and count(parameter)=0]"
        [Register(".ctor", "()V", "")]
        public CompositionTimeSampleExtension() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // This mirrors the CencEncryptTrackExtension constructor: return early if the peer
            // exists, otherwise create either the subclass's Java peer or an instance of the Java
            // class itself.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                if (GetType() != typeof(CompositionTimeSampleExtension))
                {
                    SetHandle(
                        JNIEnv.StartCreateInstance(GetType(), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance(Handle, "()V");
                    return;
                }
                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
                SetHandle(
                    JNIEnv.StartCreateInstance(class_ref, id_ctor),
                    JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor);
            }
            finally
            {
            }
        }

        /// <summary>
        /// The callback delegate is cached so it is created once and stays referenced while Java
        /// may call it.
        /// </summary>
        static Delegate cb_getCompositionTimeOffset;
#pragma warning disable 0169
        static Delegate GetGetCompositionTimeOffsetHandler()
        {
            if (cb_getCompositionTimeOffset == null)
                cb_getCompositionTimeOffset = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetCompositionTimeOffset);
            return cb_getCompositionTimeOffset;
        }

        /// <summary>
        /// Java calls this for a managed subclass. It wraps the Java this reference without taking
        /// ownership and returns the override's int directly.
        /// </summary>
        static int n_GetCompositionTimeOffset(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mp4parser.Streaming.Extensions.CompositionTimeSampleExtension __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.Extensions.CompositionTimeSampleExtension>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.CompositionTimeOffset;
        }
#pragma warning restore 0169

        static IntPtr id_getCompositionTimeOffset;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.streaming.extensions']/class[@name='CompositionTimeSampleExtension']/method[@name='getCompositionTimeOffset' and count(parameter)=0]"
        public virtual int CompositionTimeOffset
        {
            [Register("getCompositionTimeOffset", "()I", "GetGetCompositionTimeOffsetHandler")]
            get
            {
                if (id_getCompositionTimeOffset == IntPtr.Zero)
                    id_getCompositionTimeOffset = JNIEnv.GetMethodID(class_ref, "getCompositionTimeOffset", "()I");
                try {

                    // When the exact type is CompositionTimeSampleExtension, this is a virtual int
                    // call. For a managed subclass, it is a nonvirtual call to the Java
                    // implementation, so an override that calls base does not re-enter itself
                    // through n_GetCompositionTimeOffset.
                    if (GetType () == ThresholdType)
                        return JNIEnv.CallIntMethod(Handle, id_getCompositionTimeOffset);
                    else
                        return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getCompositionTimeOffset", "()I"));
                } finally {
                }
            }
        }

        static IntPtr id_create_I;
    }

}
