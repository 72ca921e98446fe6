/*
 * Binds a Java box class to managed code: four string properties and a protected long content size
 * read and write the Java object through JNI, and static callbacks let Java reach managed
 * overrides of those same members plus two ByteBuffer methods. Each property lazily resolves a JNI
 * method id against class_ref, then calls Java virtually when the object is exactly RatingBox or
 * nonvirtually against ThresholdClass for a managed subclass. Each callback is handed out by the
 * handler method named in a Register attribute, maps Java's `this` handle back to the managed
 * wrapper and forwards to the member. Strings cross as JNI local references converted with
 * NewString and GetString.
 */
using System;
using Android.Runtime;

namespace Com.Coremedia.Iso.Boxes
{
    [global::Android.Runtime.Register ("com/coremedia/iso/boxes/RatingBox", DoNotGenerateAcw=true)]
    public partial class RatingBox : global::Com.Googlecode.Mp4parser.AbstractFullBox
    {
        /// <summary>
        /// Holds the JNI class reference; FindClass fills it on the first class_ref read and
        /// returns it afterwards, and `new` hides the base class field so this binding resolves its
        /// own Java class rather than the parent's.
        /// </summary>
        internal  new static IntPtr java_class_handle;
        /// <summary>
        /// Every method-id lookup and exact-type instance creation below resolves against this
        /// class, so its name must match the Java class in the Register attribute on the type.
        /// </summary>
        internal  new static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/coremedia/iso/boxes/RatingBox", ref java_class_handle);
            }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType drive dispatch in every accessor: if GetType() equals
        /// ThresholdType the Java method is called virtually, otherwise it is called nonvirtually
        /// on ThresholdClass so Java runs this class's own implementation rather than routing back
        /// into a managed override, which would call itself endlessly.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (RatingBox); }
        }

        /// <summary>
        /// Wraps a Java object that already exists; transfer says whether this wrapper takes over
        /// the given reference or only borrows it.
        /// </summary>
        protected RatingBox (global::System.IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
        /// <summary>
        /// Constructor method id for "()V", looked up once and reused by later exact-type
        /// constructions.
        /// </summary>
        static IntPtr id_ctor;
        /// <summary>
        /// Creates a new Java object through its no-argument constructor and binds it to this
        /// wrapper; the base call starts with no handle, so Handle stays zero until one of the two
        /// paths below sets it.
        /// </summary>
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public RatingBox ()
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means a Java instance is already bound to this wrapper, so no
            // second one is created.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // A managed subclass needs a Java object of its own Java type so Java-side calls
                // can reach its overrides; StartCreateInstance finds that type from GetType() and
                // the "()V" signature on every construction.
                if (GetType() != typeof (RatingBox)) {
                    // Allocation and the constructor call are split so the handle is set on this
                    // wrapper before the Java constructor runs; TransferLocalRef makes the wrapper
                    // own the new reference.
                    SetHandle (
                        global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                    global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
                    return;
                }

                // Exact RatingBox: resolve the constructor against class_ref once, then create and
                // initialise the object in the same two steps.
                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
                SetHandle (
                        global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
            } finally {
            }
        }

        /// <summary>
        /// Delegate for Java's getContentSize callback, created on the first handler request and
        /// reused after, so one instance serves every request.
        /// </summary>
        static Delegate cb_getContentSize;
#pragma warning disable 0169
        /// <summary>
        /// Named as the connector in the Register attribute on ContentSize; the runtime asks it for
        /// a native entry point when a managed subclass overrides the property.
        /// </summary>
        static Delegate GetGetContentSizeHandler ()
        {
            if (cb_getContentSize == null)
                cb_getContentSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContentSize);
            return cb_getContentSize;
        }

        /// <summary>
        /// Entry point Java calls with the JNI environment and its own `this`; GetObject finds the
        /// managed wrapper for that handle without taking ownership, and the virtual ContentSize
        /// read lets a managed override supply the long returned to Java.
        /// </summary>
        static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Coremedia.Iso.Boxes.RatingBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.RatingBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return  __this.ContentSize;
        }
