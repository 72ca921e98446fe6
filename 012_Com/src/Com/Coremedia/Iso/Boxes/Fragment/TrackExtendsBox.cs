/*
 * Exposes a Java box class holding a track's defaults (track ID, sample description index,
 * duration, size and flags) to managed code through JNI. Each property accessor resolves its Java
 * method ID once, caches it in a static field, and calls into Java on the object behind Handle.
 * The static n_ methods carry calls the other way: when Java invokes one of these methods on an
 * object with a managed peer, the delegate named in the member's RegisterAttribute routes the call
 * to the managed property or method. Every member depends on class_ref resolving the Java class,
 * and the constructor binds the managed peer before the Java constructor runs.
 */
using System;
using Android.Runtime;
using Java.Lang;
using Java.Nio;

namespace Com.Coremedia.Iso.Boxes.Fragment
{
    /// <summary>
    /// This box contains the default values to be used in compact track runs.
    /// </summary>
    [global :: Android.Runtime.RegisterAttribute ("com/coremedia/iso/boxes/fragment/TrackExtendsBox", DoNotGenerateAcw=true)]
    public partial class TrackExtendsBox : global :: Com.Googlecode.Mp4parser.AbstractFullBox {

        /// <summary>
        /// Zero until class_ref is first read; FindClass then stores the class reference here
        /// through its ref parameter, so later reads reuse it instead of searching again.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Every method ID lookup and every non-virtual call in this type goes through this
        /// reference, so the Java class must be loadable before any member is used.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/coremedia/iso/boxes/fragment/TrackExtendsBox", ref java_class_handle);
            }
        }

        /// <summary>
        /// Marks the Java class at which this binding stops; accessors compare the runtime type
        /// with ThresholdType to choose between a virtual and a non-virtual Java call.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        /// <summary>
        /// Equal to GetType() only for an exact TrackExtendsBox; for any managed subclass it
        /// differs, which moves every accessor below onto its non-virtual call path.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (TrackExtendsBox); }
        }

        /// <summary>
        /// Wraps an existing Java object; transfer says whether this wrapper takes over the passed
        /// JNI reference or leaves it with the caller.
        /// </summary>
        protected TrackExtendsBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// JNI method ID of the Java no-argument constructor, resolved on the first construction of
        /// an exact TrackExtendsBox and reused afterward.
        /// </summary>
        static IntPtr id_ctor;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackExtendsBox']/constructor[@name='TrackExtendsBox' and count(parameter)=0]"
        [global :: Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
        public TrackExtendsBox  ()
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means a Java object is already bound, for example when the runtime
            // builds a managed peer for an object Java created, so no second Java instance may be
            // made.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // A managed subclass needs a Java object of its own registered Java type, not of
                // the bound class, so the instance is created from GetType() with the "()V"
                // signature.
                if (GetType () != typeof (TrackExtendsBox)) {
                    // Creation happens in two steps: StartCreateInstance allocates the object and
                    // SetHandle binds this peer, and only then does FinishCreateInstance run the
                    // Java constructor, so calls Java makes during construction can reach this
                    // object.
                    SetHandle (
                            JNIEnv.StartCreateInstance (GetType (), "()V"),
                            JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance (Handle, "()V");
                    return;
                }

                // Exact type: the constructor ID is looked up against class_ref once and cached in
                // id_ctor for later constructions.
                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
                SetHandle (
                        JNIEnv.StartCreateInstance (class_ref, id_ctor),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
            } finally {
            }
        }

        /// <summary>
        /// Cached so the delegate is created only once, however often the runtime asks for the
        /// getContentSize handler.
        /// </summary>
        static Delegate cb_getContentSize;
#pragma warning disable 0169
        /// <summary>
        /// Named as the handler in the RegisterAttribute on ContentSize; it builds the delegate
        /// around n_GetContentSize with JNINativeWrapper.CreateDelegate on the first call and
        /// returns the cached one afterward.
        /// </summary>
        static Delegate GetGetContentSizeHandler ()
        {
            if (cb_getContentSize == null)
                cb_getContentSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContentSize);
            return cb_getContentSize;
        }

        /// <summary>
        /// Entry point when Java calls getContentSize on an object with a managed peer. The
        /// native__this handle is borrowed from the JNI caller, hence DoNotTransfer, and reading
        /// ContentSize dispatches to a managed override if one exists.
        /// </summary>
        static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackExtendsBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ContentSize;
        }
