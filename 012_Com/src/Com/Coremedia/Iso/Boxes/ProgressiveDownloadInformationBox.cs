/*
 * Wraps a Java box that holds a list of Entry objects and exposes that list through Entries, along
 * with the box's content size. Each Entry wraps a nested Java class carrying two long values, read
 * and written as Rate and InitialDelay. Entry keeps its own class reference and method ID cache.
 * It follows the same dispatch rule as the outer box: virtual Java calls for the exact type,
 * nonvirtual calls on ThresholdClass for managed subclasses. Entries converts between
 * java.util.List and IList<Entry> in both directions. The n_ callbacks let Java reach C# overrides
 * of every registered accessor.
 */
using System;
using Android.Runtime;

namespace Com.Coremedia.Iso.Boxes
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='ProgressiveDownloadInformationBox']"
    [global::Android.Runtime.Register("com/coremedia/iso/boxes/ProgressiveDownloadInformationBox", DoNotGenerateAcw=true)]
    public partial class ProgressiveDownloadInformationBox : global::Com.Googlecode.Mp4parser.AbstractFullBox
    {
        // Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='ProgressiveDownloadInformationBox']/class[@name='Entry']"
        [global::Android.Runtime.Register("com/coremedia/iso/boxes/ProgressiveDownloadInformationBox$Entry", DoNotGenerateAcw=true)]
        public partial class Entry : global::Java.Lang.Object
        {
#pragma warning disable 0169
            static IntPtr id_ctor_JJ;
#pragma warning restore 0169

            /// <summary>
            /// Entry caches its own class reference, separate from the outer box, because it wraps
            /// a different Java class.
            /// </summary>
            internal new static IntPtr java_class_handle;
            /// <summary>
            /// The $ is how JNI names a nested class; here it is Entry inside the box class.
            /// </summary>
            internal new static IntPtr class_ref {
                get {
                    return JNIEnv.FindClass ("com/coremedia/iso/boxes/ProgressiveDownloadInformationBox$Entry", ref java_class_handle);
                }
            }

            /// <summary>
            /// Used by Entry's accessors to decide between virtual and nonvirtual Java calls, the
            /// same way the outer box does.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return typeof (Entry); }
            }

            /// <summary>
            /// Wraps an Entry object that Java already created, for example one read out of the
            /// Entries list.
            /// </summary>
            protected Entry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

            /// <summary>
            /// Setter IDs are declared next to the getters; each property's accessors fill them on
            /// first use.
            /// </summary>
            static IntPtr id_getInitialDelay;
            static IntPtr id_setInitialDelay_J;
#pragma warning disable 0169
            /// <summary>
            /// Holds the cached delegate for n_GetInitialDelay, which GetGetInitialDelayHandler
            /// creates on first use.
            /// </summary>
            static Delegate cb_getInitialDelay;
#pragma warning restore 0169

            static Delegate GetGetInitialDelayHandler ()
            {
                if (cb_getInitialDelay == null)
                    cb_getInitialDelay = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetInitialDelay);
                return cb_getInitialDelay;
            }

            /// <summary>
            /// Runs when Java calls getInitialDelay on an Entry with a C# wrapper. It returns the
            /// C# property value, which may come from an override.
            /// </summary>
            static long n_GetInitialDelay (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Coremedia.Iso.Boxes.ProgressiveDownloadInformationBox.Entry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.ProgressiveDownloadInformationBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.InitialDelay;
            }

#pragma warning disable 0169
            static Delegate cb_setInitialDelay_J;