#pragma warning restore 0169

        static IntPtr id_getContentSize;
        /// <summary>
        /// Reads Java getContentSize, signature "()J" meaning no arguments and a long result;
        /// id_getContentSize is cached after the first read, while the subclass branch resolves the
        /// id against ThresholdClass on every call.
        /// </summary>
        protected override long ContentSize {
            [global::Android.Runtime.Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
            get {
                if (id_getContentSize == IntPtr.Zero)
                    id_getContentSize = JNIEnv.GetMethodID (class_ref, "getContentSize", "()J");
                try {
                    if (GetType () == ThresholdType)
                        return JNIEnv.CallLongMethod  (Handle, id_getContentSize);
                    else
                        return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContentSize", "()J"));
                } finally {
                }
            }
        }

        static Delegate cb_getLanguage;
#pragma warning disable 0169
        static Delegate GetGetLanguageHandler ()
        {
            if (cb_getLanguage == null)
                cb_getLanguage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLanguage);
            return cb_getLanguage;
        }

        /// <summary>
        /// Returns a new JNI local string made from the managed Language value, read virtually so
        /// an override decides what Java sees.
        /// </summary>
        static IntPtr n_GetLanguage (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Coremedia.Iso.Boxes.RatingBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.RatingBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.Language);
        }
#pragma warning restore 0169

        static Delegate cb_setLanguage_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetLanguage_Ljava_lang_String_Handler ()
        {
            if (cb_setLanguage_Ljava_lang_String_ == null)
                cb_setLanguage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLanguage_Ljava_lang_String_);
            return cb_setLanguage_Ljava_lang_String_;
        }

        /// <summary>
        /// Java's string argument is read with DoNotTransfer because that reference belongs to the
        /// caller's frame and must not be deleted here; the text then goes through the virtual
        /// Language setter, so a managed override receives it.
        /// </summary>
        static void n_SetLanguage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Coremedia.Iso.Boxes.RatingBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.RatingBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Language = p0;
        }
#pragma warning restore 0169

        static IntPtr id_getLanguage;
        static IntPtr id_setLanguage_Ljava_lang_String_;
        /// <summary>
        /// The getter converts the string Java returns with TransferLocalRef, so GetString deletes
        /// that local reference after converting it; the setter instead frees the reference it
        /// creates itself.
        /// </summary>
        public unsafe virtual string Language {
            [global::Android.Runtime.Register ("getLanguage", "()Ljava/lang/String;", "GetGetLanguageHandler")]
            get {
                if (id_getLanguage == IntPtr.Zero)
                    id_getLanguage = JNIEnv.GetMethodID (class_ref, "getLanguage", "()Ljava/lang/String;");
                try {
                    if (GetType () == ThresholdType)
                        return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getLanguage), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLanguage", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        	[Register ("setLanguage", "(Ljava/lang/String;)V", "GetSetLanguage_Ljava_lang_String_Handler")]
        	set {
        		if (id_setLanguage_Ljava_lang_String_ == IntPtr.Zero)
        			id_setLanguage_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setLanguage", "(Ljava/lang/String;)V");
        		// value becomes a local Java string for the call; the finally block deletes it
        		// even when the Java setter throws, otherwise each assignment would leave a local
        		// reference alive until the current JNI frame ends.
        		IntPtr native_value = JNIEnv.NewString (value);
        		try {
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setLanguage_Ljava_lang_String_, new JValue (native_value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLanguage", "(Ljava/lang/String;)V"), new JValue (native_value));
        		} finally {
        			JNIEnv.DeleteLocalRef (native_value);
        		}
        	}
        }

        static Delegate cb_getRatingCriteria;
#pragma warning disable 0169
        /// <summary>
        /// Same lazy delegate pattern for getRatingCriteria; this method's name must match the
        /// handler name in the Register attribute on the RatingCriteria getter, or the runtime
        /// cannot find it.
        /// </summary>
        static Delegate GetGetRatingCriteriaHandler ()
        {
            if (cb_getRatingCriteria == null)
                cb_getRatingCriteria = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRatingCriteria);
            return cb_getRatingCriteria;
        }

        /// <summary>
        /// Hands RatingCriteria back to Java as a new local string, reading the property virtually
        /// so an override's value is the one returned.
        /// </summary>
        static IntPtr n_GetRatingCriteria (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Coremedia.Iso.Boxes.RatingBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.RatingBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.RatingCriteria);
        }