#pragma warning restore 0169

        static IntPtr id_getContentSize;
        /// <summary>
        /// Returns the long result of the Java getContentSize method.
        /// </summary>
        protected override long ContentSize {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackExtendsBox']/method[@name='getContentSize' and count(parameter)=0]"
            [global :: Android.Runtime.RegisterAttribute ("getContentSize", "()J", "GetGetContentSizeHandler")]
            get {
                // Looked up lazily and kept in a static field, so only the first read from any
                // instance pays for GetMethodID.
                if (id_getContentSize == IntPtr.Zero)
                    id_getContentSize = JNIEnv.GetMethodID (class_ref, "getContentSize", "()J");
                try {

                    // For an exact TrackExtendsBox a virtual call suffices. For a managed subclass
                    // a virtual call could dispatch back into its managed override and recurse, so
                    // the Java implementation is called non-virtually on ThresholdClass; that path
                    // resolves the method ID on each call instead of using the cached one.
                    if (GetType () == ThresholdType)
                        return JNIEnv.CallLongMethod (Handle, id_getContentSize);
                    else
                        return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContentSize", "()J"));
                } finally {
                }
            }
        }

        /// <summary>
        /// Delegate for the getDefaultSampleDescriptionIndex callback, created on first request and
        /// then reused.
        /// </summary>
        static Delegate cb_getDefaultSampleDescriptionIndex;
#pragma warning disable 0169
        static Delegate GetGetDefaultSampleDescriptionIndexHandler ()
        {
            if (cb_getDefaultSampleDescriptionIndex == null)
                cb_getDefaultSampleDescriptionIndex = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetDefaultSampleDescriptionIndex);
            return cb_getDefaultSampleDescriptionIndex;
        }

        /// <summary>
        /// Bridges a Java call to getDefaultSampleDescriptionIndex: it finds the managed peer
        /// without taking over the handle and returns the property value as a long.
        /// </summary>
        static long n_GetDefaultSampleDescriptionIndex (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackExtendsBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.DefaultSampleDescriptionIndex;
        }
#pragma warning restore 0169

        /// <summary>
        /// Delegate for the setDefaultSampleDescriptionIndex callback, built once around
        /// n_SetDefaultSampleDescriptionIndex_J.
        /// </summary>
        static Delegate cb_setDefaultSampleDescriptionIndex_J;
#pragma warning disable 0169
        static Delegate GetSetDefaultSampleDescriptionIndex_JHandler ()
        {
            if (cb_setDefaultSampleDescriptionIndex_J == null)
                cb_setDefaultSampleDescriptionIndex_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetDefaultSampleDescriptionIndex_J);
            return cb_setDefaultSampleDescriptionIndex_J;
        }

        /// <summary>
        /// The long argument from Java arrives as p0 and is assigned to the managed property, so a
        /// managed override of the setter receives it.
        /// </summary>
        static void n_SetDefaultSampleDescriptionIndex_J (IntPtr jnienv, IntPtr native__this, long p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackExtendsBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.DefaultSampleDescriptionIndex = p0;
        }
