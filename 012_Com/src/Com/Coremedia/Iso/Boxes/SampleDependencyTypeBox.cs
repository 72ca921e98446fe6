/*
 * Exposes a Java box class to managed code through JNI and lets the Java side call back into
 * managed overrides. Calls from C# look up and cache a Java method ID, then invoke it. On a plain
 * instance the call is virtual; on a managed subclass it is made non-virtually through the Java
 * class. Calls from Java arrive at the static n_ methods, which the runtime reaches through the
 * handler getters named in each Register attribute. Each n_ method maps the raw JNI handles to
 * managed wrappers and forwards to the matching property or method. The nested Entry type wraps
 * the objects held in the Entries list and follows the same pattern for its four int properties.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Coremedia.Iso.Boxes
{
    [Register("com/coremedia/iso/boxes/SampleDependencyTypeBox", DoNotGenerateAcw = true)]
    public partial class SampleDependencyTypeBox : global::Com.Googlecode.Mp4parser.AbstractFullBox
    {
        /// <summary>
        /// Cached JNI reference to the Java class, filled by JNIEnv.FindClass through the ref
        /// argument in class_ref so later accesses can reuse it instead of resolving the class name
        /// again.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Method ID of the Java no-argument constructor; it is looked up on the first construction
        /// of this exact type and reused afterwards.
        /// </summary>
        static IntPtr id_ctor;
        /// <summary>
        /// The cb_ fields hold the JNI-ready wrappers returned by the handler getters; each is
        /// built on first request and the same delegate is returned from then on.
        /// </summary>
        static Delegate cb_getContentSize;
        /// <summary>
        /// The id_ fields cache Java method IDs resolved against class_ref; IntPtr.Zero means the
        /// ID has not been looked up yet.
        /// </summary>
        static IntPtr id_getContentSize;
        static Delegate cb_getEntries;
        static Delegate cb_setEntries_Ljava_util_List_;
        static IntPtr id_getEntries;
        static IntPtr id_setEntries_Ljava_util_List_;
        static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
        static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
        /// <summary>
        /// Raw delegates over the static n_ methods, kept in static fields so they stay reachable
        /// and are not collected while Java may still call through the wrappers built from them.
        /// </summary>
        static Func<IntPtr, IntPtr, long> getContentSizeDelegate;
        static Func<IntPtr, IntPtr, IntPtr> getEntriesDelegate;
        static Action<IntPtr, IntPtr, IntPtr> setEntriesDelegate;
        static Action<IntPtr, IntPtr, IntPtr> parseDetailsDelegate;
        static Action<IntPtr, IntPtr, IntPtr> getContentDelegate;

        /// <summary>
        /// Wraps an existing Java object; transfer tells whether this wrapper takes over the given
        /// JNI reference or leaves it with the caller.
        /// </summary>
        protected SampleDependencyTypeBox(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public SampleDependencyTypeBox() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A base constructor may already have bound a Java object to this wrapper; in that
            // case no second Java object is created.
            if (Handle != IntPtr.Zero)
                return;

            // For a managed subclass the Java object is created from the subclass's own Java type,
            // so Java-side calls to overridden methods reach the managed overrides.
            if (GetType() != typeof(SampleDependencyTypeBox))
            {
                // StartCreateInstance allocates the Java object and the handle takes over that
                // local reference; FinishCreateInstance then runs the ()V constructor on it. The
                // handle is set between the two calls, so they must stay in this order.
                SetHandle(JNIEnv.StartCreateInstance(GetType(), "()V", Array.Empty<JValue>()), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, "()V", Array.Empty<JValue>());
                return;
            }

            // Exact type: the bound Java class's constructor ID is resolved once, cached in
            // id_ctor, and then used for the same start-then-finish creation.
            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
            SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor, Array.Empty<JValue>()), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor, Array.Empty<JValue>());
        }

        /// <summary>
        /// JNI class reference for the bound Java class, resolved by name and cached in
        /// java_class_handle.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/coremedia/iso/boxes/SampleDependencyTypeBox", ref java_class_handle); }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType mark where Java calls stop being virtual; every
        /// accessor compares GetType() with ThresholdType to choose the call style.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(SampleDependencyTypeBox); }
        }

        /// <summary>
        /// Connector named in the Register attribute on ContentSize: it wraps n_GetContentSize with
        /// JNINativeWrapper.CreateDelegate on first use and returns the cached wrapper afterwards.
        /// </summary>
        static Delegate GetGetContentSizeHandler()
        {
            if (cb_getContentSize == null)
            {
                if (getContentSizeDelegate == null)
                    getContentSizeDelegate = n_GetContentSize;
                cb_getContentSize = JNINativeWrapper.CreateDelegate(getContentSizeDelegate);
            }
            return cb_getContentSize;
        }

        /// <summary>
        /// Java calls to getContentSize on an object backed by a managed subclass land here; the
        /// method finds the managed wrapper for the Java this and returns its ContentSize.
        /// </summary>
        static long n_GetContentSize(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because the JNI caller still owns native__this; the lookup must not
            // release that reference.
            SampleDependencyTypeBox __this = Java.Lang.Object.GetObject<SampleDependencyTypeBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ContentSize;
        }

        /// <summary>
        /// Content size reported by the Java getContentSize, returned as a 64-bit long to match the
        /// JNI signature ()J.
        /// </summary>
        protected override long ContentSize
        {
            [Register("getContentSize", "()J", "GetGetContentSizeHandler")]
            get
            {
                if (id_getContentSize == IntPtr.Zero)
                    id_getContentSize = JNIEnv.GetMethodID(class_ref, "getContentSize", "()J");
                // Plain instance of this class: an ordinary virtual call, letting Java dispatch on
                // the object's runtime class.
                if (GetType() == ThresholdType)
                    return JNIEnv.CallLongMethod(Handle, id_getContentSize);
                // A managed subclass may override this property. A virtual Java call would be
                // routed back into that override, so the Java implementation on ThresholdClass is
                // called non-virtually. The method ID is looked up on every such call rather than
                // read from id_getContentSize.
                return JNIEnv.CallNonvirtualLongMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getContentSize", "()J"));
            }
        }

        /// <summary>
        /// Connector for getEntries, built once on first request like the other handler getters.
        /// </summary>
        static Delegate GetGetEntriesHandler()
        {
            if (cb_getEntries == null)
            {
                if (getEntriesDelegate == null)
                    getEntriesDelegate = n_GetEntries;
                cb_getEntries = JNINativeWrapper.CreateDelegate(getEntriesDelegate);
            }
            return cb_getEntries;
        }

        /// <summary>
        /// Answers Java's getEntries by turning the managed list into a new local JNI reference,
        /// which is handed back to the JNI caller.
        /// </summary>
        static IntPtr n_GetEntries(IntPtr jnienv, IntPtr native__this)
        {
            SampleDependencyTypeBox __this = Java.Lang.Object.GetObject<SampleDependencyTypeBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JavaList<Entry>.ToLocalJniHandle(__this.Entries);
        }

        static Delegate GetSetEntries_Ljava_util_List_Handler()
        {
            if (cb_setEntries_Ljava_util_List_ == null)
            {
                if (setEntriesDelegate == null)
                    setEntriesDelegate = n_SetEntries_Ljava_util_List_;
                cb_setEntries_Ljava_util_List_ = JNINativeWrapper.CreateDelegate(setEntriesDelegate);
            }
            return cb_setEntries_Ljava_util_List_;
        }

        /// <summary>
        /// Answers Java's setEntries: the incoming java.util.List is wrapped without taking over
        /// its reference and assigned through the managed Entries setter, so a managed override of
        /// that setter runs.
        /// </summary>
        static void n_SetEntries_Ljava_util_List_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            SampleDependencyTypeBox __this = Java.Lang.Object.GetObject<SampleDependencyTypeBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            IList<Entry> entries = JavaList<Entry>.FromJniHandle(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Entries = entries;
        }

        /// <summary>
        /// List of Entry wrappers held by the Java box, read through getEntries and replaced
        /// through setEntries.
        /// </summary>
        public virtual IList<Entry> Entries
        {
            [Register("getEntries", "()Ljava/util/List;", "GetGetEntriesHandler")]
            get
            {
                if (id_getEntries == IntPtr.Zero)
                    id_getEntries = JNIEnv.GetMethodID(class_ref, "getEntries", "()Ljava/util/List;");
                // In both branches TransferLocalRef hands the local reference returned by the call
                // to the JavaList wrapper, so it is not deleted here.
                if (GetType() == ThresholdType)
                    return JavaList<Entry>.FromJniHandle(JNIEnv.CallObjectMethod(Handle, id_getEntries), JniHandleOwnership.TransferLocalRef);
                return JavaList<Entry>.FromJniHandle(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getEntries", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
            }
            [Register("setEntries", "(Ljava/util/List;)V", "GetSetEntries_Ljava_util_List_Handler")]
            set
            {
                if (id_setEntries_Ljava_util_List_ == IntPtr.Zero)
                    id_setEntries_Ljava_util_List_ = JNIEnv.GetMethodID(class_ref, "setEntries", "(Ljava/util/List;)V");
                // Converts the managed list into a local JNI reference that is needed only for the
                // duration of this call.
                IntPtr native_value = JavaList<Entry>.ToLocalJniHandle(value);
                try
                {
                    JValue[] args = new JValue[] { new JValue(native_value) };
                    // Same virtual versus non-virtual choice as the getter, so a subclass override
                    // of the setter is not re-entered through Java.
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setEntries_Ljava_util_List_, args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setEntries", "(Ljava/util/List;)V"), args);
                }
                finally
                {
                    // Runs even when the Java call throws, so the local reference made above is
                    // always released and does not use up a JNI local reference slot.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Connector for Java's _parseDetails(ByteBuffer), built once and cached like the others.
        /// </summary>
        static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler()
        {
            if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
            {
                if (parseDetailsDelegate == null)
                    parseDetailsDelegate = n__parseDetails_Ljava_nio_ByteBuffer_;
                cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate(parseDetailsDelegate);
            }
            return cb__parseDetails_Ljava_nio_ByteBuffer_;
        }

        /// <summary>
        /// Java's _parseDetails on a managed subclass lands here; both handles are mapped to
        /// wrappers and the managed _parseDetails is called.
        /// </summary>
        static void n__parseDetails_Ljava_nio_ByteBuffer_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            SampleDependencyTypeBox __this = Java.Lang.Object.GetObject<SampleDependencyTypeBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The ByteBuffer is wrapped with DoNotTransfer because the Java caller still owns that
            // reference.
            Java.Nio.ByteBuffer content = Java.Lang.Object.GetObject<Java.Nio.ByteBuffer>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this._parseDetails(content);
        }

        /// <summary>
        /// Connector for Java's getContent(ByteBuffer), built once and cached like the others.
        /// </summary>
        static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler()
        {
            if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
            {
                if (getContentDelegate == null)
                    getContentDelegate = n_GetContent_Ljava_nio_ByteBuffer_;
                cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate(getContentDelegate);
            }
            return cb_getContent_Ljava_nio_ByteBuffer_;
        }

        /// <summary>
        /// Java's getContent on a managed subclass is forwarded here to the managed GetContent,
        /// passing the same buffer wrapped without taking ownership.
        /// </summary>
        static void n_GetContent_Ljava_nio_ByteBuffer_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            SampleDependencyTypeBox __this = Java.Lang.Object.GetObject<SampleDependencyTypeBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Java.Nio.ByteBuffer byteBuffer = Java.Lang.Object.GetObject<Java.Nio.ByteBuffer>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.GetContent(byteBuffer);
        }

        /// <summary>
        /// Managed wrapper for the Java Entry class nested in the box. DoNotGenerateAcw means no
        /// Java wrapper class is generated for it, because the Java class already exists.
        /// </summary>
        [Register("com/coremedia/iso/boxes/SampleDependencyTypeBox$Entry", DoNotGenerateAcw = true)]
        public class Entry : Java.Lang.Object
        {
            /// <summary>
            /// Cached class reference for Entry, kept separate from the outer type's
            /// java_class_handle.
            /// </summary>
            internal static IntPtr java_class_handle;
            static Delegate cb_getIsLeading;
            static Delegate cb_setIsLeading_I;
            static IntPtr id_getIsLeading;
            static IntPtr id_setIsLeading_I;
            static Delegate cb_getSampleDependsOn;
            static Delegate cb_setSampleDependsOn_I;
            static IntPtr id_getSampleDependsOn;
            static IntPtr id_setSampleDependsOn_I;
            static Delegate cb_getSampleHasRedundancy;
            static Delegate cb_setSampleHasRedundancy_I;
            static IntPtr id_getSampleHasRedundancy;
            static IntPtr id_setSampleHasRedundancy_I;
            static Delegate cb_getSampleIsDependentOn;
            static Delegate cb_setSampleIsDependentOn_I;
            static IntPtr id_getSampleIsDependentOn;
            static IntPtr id_setSampleIsDependentOn_I;
            static Func<IntPtr, IntPtr, int> getIsLeadingDelegate;
            static Action<IntPtr, IntPtr, int> setIsLeadingDelegate;
            static Func<IntPtr, IntPtr, int> getSampleDependsOnDelegate;
            static Action<IntPtr, IntPtr, int> setSampleDependsOnDelegate;
            static Func<IntPtr, IntPtr, int> getSampleHasRedundancyDelegate;
            static Action<IntPtr, IntPtr, int> setSampleHasRedundancyDelegate;
            static Func<IntPtr, IntPtr, int> getSampleIsDependentOnDelegate;
            static Action<IntPtr, IntPtr, int> setSampleIsDependentOnDelegate;

            /// <summary>
            /// Entry has no constructor that creates a Java object; an Entry wrapper is only made
            /// around an existing Java reference, such as an element read from Entries.
            /// </summary>
            protected Entry(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            internal static IntPtr class_ref
            {
                get { return JNIEnv.FindClass("com/coremedia/iso/boxes/SampleDependencyTypeBox$Entry", ref java_class_handle); }
            }

            /// <summary>
            /// Same threshold check as the outer class, but against Entry's own Java class.
            /// </summary>
            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            protected override Type ThresholdType
            {
                get { return typeof(Entry); }
            }

            /// <summary>
            /// Each Get...Handler in Entry builds its JNI callback on first request and returns the
            /// same delegate afterwards.
            /// </summary>
            static Delegate GetGetIsLeadingHandler()
            {
                if (cb_getIsLeading == null)
                {
                    if (getIsLeadingDelegate == null)
                        getIsLeadingDelegate = n_GetIsLeading;
                    cb_getIsLeading = JNINativeWrapper.CreateDelegate(getIsLeadingDelegate);
                }
                return cb_getIsLeading;
            }

            /// <summary>
            /// Java calls to getIsLeading on a managed subclass come here and read the managed
            /// IsLeading.
            /// </summary>
            static int n_GetIsLeading(IntPtr jnienv, IntPtr native__this)
            {
                Entry __this = Java.Lang.Object.GetObject<Entry>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.IsLeading;
            }

            static Delegate GetSetIsLeading_IHandler()
            {
                if (cb_setIsLeading_I == null)
                {
                    if (setIsLeadingDelegate == null)
                        setIsLeadingDelegate = n_SetIsLeading_I;
                    cb_setIsLeading_I = JNINativeWrapper.CreateDelegate(setIsLeadingDelegate);
                }
                return cb_setIsLeading_I;
            }

            /// <summary>
            /// The int from Java is passed to the managed setter unchanged; this side does no range
            /// check.
            /// </summary>
            static void n_SetIsLeading_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                Entry __this = Java.Lang.Object.GetObject<Entry>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.IsLeading = p0;
            }

            public virtual int IsLeading
            {
                [Register("getIsLeading", "()I", "GetGetIsLeadingHandler")]
                get
                {
                    if (id_getIsLeading == IntPtr.Zero)
                        id_getIsLeading = JNIEnv.GetMethodID(class_ref, "getIsLeading", "()I");
                    if (GetType() == ThresholdType)
                        return JNIEnv.CallIntMethod(Handle, id_getIsLeading);
                    // Subclass path: a non-virtual call to Entry's Java method, with the method ID
                    // resolved on each call.
                    return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getIsLeading", "()I"));
                }
                [Register("setIsLeading", "(I)V", "GetSetIsLeading_IHandler")]
                set
                {
                    if (id_setIsLeading_I == IntPtr.Zero)
                        id_setIsLeading_I = JNIEnv.GetMethodID(class_ref, "setIsLeading", "(I)V");
                    // The value is packed into a one-element JValue array, matching the single int
                    // parameter of (I)V.
                    JValue[] args = new JValue[] { new JValue(value) };
                    // Plain Entry: virtual call; subclass: non-virtual call, so a managed override
                    // of the setter is not called again through Java.
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setIsLeading_I, args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setIsLeading", "(I)V"), args);
                }
            }

            /// <summary>
            /// Connector for getSampleDependsOn, built lazily like the other handlers.
            /// </summary>
            static Delegate GetGetSampleDependsOnHandler()
            {
                if (cb_getSampleDependsOn == null)
                {
                    if (getSampleDependsOnDelegate == null)
                        getSampleDependsOnDelegate = n_GetSampleDependsOn;
                    cb_getSampleDependsOn = JNINativeWrapper.CreateDelegate(getSampleDependsOnDelegate);
                }
                return cb_getSampleDependsOn;
            }

            static int n_GetSampleDependsOn(IntPtr jnienv, IntPtr native__this)
            {
                Entry __this = Java.Lang.Object.GetObject<Entry>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.SampleDependsOn;
            }

            static Delegate GetSetSampleDependsOn_IHandler()
            {
                if (cb_setSampleDependsOn_I == null)
                {
                    if (setSampleDependsOnDelegate == null)
                        setSampleDependsOnDelegate = n_SetSampleDependsOn_I;
                    cb_setSampleDependsOn_I = JNINativeWrapper.CreateDelegate(setSampleDependsOnDelegate);
                }
                return cb_setSampleDependsOn_I;
            }

            /// <summary>
            /// Java's setSampleDependsOn on a managed subclass lands here and runs the managed
            /// setter with the int as given.
            /// </summary>
            static void n_SetSampleDependsOn_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                Entry __this = Java.Lang.Object.GetObject<Entry>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.SampleDependsOn = p0;
            }

            /// <summary>
            /// Int value read through getSampleDependsOn and written through setSampleDependsOn,
            /// following the same dispatch rules as IsLeading.
            /// </summary>
            public virtual int SampleDependsOn
            {
                [Register("getSampleDependsOn", "()I", "GetGetSampleDependsOnHandler")]
                get
                {
                    if (id_getSampleDependsOn == IntPtr.Zero)
                        id_getSampleDependsOn = JNIEnv.GetMethodID(class_ref, "getSampleDependsOn", "()I");
                    if (GetType() == ThresholdType)
                        return JNIEnv.CallIntMethod(Handle, id_getSampleDependsOn);
                    return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getSampleDependsOn", "()I"));
                }
                [Register("setSampleDependsOn", "(I)V", "GetSetSampleDependsOn_IHandler")]
                set
                {
                    if (id_setSampleDependsOn_I == IntPtr.Zero)
                        id_setSampleDependsOn_I = JNIEnv.GetMethodID(class_ref, "setSampleDependsOn", "(I)V");
                    JValue[] args = new JValue[] { new JValue(value) };
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setSampleDependsOn_I, args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setSampleDependsOn", "(I)V"), args);
                }
            }

            static Delegate GetGetSampleHasRedundancyHandler()
            {
                if (cb_getSampleHasRedundancy == null)
                {
                    if (getSampleHasRedundancyDelegate == null)
                        getSampleHasRedundancyDelegate = n_GetSampleHasRedundancy;
                    cb_getSampleHasRedundancy = JNINativeWrapper.CreateDelegate(getSampleHasRedundancyDelegate);
                }
                return cb_getSampleHasRedundancy;
            }

            /// <summary>
            /// Java's getSampleHasRedundancy on a managed subclass is answered from the managed
            /// property.
            /// </summary>
            static int n_GetSampleHasRedundancy(IntPtr jnienv, IntPtr native__this)
            {
                Entry __this = Java.Lang.Object.GetObject<Entry>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.SampleHasRedundancy;
            }

            static Delegate GetSetSampleHasRedundancy_IHandler()
            {
                if (cb_setSampleHasRedundancy_I == null)
                {
                    if (setSampleHasRedundancyDelegate == null)
                        setSampleHasRedundancyDelegate = n_SetSampleHasRedundancy_I;
                    cb_setSampleHasRedundancy_I = JNINativeWrapper.CreateDelegate(setSampleHasRedundancyDelegate);
                }
                return cb_setSampleHasRedundancy_I;
            }

            static void n_SetSampleHasRedundancy_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                Entry __this = Java.Lang.Object.GetObject<Entry>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.SampleHasRedundancy = p0;
            }

            /// <summary>
            /// Int value bound to getSampleHasRedundancy and setSampleHasRedundancy, using the same
            /// cached method IDs and dispatch scheme.
            /// </summary>
            public virtual int SampleHasRedundancy
            {
                [Register("getSampleHasRedundancy", "()I", "GetGetSampleHasRedundancyHandler")]
                get
                {
                    if (id_getSampleHasRedundancy == IntPtr.Zero)
                        id_getSampleHasRedundancy = JNIEnv.GetMethodID(class_ref, "getSampleHasRedundancy", "()I");
                    if (GetType() == ThresholdType)
                        return JNIEnv.CallIntMethod(Handle, id_getSampleHasRedundancy);
                    return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getSampleHasRedundancy", "()I"));
                }
                [Register("setSampleHasRedundancy", "(I)V", "GetSetSampleHasRedundancy_IHandler")]
                set
                {
                    if (id_setSampleHasRedundancy_I == IntPtr.Zero)
                        id_setSampleHasRedundancy_I = JNIEnv.GetMethodID(class_ref, "setSampleHasRedundancy", "(I)V");
                    JValue[] args = new JValue[] { new JValue(value) };
                    // Virtual call on a plain Entry; on a subclass, a non-virtual call through
                    // ThresholdClass avoids re-entering the managed override.
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setSampleHasRedundancy_I, args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setSampleHasRedundancy", "(I)V"), args);
                }
            }

            static Delegate GetGetSampleIsDependentOnHandler()
            {
                if (cb_getSampleIsDependentOn == null)
                {
                    if (getSampleIsDependentOnDelegate == null)
                        getSampleIsDependentOnDelegate = n_GetSampleIsDependentOn;
                    cb_getSampleIsDependentOn = JNINativeWrapper.CreateDelegate(getSampleIsDependentOnDelegate);
                }
                return cb_getSampleIsDependentOn;
            }

            /// <summary>
            /// Reads the managed SampleIsDependentOn for a Java caller.
            /// </summary>
            static int n_GetSampleIsDependentOn(IntPtr jnienv, IntPtr native__this)
            {
                Entry __this = Java.Lang.Object.GetObject<Entry>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.SampleIsDependentOn;
            }

            static Delegate GetSetSampleIsDependentOn_IHandler()
            {
                if (cb_setSampleIsDependentOn_I == null)
                {
                    if (setSampleIsDependentOnDelegate == null)
                        setSampleIsDependentOnDelegate = n_SetSampleIsDependentOn_I;
                    cb_setSampleIsDependentOn_I = JNINativeWrapper.CreateDelegate(setSampleIsDependentOnDelegate);
                }
                return cb_setSampleIsDependentOn_I;
            }

            static void n_SetSampleIsDependentOn_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                Entry __this = Java.Lang.Object.GetObject<Entry>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.SampleIsDependentOn = p0;
            }

            /// <summary>
            /// The last of Entry's four int values; like the others, both its getter and its setter
            /// are bound to Java.
            /// </summary>
            public virtual int SampleIsDependentOn
            {
                [Register("getSampleIsDependentOn", "()I", "GetGetSampleIsDependentOnHandler")]
                get
                {
                    if (id_getSampleIsDependentOn == IntPtr.Zero)
                        id_getSampleIsDependentOn = JNIEnv.GetMethodID(class_ref, "getSampleIsDependentOn", "()I");
                    if (GetType() == ThresholdType)
                        return JNIEnv.CallIntMethod(Handle, id_getSampleIsDependentOn);
                    return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getSampleIsDependentOn", "()I"));
                }
                [Register("setSampleIsDependentOn", "(I)V", "GetSetSampleIsDependentOn_IHandler")]
                set
                {
                    if (id_setSampleIsDependentOn_I == IntPtr.Zero)
                        id_setSampleIsDependentOn_I = JNIEnv.GetMethodID(class_ref, "setSampleIsDependentOn", "(I)V");
                    JValue[] args = new JValue[] { new JValue(value) };
                    // Same choice as the other setters: a virtual call for a plain Entry, a
                    // non-virtual call through ThresholdClass for a subclass.
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setSampleIsDependentOn_I, args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setSampleIsDependentOn", "(I)V"), args);
                }
            }
        }
    }
}
