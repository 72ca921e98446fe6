/*
 * Binds a Java container box that also carries a version and flags, so managed code can read and
 * write those values and read the box's sample entry. Each accessor resolves a Java method ID
 * once, then calls it virtually on a plain instance or non-virtually through the Java class when
 * the instance is a managed subclass. Java calls on such subclasses come back through the static
 * n_ methods, whose handler getters are named in the Register attributes, and are forwarded to the
 * managed properties.
 */
using System;
using Android.Runtime;
using Com.Coremedia.Iso.Boxes.Sampleentry;
using Com.Googlecode.Mp4parser;

namespace Com.Coremedia.Iso.Boxes
{
    [Register("com/coremedia/iso/boxes/SampleDescriptionBox", DoNotGenerateAcw = true)]
    public class SampleDescriptionBox : global::Com.Googlecode.Mp4parser.AbstractContainerBox, IFullBox
    {
        /// <summary>
        /// Cached Java class reference, filled by FindClass in class_ref.
        /// </summary>
        internal static IntPtr java_class_handle;
        static IntPtr id_ctor;
        static Delegate cb_getFlags;
        static Delegate cb_setFlags_I;
        static IntPtr id_getFlags;
        static IntPtr id_setFlags_I;
        static Delegate cb_getSampleEntry;
        static IntPtr id_getSampleEntry;
        static Delegate cb_getVersion;
        static Delegate cb_setVersion_I;
        static IntPtr id_getVersion;
        static IntPtr id_setVersion_I;
        /// <summary>
        /// Raw delegates over the n_ methods; the cb_ fields hold the JNI-ready wrappers built from
        /// them, one each, on first request.
        /// </summary>
        static Func<IntPtr, IntPtr, int> getFlagsDelegate;
        static Action<IntPtr, IntPtr, int> setFlagsDelegate;
        static Func<IntPtr, IntPtr, IntPtr> getSampleEntryDelegate;
        static Func<IntPtr, IntPtr, int> getVersionDelegate;
        static Action<IntPtr, IntPtr, int> setVersionDelegate;