#pragma warning restore 0169

        static Delegate cb_setRatingCriteria_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetRatingCriteria_Ljava_lang_String_Handler ()
        {
            if (cb_setRatingCriteria_Ljava_lang_String_ == null)
                cb_setRatingCriteria_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRatingCriteria_Ljava_lang_String_);
            return cb_setRatingCriteria_Ljava_lang_String_;
        }

        /// <summary>
        /// The argument reference is borrowed, converted without deleting it, then assigned through
        /// the virtual RatingCriteria setter.
        /// </summary>
        static void n_SetRatingCriteria_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Coremedia.Iso.Boxes.RatingBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.RatingBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.RatingCriteria = p0;
        }
#pragma warning restore 0169

        static IntPtr id_getRatingCriteria;
        static IntPtr id_setRatingCriteria_Ljava_lang_String_;
        /// <summary>
        /// Same scheme as Language, bound to getRatingCriteria with "()Ljava/lang/String;" and
        /// setRatingCriteria with "(Ljava/lang/String;)V"; each id is cached on first use of its
        /// accessor.
        /// </summary>
        public unsafe virtual string RatingCriteria {
            [global::Android.Runtime.Register ("getRatingCriteria", "()Ljava/lang/String;", "GetGetRatingCriteriaHandler")]
            get {
                if (id_getRatingCriteria == IntPtr.Zero)
                    id_getRatingCriteria = JNIEnv.GetMethodID (class_ref, "getRatingCriteria", "()Ljava/lang/String;");
                try {
                    if (GetType () == ThresholdType)
                        return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getRatingCriteria), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRatingCriteria", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        	[Register ("setRatingCriteria", "(Ljava/lang/String;)V", "GetSetRatingCriteria_Ljava_lang_String_Handler")]
        	set {
        		if (id_setRatingCriteria_Ljava_lang_String_ == IntPtr.Zero)
        			id_setRatingCriteria_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setRatingCriteria", "(Ljava/lang/String;)V");
        		IntPtr native_value = JNIEnv.NewString (value);
        		try {
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setRatingCriteria_Ljava_lang_String_, new JValue (native_value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRatingCriteria", "(Ljava/lang/String;)V"), new JValue (native_value));
        		} finally {
        			JNIEnv.DeleteLocalRef (native_value);
        		}
        	}
        }

        static Delegate cb_getRatingEntity;
#pragma warning disable 0169
        /// <summary>
        /// Connector for getRatingEntity, named in the Register attribute on the RatingEntity
        /// getter.
        /// </summary>
        static Delegate GetGetRatingEntityHandler ()
        {
            if (cb_getRatingEntity == null)
                cb_getRatingEntity = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRatingEntity);
            return cb_getRatingEntity;
        }

        static IntPtr n_GetRatingEntity (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Coremedia.Iso.Boxes.RatingBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.RatingBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.RatingEntity);
        }
#pragma warning restore 0169

        static Delegate cb_setRatingEntity_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetRatingEntity_Ljava_lang_String_Handler ()
        {
            if (cb_setRatingEntity_Ljava_lang_String_ == null)
                cb_setRatingEntity_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRatingEntity_Ljava_lang_String_);
            return cb_setRatingEntity_Ljava_lang_String_;
        }

        /// <summary>
        /// Java passes the object and a string; both handles are borrowed, and the converted text
        /// is assigned through RatingEntity.
        /// </summary>
        static void n_SetRatingEntity_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Coremedia.Iso.Boxes.RatingBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.RatingBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.RatingEntity = p0;
        }