#pragma warning restore 0169

            static Delegate GetSetInitialDelay_JHandler ()
            {
                if (cb_setInitialDelay_J == null)
                    cb_setInitialDelay_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetInitialDelay_J);
                return cb_setInitialDelay_J;
            }

            /// <summary>
            /// The Java long arrives unconverted as p0 and is assigned through the property, so a
            /// C# override of the setter sees it.
            /// </summary>
            static void n_SetInitialDelay_J (IntPtr jnienv, IntPtr native__this, long p0)
            {
                global::Com.Coremedia.Iso.Boxes.ProgressiveDownloadInformationBox.Entry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.ProgressiveDownloadInformationBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.InitialDelay = p0;
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='ProgressiveDownloadInformationBox']/class[@name='Entry']/method[@name='getInitialDelay' and count(parameter)=0]"
            [global::Android.Runtime.Register ("getInitialDelay", "()J", "GetGetInitialDelayHandler")]
            public virtual unsafe long InitialDelay {
                get {
                    if (id_getInitialDelay == IntPtr.Zero)
                        id_getInitialDelay = JNIEnv.GetMethodID (class_ref, "getInitialDelay", "()J");
                    try {

                        // For a managed subclass of Entry, the nonvirtual call runs the Java
                        // getInitialDelay of Entry itself rather than an override that would call
                        // back into C#.
                        if (GetType () == ThresholdType)
                            return JNIEnv.CallLongMethod  (Handle, id_getInitialDelay);
                        else
                            return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getInitialDelay", "()J"));
                    } finally {
                    }
                }
                // The (J)V signature means a Java method that takes one long and returns nothing;
                // it pairs with the ()J getter.
                [Register ("setInitialDelay", "(J)V", "GetSetInitialDelay_JHandler")]
                set {
                    // A long fits directly into JValue. No local reference is created, so unlike
                    // the string setters the finally block has nothing to release.
                    if (id_setInitialDelay_J == IntPtr.Zero)
                        id_setInitialDelay_J = JNIEnv.GetMethodID (class_ref, "setInitialDelay", "(J)V");
                    try {
                        if (GetType () == ThresholdType)
                            JNIEnv.CallVoidMethod (Handle, id_setInitialDelay_J, new JValue (value));
                        else
                            JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setInitialDelay", "(J)V"), new JValue (value));
                    } finally {
                    }
                }
            }

            /// <summary>
            /// Rate follows the same layout as InitialDelay: IDs filled on first use, a cached
            /// delegate, and a callback pair.
            /// </summary>
            static IntPtr id_getRate;
            static IntPtr id_setRate_J;
#pragma warning disable 0169
            static Delegate cb_getRate;
#pragma warning restore 0169

            static Delegate GetGetRateHandler ()
            {
                if (cb_getRate == null)
                    cb_getRate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetRate);
                return cb_getRate;
            }

            /// <summary>
            /// Returns the C# Rate value to Java when Java calls getRate on a wrapped Entry.
            /// </summary>
            static long n_GetRate (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Coremedia.Iso.Boxes.ProgressiveDownloadInformationBox.Entry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.ProgressiveDownloadInformationBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.Rate;
            }

#pragma warning disable 0169
            static Delegate cb_setRate_J;