#pragma warning restore 0169

        static IntPtr id_getDefaultSampleDescriptionIndex;
        static IntPtr id_setDefaultSampleDescriptionIndex_J;
        /// <summary>
        /// The getter and the setter keep separate cached method IDs but make the same choice
        /// between virtual and non-virtual calls.
        /// </summary>
        public virtual unsafe long DefaultSampleDescriptionIndex {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackExtendsBox']/method[@name='getDefaultSampleDescriptionIndex' and count(parameter)=0]"
            [global :: Android.Runtime.RegisterAttribute ("getDefaultSampleDescriptionIndex", "()J", "GetGetDefaultSampleDescriptionIndexHandler")]
            get {
                if (id_getDefaultSampleDescriptionIndex == IntPtr.Zero)
                    id_getDefaultSampleDescriptionIndex = JNIEnv.GetMethodID (class_ref, "getDefaultSampleDescriptionIndex", "()J");
                try {

                    // For example, reading this on new TrackExtendsBox() takes the CallLongMethod
                    // path with the cached ID, while an instance of a managed subclass takes
                    // CallNonvirtualLongMethod so that Java's own getter runs.
                    if (GetType () == ThresholdType)
                        return JNIEnv.CallLongMethod (Handle, id_getDefaultSampleDescriptionIndex);
                    else
                        return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDefaultSampleDescriptionIndex", "()J"));
                } finally {
                }
            }
            // The third argument names the handler method that supplies the delegate for this
            // setter, pairing it with n_SetDefaultSampleDescriptionIndex_J.
            [Register ("setDefaultSampleDescriptionIndex", "(J)V", "GetSetDefaultSampleDescriptionIndex_JHandler")]
            set {
                if (id_setDefaultSampleDescriptionIndex_J == IntPtr.Zero)
                    id_setDefaultSampleDescriptionIndex_J = JNIEnv.GetMethodID (class_ref, "setDefaultSampleDescriptionIndex", "(J)V");
                try {
                    // The value is wrapped in a JValue so it is passed as the single long argument
                    // that the "(J)V" signature expects.
                    if (GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_setDefaultSampleDescriptionIndex_J, new JValue (value));
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDefaultSampleDescriptionIndex", "(J)V"), new JValue (value));
                } finally {
                }
            }
        }

        /// <summary>
        /// Delegate for the getDefaultSampleDuration callback, created on first request.
        /// </summary>
        static Delegate cb_getDefaultSampleDuration;
#pragma warning disable 0169
        static Delegate GetGetDefaultSampleDurationHandler ()
        {
            if (cb_getDefaultSampleDuration == null)
                cb_getDefaultSampleDuration = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetDefaultSampleDuration);
            return cb_getDefaultSampleDuration;
        }

        /// <summary>
        /// Bridges a Java call to getDefaultSampleDuration by reading the managed property on the
        /// peer found for native__this.
        /// </summary>
        static long n_GetDefaultSampleDuration (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackExtendsBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.DefaultSampleDuration;
        }
#pragma warning restore 0169

        static Delegate cb_setDefaultSampleDuration_J;
#pragma warning disable 0169
        static Delegate GetSetDefaultSampleDuration_JHandler ()
        {
            if (cb_setDefaultSampleDuration_J == null)
                cb_setDefaultSampleDuration_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetDefaultSampleDuration_J);
            return cb_setDefaultSampleDuration_J;
        }

        /// <summary>
        /// Bridges a Java call to setDefaultSampleDuration by assigning p0 to the managed property.
        /// </summary>
        static void n_SetDefaultSampleDuration_J (IntPtr jnienv, IntPtr native__this, long p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackExtendsBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.DefaultSampleDuration = p0;
        }
#pragma warning restore 0169

        static IntPtr id_getDefaultSampleDuration;
        static IntPtr id_setDefaultSampleDuration_J;
        /// <summary>
        /// Works like DefaultSampleDescriptionIndex: a long read from and written through the Java
        /// getter and setter, with the same dispatch rule.
        /// </summary>
        public virtual unsafe long DefaultSampleDuration {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackExtendsBox']/method[@name='getDefaultSampleDuration' and count(parameter)=0]"
            [global :: Android.Runtime.RegisterAttribute ("getDefaultSampleDuration", "()J", "GetGetDefaultSampleDurationHandler")]
            get {
                if (id_getDefaultSampleDuration == IntPtr.Zero)
                    id_getDefaultSampleDuration = JNIEnv.GetMethodID (class_ref, "getDefaultSampleDuration", "()J");
                try {

                    // An exact type uses the cached ID; a subclass calls Java's getter
                    // non-virtually so a managed override is not called again.
                    if (GetType () == ThresholdType)
                        return JNIEnv.CallLongMethod (Handle, id_getDefaultSampleDuration);
                    else
                        return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDefaultSampleDuration", "()J"));
                } finally {
                }
            }
            [Register ("setDefaultSampleDuration", "(J)V", "GetSetDefaultSampleDuration_JHandler")]
            set {
                if (id_setDefaultSampleDuration_J == IntPtr.Zero)
                    id_setDefaultSampleDuration_J = JNIEnv.GetMethodID (class_ref, "setDefaultSampleDuration", "(J)V");
                try {
                    // Same branch as the getter: a virtual call with the cached ID, or a
                    // non-virtual call on ThresholdClass for a subclass.
                    if (GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_setDefaultSampleDuration_J, new JValue (value));
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDefaultSampleDuration", "(J)V"), new JValue (value));
                } finally {
                }
            }
        }

        /// <summary>
        /// Delegate for the getDefaultSampleFlags callback, whose signature returns an object
        /// handle rather than a long.
        /// </summary>
        static Delegate cb_getDefaultSampleFlags;