#pragma warning restore 0169

        static IntPtr id_getRatingEntity;
        static IntPtr id_setRatingEntity_Ljava_lang_String_;
        /// <summary>
        /// Getter and setter check GetType() the same way, so for a subclass both reading and
        /// writing call this class's Java methods nonvirtually.
        /// </summary>
        public unsafe virtual string RatingEntity {
            [global::Android.Runtime.Register ("getRatingEntity", "()Ljava/lang/String;", "GetGetRatingEntityHandler")]
            get {
                if (id_getRatingEntity == IntPtr.Zero)
                    id_getRatingEntity = JNIEnv.GetMethodID (class_ref, "getRatingEntity", "()Ljava/lang/String;");
                try {
                    if (GetType () == ThresholdType)
                        return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getRatingEntity), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRatingEntity", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        	[Register ("setRatingEntity", "(Ljava/lang/String;)V", "GetSetRatingEntity_Ljava_lang_String_Handler")]
        	set {
        		if (id_setRatingEntity_Ljava_lang_String_ == IntPtr.Zero)
        			id_setRatingEntity_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setRatingEntity", "(Ljava/lang/String;)V");
        		// Created before the try so the finally can always delete it, whatever the Java
        		// call does.
        		IntPtr native_value = JNIEnv.NewString (value);
        		try {
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setRatingEntity_Ljava_lang_String_, new JValue (native_value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRatingEntity", "(Ljava/lang/String;)V"), new JValue (native_value));
        		} finally {
        			JNIEnv.DeleteLocalRef (native_value);
        		}
        	}
        }

        static Delegate cb_getRatingInfo;
#pragma warning disable 0169
        static Delegate GetGetRatingInfoHandler ()
        {
            if (cb_getRatingInfo == null)
                cb_getRatingInfo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRatingInfo);
            return cb_getRatingInfo;
        }

        /// <summary>
        /// Getter callback for RatingInfo, returning a new local string from the property exactly
        /// as the other three string callbacks do.
        /// </summary>
        static IntPtr n_GetRatingInfo (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Coremedia.Iso.Boxes.RatingBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.RatingBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.RatingInfo);
        }
#pragma warning restore 0169

        static Delegate cb_setRatingInfo_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetRatingInfo_Ljava_lang_String_Handler ()
        {
            if (cb_setRatingInfo_Ljava_lang_String_ == null)
                cb_setRatingInfo_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRatingInfo_Ljava_lang_String_);
            return cb_setRatingInfo_Ljava_lang_String_;
        }

        static void n_SetRatingInfo_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Coremedia.Iso.Boxes.RatingBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.RatingBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.RatingInfo = p0;
        }
#pragma warning restore 0169

        static IntPtr id_getRatingInfo;
        static IntPtr id_setRatingInfo_Ljava_lang_String_;
        /// <summary>
        /// As with the other strings, the getter owns and frees the local reference Java returns
        /// and the setter owns and frees the one it creates.
        /// </summary>
        public unsafe virtual string RatingInfo {
            [global::Android.Runtime.Register ("getRatingInfo", "()Ljava/lang/String;", "GetGetRatingInfoHandler")]
            get {
                if (id_getRatingInfo == IntPtr.Zero)
                    id_getRatingInfo = JNIEnv.GetMethodID (class_ref, "getRatingInfo", "()Ljava/lang/String;");
                try {
                    if (GetType () == ThresholdType)
                        return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getRatingInfo), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRatingInfo", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        	[Register ("setRatingInfo", "(Ljava/lang/String;)V", "GetSetRatingInfo_Ljava_lang_String_Handler")]
        	set {
        		if (id_setRatingInfo_Ljava_lang_String_ == IntPtr.Zero)
        			id_setRatingInfo_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setRatingInfo", "(Ljava/lang/String;)V");
        		IntPtr native_value = JNIEnv.NewString (value);
        		try {
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setRatingInfo_Ljava_lang_String_, new JValue (native_value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRatingInfo", "(Ljava/lang/String;)V"), new JValue (native_value));
        		} finally {
        			JNIEnv.DeleteLocalRef (native_value);
        		}
        	}
        }

        static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
        static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
        {
            if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
                cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n__parseDetails_Ljava_nio_ByteBuffer_);
            return cb__parseDetails_Ljava_nio_ByteBuffer_;
        }

        /// <summary>
        /// Wraps Java's ByteBuffer handle as a managed Java.Nio.ByteBuffer without taking
        /// ownership, then calls _parseDetails on the wrapper so a managed override receives the
        /// same buffer Java passed in.
        /// </summary>
        static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Coremedia.Iso.Boxes.RatingBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.RatingBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this._parseDetails (p0);
        }
#pragma warning restore 0169

        static IntPtr id__parseDetails_Ljava_nio_ByteBuffer_;

        static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
        static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
        {
            if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
                cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetContent_Ljava_nio_ByteBuffer_);
            return cb_getContent_Ljava_nio_ByteBuffer_;
        }

        /// <summary>
        /// Same bridging for getContent(ByteBuffer): both handles are borrowed for the call and the
        /// buffer is forwarded to GetContent.
        /// </summary>
        static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Coremedia.Iso.Boxes.RatingBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.RatingBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.GetContent (p0);
        }
#pragma warning restore 0169

        static IntPtr id_getContent_Ljava_nio_ByteBuffer_;
    }
}