        /// <summary>
        /// Wraps an existing Java object; transfer decides whether this wrapper takes over the
        /// reference.
        /// </summary>
        protected SampleDescriptionBox(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public SampleDescriptionBox() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Nothing is created when a base constructor has already bound a Java object.
            if (Handle != IntPtr.Zero)
                return;

            // Managed subclass: the object is created from the subclass's Java type so that Java
            // calls reach its overrides.
            if (GetType() != typeof(SampleDescriptionBox))
            {
                SetHandle(JNIEnv.StartCreateInstance(GetType(), "()V", Array.Empty<JValue>()), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, "()V", Array.Empty<JValue>());
                return;
            }

            // Exact type: the ()V constructor ID is looked up once and cached in id_ctor, then
            // creation is started and finished in that order.
            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
            SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor, Array.Empty<JValue>()), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor, Array.Empty<JValue>());
        }

        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/coremedia/iso/boxes/SampleDescriptionBox", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        /// <summary>
        /// Compared with GetType() in every accessor to choose between virtual and non-virtual Java
        /// calls.
        /// </summary>
        protected override Type ThresholdType
        {
            get { return typeof(SampleDescriptionBox); }
        }

        static Delegate GetGetFlagsHandler()
        {
            if (cb_getFlags == null)
            {
                if (getFlagsDelegate == null)
                    getFlagsDelegate = n_GetFlags;
                cb_getFlags = JNINativeWrapper.CreateDelegate(getFlagsDelegate);
            }
            return cb_getFlags;
        }

        /// <summary>
        /// Java's getFlags on a managed subclass is answered from the managed Flags property.
        /// </summary>
        static int n_GetFlags(IntPtr jnienv, IntPtr native__this)
        {
            SampleDescriptionBox __this = Java.Lang.Object.GetObject<SampleDescriptionBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Flags;
        }

        static Delegate GetSetFlags_IHandler()
        {
            if (cb_setFlags_I == null)
            {
                if (setFlagsDelegate == null)
                    setFlagsDelegate = n_SetFlags_I;
                cb_setFlags_I = JNINativeWrapper.CreateDelegate(setFlagsDelegate);
            }
            return cb_setFlags_I;
        }

        static void n_SetFlags_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            SampleDescriptionBox __this = Java.Lang.Object.GetObject<SampleDescriptionBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Flags = p0;
        }

        /// <summary>
        /// Int flags value held by the Java box, passed to and from Java as an int with no checks
        /// in this wrapper.
        /// </summary>
        public virtual int Flags
        {
            [Register("getFlags", "()I", "GetGetFlagsHandler")]
            get
            {
                if (id_getFlags == IntPtr.Zero)
                    id_getFlags = JNIEnv.GetMethodID(class_ref, "getFlags", "()I");
                if (GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(Handle, id_getFlags);
                // Subclass path: calling the Java method non-virtually keeps a managed override
                // from being called again through Java.
                return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getFlags", "()I"));
            }
            [Register("setFlags", "(I)V", "GetSetFlags_IHandler")]
            set
            {
                if (id_setFlags_I == IntPtr.Zero)
                    id_setFlags_I = JNIEnv.GetMethodID(class_ref, "setFlags", "(I)V");
                // The single int argument is packed for the (I)V signature.
                JValue[] args = new JValue[] { new JValue(value) };
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_setFlags_I, args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setFlags", "(I)V"), args);
            }
        }

        static Delegate GetGetSampleEntryHandler()
        {
            if (cb_getSampleEntry == null)
            {
                if (getSampleEntryDelegate == null)
                    getSampleEntryDelegate = n_GetSampleEntry;
                cb_getSampleEntry = JNINativeWrapper.CreateDelegate(getSampleEntryDelegate);
            }
            return cb_getSampleEntry;
        }

        /// <summary>
        /// Returns the managed SampleEntry to Java as a new local reference.
        /// </summary>
        static IntPtr n_GetSampleEntry(IntPtr jnienv, IntPtr native__this)
        {
            SampleDescriptionBox __this = Java.Lang.Object.GetObject<SampleDescriptionBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.SampleEntry);
        }

        /// <summary>
        /// Read-only, because only getSampleEntry is bound; there is no setter.
        /// </summary>
        public virtual AbstractSampleEntry SampleEntry
        {
            [Register("getSampleEntry", "()Lcom/coremedia/iso/boxes/sampleentry/AbstractSampleEntry;", "GetGetSampleEntryHandler")]
            get
            {
                if (id_getSampleEntry == IntPtr.Zero)
                    id_getSampleEntry = JNIEnv.GetMethodID(class_ref, "getSampleEntry", "()Lcom/coremedia/iso/boxes/sampleentry/AbstractSampleEntry;");
                // The returned local reference is handed to the wrapper with TransferLocalRef, so
                // it is not deleted here.
                if (GetType() == ThresholdType)
                    return Java.Lang.Object.GetObject<AbstractSampleEntry>(JNIEnv.CallObjectMethod(Handle, id_getSampleEntry), JniHandleOwnership.TransferLocalRef);
                return Java.Lang.Object.GetObject<AbstractSampleEntry>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getSampleEntry", "()Lcom/coremedia/iso/boxes/sampleentry/AbstractSampleEntry;")), JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate GetGetVersionHandler()
        {
            if (cb_getVersion == null)
            {
                if (getVersionDelegate == null)
                    getVersionDelegate = n_GetVersion;
                cb_getVersion = JNINativeWrapper.CreateDelegate(getVersionDelegate);
            }
            return cb_getVersion;
        }

        static int n_GetVersion(IntPtr jnienv, IntPtr native__this)
        {
            SampleDescriptionBox __this = Java.Lang.Object.GetObject<SampleDescriptionBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Version;
        }

        static Delegate GetSetVersion_IHandler()
        {
            if (cb_setVersion_I == null)
            {
                if (setVersionDelegate == null)
                    setVersionDelegate = n_SetVersion_I;
                cb_setVersion_I = JNINativeWrapper.CreateDelegate(setVersionDelegate);
            }
            return cb_setVersion_I;
        }

        /// <summary>
        /// Java's setVersion on a managed subclass runs the managed Version setter with the int as
        /// given.
        /// </summary>
        static void n_SetVersion_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            SampleDescriptionBox __this = Java.Lang.Object.GetObject<SampleDescriptionBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Version = p0;
        }

        /// <summary>
        /// Int version value of the box, bound to getVersion and setVersion with the same dispatch
        /// as Flags.
        /// </summary>
        public virtual int Version
        {
            [Register("getVersion", "()I", "GetGetVersionHandler")]
            get
            {
                if (id_getVersion == IntPtr.Zero)
                    id_getVersion = JNIEnv.GetMethodID(class_ref, "getVersion", "()I");
                if (GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(Handle, id_getVersion);
                return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getVersion", "()I"));
            }
            [Register("setVersion", "(I)V", "GetSetVersion_IHandler")]
            set
            {
                if (id_setVersion_I == IntPtr.Zero)
                    id_setVersion_I = JNIEnv.GetMethodID(class_ref, "setVersion", "(I)V");
                JValue[] args = new JValue[] { new JValue(value) };
                // Plain instance: virtual call; subclass: non-virtual call through ThresholdClass,
                // with the method ID looked up again on each call.
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_setVersion_I, args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setVersion", "(I)V"), args);
            }
        }
    }
}