#pragma warning disable 0169
        static Delegate GetGetDefaultSampleFlagsHandler ()
        {
            if (cb_getDefaultSampleFlags == null)
                cb_getDefaultSampleFlags = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDefaultSampleFlags);
            return cb_getDefaultSampleFlags;
        }

        /// <summary>
        /// Java expects a JNI reference, not a managed object, so the SampleFlags result is
        /// returned as a local handle created by ToLocalJniHandle.
        /// </summary>
        static IntPtr n_GetDefaultSampleFlags (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackExtendsBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.DefaultSampleFlags);
        }
#pragma warning restore 0169

        static Delegate cb_setDefaultSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_;
#pragma warning disable 0169
        static Delegate GetSetDefaultSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_Handler ()
        {
            if (cb_setDefaultSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_ == null)
                cb_setDefaultSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDefaultSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_);
            return cb_setDefaultSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_;
        }

        /// <summary>
        /// Both incoming handles are borrowed from the caller, so the box and the SampleFlags
        /// argument are each looked up with DoNotTransfer before the managed setter runs.
        /// </summary>
        static void n_SetDefaultSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackExtendsBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.DefaultSampleFlags = p0;
        }
#pragma warning restore 0169

        static IntPtr id_getDefaultSampleFlags;
        static IntPtr id_setDefaultSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_;
        /// <summary>
        /// Unlike the long properties this one carries a Java object: the getter wraps the returned
        /// reference as a SampleFlags peer, and the setter passes the managed object's handle
        /// through a JValue.
        /// </summary>
        public virtual unsafe global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags DefaultSampleFlags {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackExtendsBox']/method[@name='getDefaultSampleFlags' and count(parameter)=0]"
            [global :: Android.Runtime.RegisterAttribute ("getDefaultSampleFlags", "()Lcom/coremedia/iso/boxes/fragment/SampleFlags;", "GetGetDefaultSampleFlagsHandler")]
            get {
                if (id_getDefaultSampleFlags == IntPtr.Zero)
                    id_getDefaultSampleFlags = JNIEnv.GetMethodID (class_ref, "getDefaultSampleFlags", "()Lcom/coremedia/iso/boxes/fragment/SampleFlags;");
                try {

                    // With TransferLocalRef, GetObject takes ownership of the local reference that
                    // CallObjectMethod returns.
                    if (GetType () == ThresholdType)
                        return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags> (JNIEnv.CallObjectMethod (Handle, id_getDefaultSampleFlags), JniHandleOwnership.TransferLocalRef);
                    else
                        return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDefaultSampleFlags", "()Lcom/coremedia/iso/boxes/fragment/SampleFlags;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            [Register ("setDefaultSampleFlags", "(Lcom/coremedia/iso/boxes/fragment/SampleFlags;)V", "GetSetDefaultSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_Handler")]
            set {
                if (id_setDefaultSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_ == IntPtr.Zero)
                    id_setDefaultSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_ = JNIEnv.GetMethodID (class_ref, "setDefaultSampleFlags", "(Lcom/coremedia/iso/boxes/fragment/SampleFlags;)V");
                try {
                    // The SampleFlags wrapper is converted to its JNI handle by the JValue and
                    // passed as the single object argument.
                    if (GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_setDefaultSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_, new JValue (value));
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDefaultSampleFlags", "(Lcom/coremedia/iso/boxes/fragment/SampleFlags;)V"), new JValue (value));
                } finally {
                }
            }
        }

        /// <summary>
        /// Delegate for the getDefaultSampleFlagsStr callback; this property has no setter and so
        /// no setter delegate.
        /// </summary>
        static Delegate cb_getDefaultSampleFlagsStr;
#pragma warning disable 0169
        static Delegate GetGetDefaultSampleFlagsStrHandler ()
        {
            if (cb_getDefaultSampleFlagsStr == null)
                cb_getDefaultSampleFlagsStr = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDefaultSampleFlagsStr);
            return cb_getDefaultSampleFlagsStr;
        }

        static IntPtr n_GetDefaultSampleFlagsStr (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackExtendsBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // NewString copies the managed string into a new Java string and hands its local
            // reference to the Java caller.
            return JNIEnv.NewString (__this.DefaultSampleFlagsStr);
        }
#pragma warning restore 0169

        static IntPtr id_getDefaultSampleFlagsStr;
        /// <summary>
        /// Read-only: only the Java getter is bound, and its result is converted to a managed
        /// string.
        /// </summary>
        public virtual unsafe string DefaultSampleFlagsStr {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackExtendsBox']/method[@name='getDefaultSampleFlagsStr' and count(parameter)=0]"
            [global :: Android.Runtime.RegisterAttribute ("getDefaultSampleFlagsStr", "()Ljava/lang/String;", "GetGetDefaultSampleFlagsStrHandler")]
            get {
                if (id_getDefaultSampleFlagsStr == IntPtr.Zero)
                    id_getDefaultSampleFlagsStr = JNIEnv.GetMethodID (class_ref, "getDefaultSampleFlagsStr", "()Ljava/lang/String;");
                try {
                    // GetString turns the returned java.lang.String into a managed string and,
                    // with TransferLocalRef, takes ownership of the local reference.
                    if (GetType () == ThresholdType)
                        return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getDefaultSampleFlagsStr), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDefaultSampleFlagsStr", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Delegate for the getDefaultSampleSize callback, created once and reused.
        /// </summary>
        static Delegate cb_getDefaultSampleSize;
#pragma warning disable 0169
        static Delegate GetGetDefaultSampleSizeHandler ()
        {
            if (cb_getDefaultSampleSize == null)
                cb_getDefaultSampleSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetDefaultSampleSize);
            return cb_getDefaultSampleSize;
        }

        static long n_GetDefaultSampleSize (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackExtendsBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.DefaultSampleSize;
        }
#pragma warning restore 0169

        static Delegate cb_setDefaultSampleSize_J;
#pragma warning disable 0169
        static Delegate GetSetDefaultSampleSize_JHandler ()
        {
            if (cb_setDefaultSampleSize_J == null)
                cb_setDefaultSampleSize_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetDefaultSampleSize_J);
            return cb_setDefaultSampleSize_J;
        }

        /// <summary>
        /// Bridges a Java call to setDefaultSampleSize by assigning the incoming long to the
        /// managed property.
        /// </summary>
        static void n_SetDefaultSampleSize_J (IntPtr jnienv, IntPtr native__this, long p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackExtendsBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.DefaultSampleSize = p0;
        }
#pragma warning restore 0169

        static IntPtr id_getDefaultSampleSize;
        static IntPtr id_setDefaultSampleSize_J;
        /// <summary>
        /// Long property following the same cached-ID and threshold dispatch pattern as the other
        /// default values.
        /// </summary>
        public virtual unsafe long DefaultSampleSize {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackExtendsBox']/method[@name='getDefaultSampleSize' and count(parameter)=0]"
            [global :: Android.Runtime.RegisterAttribute ("getDefaultSampleSize", "()J", "GetGetDefaultSampleSizeHandler")]
            get {
                if (id_getDefaultSampleSize == IntPtr.Zero)
                    id_getDefaultSampleSize = JNIEnv.GetMethodID (class_ref, "getDefaultSampleSize", "()J");
                try {

                    if (GetType () == ThresholdType)
                        return JNIEnv.CallLongMethod (Handle, id_getDefaultSampleSize);
                    else
                        return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDefaultSampleSize", "()J"));
                } finally {
                }
            }
            [Register ("setDefaultSampleSize", "(J)V", "GetSetDefaultSampleSize_JHandler")]
            set {
                if (id_setDefaultSampleSize_J == IntPtr.Zero)
                    id_setDefaultSampleSize_J = JNIEnv.GetMethodID (class_ref, "setDefaultSampleSize", "(J)V");
                try {
                    // For a managed subclass the setter is resolved on ThresholdClass and invoked
                    // non-virtually, so Java's own setDefaultSampleSize stores the value.
                    if (GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_setDefaultSampleSize_J, new JValue (value));
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDefaultSampleSize", "(J)V"), new JValue (value));
                } finally {
                }
            }
        }

        /// <summary>
        /// Delegate for the getTrackId callback, created on first request.
        /// </summary>
        static Delegate cb_getTrackId;
#pragma warning disable 0169
        static Delegate GetGetTrackIdHandler ()
        {
            if (cb_getTrackId == null)
                cb_getTrackId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetTrackId);
            return cb_getTrackId;
        }

        /// <summary>
        /// Bridges a Java call to getTrackId by returning the managed TrackId of the peer.
        /// </summary>
        static long n_GetTrackId (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackExtendsBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.TrackId;
        }