#pragma warning restore 0169

            static Delegate GetSetRate_JHandler ()
            {
                if (cb_setRate_J == null)
                    cb_setRate_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetRate_J);
                return cb_setRate_J;
            }

            /// <summary>
            /// Assigns the Java long through the C# Rate property.
            /// </summary>
            static void n_SetRate_J (IntPtr jnienv, IntPtr native__this, long p0)
            {
                global::Com.Coremedia.Iso.Boxes.ProgressiveDownloadInformationBox.Entry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.ProgressiveDownloadInformationBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.Rate = p0;
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='ProgressiveDownloadInformationBox']/class[@name='Entry']/method[@name='getRate' and count(parameter)=0]"
            [global::Android.Runtime.Register ("getRate", "()J", "GetGetRateHandler")]
            public virtual unsafe long Rate {
                get {
                    if (id_getRate == IntPtr.Zero)
                        id_getRate = JNIEnv.GetMethodID (class_ref, "getRate", "()J");
                    try {

                        // Uses the virtual call for an exact Entry and the nonvirtual call on
                        // ThresholdClass for a subclass, mirroring InitialDelay.
                        if (GetType () == ThresholdType)
                            return JNIEnv.CallLongMethod  (Handle, id_getRate);
                        else
                            return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRate", "()J"));
                    } finally {
                    }
                }
                [Register ("setRate", "(J)V", "GetSetRate_JHandler")]
                set {
                    if (id_setRate_J == IntPtr.Zero)
                        id_setRate_J = JNIEnv.GetMethodID (class_ref, "setRate", "(J)V");
                    try {
                        // Passes value straight into JValue as a long. The finally block releases
                        // nothing here.
                        if (GetType () == ThresholdType)
                            JNIEnv.CallVoidMethod (Handle, id_setRate_J, new JValue (value));
                        else
                            JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRate", "(J)V"), new JValue (value));
                    } finally {
                    }
                }
            }
        }
        /// <summary>
        /// Holds the outer box's cached class reference, kept separately from
        /// Entry.java_class_handle.
        /// </summary>
        internal static new IntPtr java_class_handle;
        /// <summary>
        /// Resolves the box class once through java_class_handle, and hides the base container's
        /// reference with new.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/coremedia/iso/boxes/ProgressiveDownloadInformationBox", ref java_class_handle);
            }
        }

        /// <summary>
        /// With ThresholdType, this selects the nonvirtual path when a managed subclass of the box
        /// is in use.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (ProgressiveDownloadInformationBox); }
        }

        /// <summary>
        /// Wraps an existing Java box; transfer decides whether the wrapper takes over the
        /// reference.
        /// </summary>
        protected ProgressiveDownloadInformationBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        static IntPtr id_ctor;
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public ProgressiveDownloadInformationBox ()
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Stops early when a Java object is already attached, so construction never creates a
            // second Java object.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // A managed subclass gets a Java instance of its own registered Java type, built
                // through the ()V constructor.
                if (GetType () != typeof (ProgressiveDownloadInformationBox)) {
                    SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance (Handle, "()V");
                    return;
                }
                // The constructor ID is looked up on the first direct construction and reused
                // afterwards.
                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
                SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor),
                    JniHandleOwnership.TransferLocalRef);
                // Runs the ()V constructor on the object whose Handle was just set.
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
            } finally {
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Holds the cached delegate that lets Java reach a C# override of ContentSize.
        /// </summary>
        static Delegate cb_getContentSize;
#pragma warning restore 0169

        static IntPtr id_getContentSize;
        static Delegate GetGetContentSizeHandler ()
        {
            if (cb_getContentSize == null)
                cb_getContentSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContentSize);
            return cb_getContentSize;
        }

        /// <summary>
        /// GetObject maps native__this to its C# wrapper without taking ownership. The returned
        /// long comes from the ContentSize property.
        /// </summary>
        static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Coremedia.Iso.Boxes.ProgressiveDownloadInformationBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.ProgressiveDownloadInformationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ContentSize;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='ProgressiveDownloadInformationBox']/method[@name='getContentSize' and count(parameter)=0]"
        [global::Android.Runtime.Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
        protected override long ContentSize
        {
            get {
                if (id_getContentSize == IntPtr.Zero)
                    id_getContentSize = JNIEnv.GetMethodID (class_ref, "getContentSize", "()J");
                try {

                    // Calls getContentSize virtually for this exact type and nonvirtually on
                    // ThresholdClass for a subclass, to avoid re-entering a C# override.
                    if (GetType () == ThresholdType)
                        return JNIEnv.CallLongMethod  (Handle, id_getContentSize);
                    else
                        return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContentSize", "()J"));
                } finally {
                }
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Holds the cached delegate for n_GetEntries.
        /// </summary>
        static Delegate cb_getEntries;
#pragma warning restore 0169

        static Delegate GetGetEntriesHandler ()
        {
            if (cb_getEntries == null)
                cb_getEntries = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEntries);
            return cb_getEntries;
        }

        /// <summary>
        /// Converts the C# list from the Entries property into a local JNI reference to a
        /// java.util.List and returns it to Java.
        /// </summary>
        static IntPtr n_GetEntries (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Coremedia.Iso.Boxes.ProgressiveDownloadInformationBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.ProgressiveDownloadInformationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.ProgressiveDownloadInformationBox.Entry>.ToLocalJniHandle (__this.Entries);
        }

#pragma warning disable 0169
        static Delegate cb_setEntries_Ljava_util_List_;
#pragma warning restore 0169

        static Delegate GetSetEntries_Ljava_util_List_Handler ()
        {
            if (cb_setEntries_Ljava_util_List_ == null)
                cb_setEntries_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetEntries_Ljava_util_List_);
            return cb_setEntries_Ljava_util_List_;
        }

        static void n_SetEntries_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Coremedia.Iso.Boxes.ProgressiveDownloadInformationBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.ProgressiveDownloadInformationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the incoming java.util.List as an IList<Entry> without taking over Java's
            // reference, then assigns it through the property.
            System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.ProgressiveDownloadInformationBox.Entry> p0 = global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.ProgressiveDownloadInformationBox.Entry>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Entries = p0;
        }

        static IntPtr id_getEntries;
        static IntPtr id_setEntries_Ljava_util_List_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='ProgressiveDownloadInformationBox']/method[@name='getEntries' and count(parameter)=0]"
        [global::Android.Runtime.Register ("getEntries", "()Ljava/util/List;", "GetGetEntriesHandler")]
        public virtual unsafe System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.ProgressiveDownloadInformationBox.Entry> Entries {
            get {
                if (id_getEntries == IntPtr.Zero)
                    id_getEntries = JNIEnv.GetMethodID (class_ref, "getEntries", "()Ljava/util/List;");
                try {

                    // The Java list comes back as a local reference. FromJniHandle with
                    // TransferLocalRef builds the IList<Entry> and takes that reference over.
                    if (GetType () == ThresholdType)
                        return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.ProgressiveDownloadInformationBox.Entry>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getEntries), JniHandleOwnership.TransferLocalRef);
                    else
                        return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.ProgressiveDownloadInformationBox.Entry>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEntries", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            // This Register attribute on the setter maps Java's setEntries to the same Entries
            // property as getEntries.
            [Register ("setEntries", "(Ljava/util/List;)V", "GetSetEntries_Ljava_util_List_Handler")]
            set {
                if (id_setEntries_Ljava_util_List_ == IntPtr.Zero)
                    id_setEntries_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setEntries", "(Ljava/util/List;)V");
                // Converts value into a java.util.List local reference so it can be passed through
                // JValue.
                IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.ProgressiveDownloadInformationBox.Entry>.ToLocalJniHandle (value);
                try {
                    if (GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_setEntries_Ljava_util_List_, new JValue (native_value));
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEntries", "(Ljava/util/List;)V"), new JValue (native_value));
                } finally {
                    // Runs after either call path, even on an exception, so the list reference
                    // created for value is released.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

#pragma warning disable 0169
        static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
#pragma warning restore 0169

        /// <summary>
        /// Creates the delegate for Java's _parseDetails call on first request and reuses it after
        /// that.
        /// </summary>
        static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
        {
            if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
                cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n__parseDetails_Ljava_nio_ByteBuffer_);
            return cb__parseDetails_Ljava_nio_ByteBuffer_;
        }

        static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Coremedia.Iso.Boxes.ProgressiveDownloadInformationBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.ProgressiveDownloadInformationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
            // Forwards Java's _parseDetails call to the C# member. The ByteBuffer is wrapped
            // without taking over Java's reference.
            __this._parseDetails (p0);
        }

#pragma warning disable 0169
        static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
#pragma warning restore 0169

        /// <summary>
        /// Creates and caches the delegate through which Java's getContent reaches C#.
        /// </summary>
        static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
        {
            if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
                cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetContent_Ljava_nio_ByteBuffer_);
            return cb_getContent_Ljava_nio_ByteBuffer_;
        }

        static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Coremedia.Iso.Boxes.ProgressiveDownloadInformationBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.ProgressiveDownloadInformationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
            // Passes the wrapped buffer to the C# GetContent member.
            __this.GetContent (p0);
        }

        /// <summary>
        /// These static slots hold the method IDs for _parseDetails and getContent on the outer
        /// box.
        /// </summary>
        static IntPtr id__parseDetails_Ljava_nio_ByteBuffer_;
        static IntPtr id_getContent_Ljava_nio_ByteBuffer_;
    }
}