#pragma warning restore 0169

        static Delegate cb_setTrackId_J;
#pragma warning disable 0169
        static Delegate GetSetTrackId_JHandler ()
        {
            if (cb_setTrackId_J == null)
                cb_setTrackId_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetTrackId_J);
            return cb_setTrackId_J;
        }

        static void n_SetTrackId_J (IntPtr jnienv, IntPtr native__this, long p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackExtendsBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.TrackId = p0;
        }
#pragma warning restore 0169

        static IntPtr id_getTrackId;
        static IntPtr id_setTrackId_J;
        /// <summary>
        /// Track identifier held as a long, read and written through the Java getTrackId and
        /// setTrackId methods.
        /// </summary>
        public virtual unsafe long TrackId {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackExtendsBox']/method[@name='getTrackId' and count(parameter)=0]"
            [global :: Android.Runtime.RegisterAttribute ("getTrackId", "()J", "GetGetTrackIdHandler")]
            get {
                if (id_getTrackId == IntPtr.Zero)
                    id_getTrackId = JNIEnv.GetMethodID (class_ref, "getTrackId", "()J");
                try {

                    if (GetType () == ThresholdType)
                        return JNIEnv.CallLongMethod (Handle, id_getTrackId);
                    else
                        return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTrackId", "()J"));
                } finally {
                }
            }
            [Register ("setTrackId", "(J)V", "GetSetTrackId_JHandler")]
            set {
                if (id_setTrackId_J == IntPtr.Zero)
                    id_setTrackId_J = JNIEnv.GetMethodID (class_ref, "setTrackId", "(J)V");
                try {
                    // An exact type calls setTrackId virtually with the cached ID; a subclass
                    // resolves and calls it non-virtually on ThresholdClass.
                    if (GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_setTrackId_J, new JValue (value));
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTrackId", "(J)V"), new JValue (value));
                } finally {
                }
            }
        }

        /// <summary>
        /// Delegate for the _parseDetails callback, which takes a ByteBuffer argument.
        /// </summary>
        static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
        static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
        {
            if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
                cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n__parseDetails_Ljava_nio_ByteBuffer_);
            return cb__parseDetails_Ljava_nio_ByteBuffer_;
        }

        /// <summary>
        /// When Java calls _parseDetails, the ByteBuffer handle is wrapped without taking it over
        /// and passed to this instance's managed _parseDetails.
        /// </summary>
        static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackExtendsBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this._parseDetails (p0);
        }
#pragma warning restore 0169

        static IntPtr id__parseDetails_Ljava_nio_ByteBuffer_;

        /// <summary>
        /// Delegate for the getContent callback, created on first request and then reused.
        /// </summary>
        static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
        static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
        {
            if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
                cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetContent_Ljava_nio_ByteBuffer_);
            return cb_getContent_Ljava_nio_ByteBuffer_;
        }

        /// <summary>
        /// When Java calls getContent, the ByteBuffer handle is wrapped with DoNotTransfer because
        /// the caller still owns it, and is passed to the managed GetContent of the peer.
        /// </summary>
        static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackExtendsBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.GetContent (p0);
        }
#pragma warning restore 0169

        static IntPtr id_getContent_Ljava_nio_ByteBuffer_;
    }
}
