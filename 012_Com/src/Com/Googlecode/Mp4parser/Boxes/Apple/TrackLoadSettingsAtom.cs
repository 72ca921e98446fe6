/*
 * Makes the Java class TrackLoadSettingsAtom, a plain box, usable from managed code: it exposes
 * four int properties (PreloadStartTime, PreloadDuration, PreloadFlags and DefaultHints) and
 * overrides ContentSize. Each accessor calls its Java getter or setter through JNI; for an exact
 * instance it uses a method ID cached in its own static field after the first lookup. Each Java
 * method is paired with a lazily built delegate and an n_ callback, so Java calls can reach a
 * managed override; the callback resolves the Java this pointer to the managed wrapper and invokes
 * the member there. ThresholdClass and ThresholdType choose between virtual calls and direct calls
 * into this class's Java code.
 */
using System;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Boxes.Apple
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='TrackLoadSettingsAtom']"
    [global::Android.Runtime.Register("com/googlecode/mp4parser/boxes/apple/TrackLoadSettingsAtom", DoNotGenerateAcw = true)]
    public partial class TrackLoadSettingsAtom : global::Com.Googlecode.Mp4parser.AbstractBox
    {
        /// <summary>
        /// Cached JNI class reference for TrackLoadSettingsAtom, filled by class_ref. The new
        /// modifier keeps it apart from AbstractBox's own cache.
        /// </summary>
        internal static new IntPtr java_class_handle;
        [Register (".ctor", "()V", "")]
        public TrackLoadSettingsAtom ()
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a Java object is already attached, the constructor stops here, so the wrapper is
            // never bound to a second Java instance.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // A managed subclass must be backed by an instance of its own Java type. The
                // instance is therefore created from the runtime type with the ()V signature, and
                // this class's constructor ID is not used.
                if (GetType () != typeof (TrackLoadSettingsAtom)) {
                    SetHandle (
                        global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                    global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
                    return;
                }

                // The <init>()V method ID is looked up on the first exact construction and kept in
                // id_ctor for later ones.
                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
                // SetHandle runs between the two creation steps, so the wrapper already holds the
                // handle, as owner of the local reference, when FinishCreateInstance completes the
                // object.
                SetHandle (
                    global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
                    JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
            } finally {
            }
        }

        static IntPtr id_ctor;

        /// <summary>
        /// FindClass fills java_class_handle on the first read and returns the cached reference
        /// afterwards.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/googlecode/mp4parser/boxes/apple/TrackLoadSettingsAtom", ref java_class_handle);
            }
        }

        /// <summary>
        /// Connector delegate for getContentSize, created once by GetGetContentSizeHandler and
        /// reused on later requests.
        /// </summary>
        static Delegate cb_getContentSize;
        #pragma warning disable 0169
        static Delegate GetGetContentSizeHandler ()
        {
            if (cb_getContentSize == null)
                cb_getContentSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContentSize);
            return cb_getContentSize;
        }

        /// <summary>
        /// Called from Java for getContentSize. It looks up the managed wrapper for native__this
        /// without taking ownership and returns its ContentSize, so an override in a managed
        /// subclass supplies the value.
        /// </summary>
        static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackLoadSettingsAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackLoadSettingsAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ContentSize;
        }
        #pragma warning restore 0169

		static IntPtr id_getContentSize;
		protected override long ContentSize {
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				if (id_getContentSize == IntPtr.Zero)
					id_getContentSize = JNIEnv.GetMethodID (class_ref, "getContentSize", "()J");
				try {
					// An exact TrackLoadSettingsAtom calls getContentSize virtually through the
					// cached ID. A managed subclass calls this class's Java method non-virtually,
					// looking up its ID anew on each call, so a base call from an override does
					// not recurse into it.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getContentSize);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContentSize", "()J"));
				} finally {
				}
			}
		}

		/// <summary>
		/// DefaultHints, PreloadDuration, PreloadFlags and PreloadStartTime share one layout: a
		/// getter delegate and callback, a setter delegate and callback, two cached method IDs, and
		/// the property itself.
		/// </summary>
		static Delegate cb_getDefaultHints;
        #pragma warning disable 0169
        /// <summary>
        /// Builds the delegate on first request and returns the same instance afterwards. Its name
        /// matches the connector in the getter's Register attribute.
        /// </summary>
        static Delegate GetGetDefaultHintsHandler ()
        {
            if (cb_getDefaultHints == null)
                cb_getDefaultHints = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetDefaultHints);
            return cb_getDefaultHints;
        }

        /// <summary>
        /// Java's getDefaultHints reaches this callback when the object is backed by a managed
        /// type; it returns the value of the managed DefaultHints getter.
        /// </summary>
        static int n_GetDefaultHints (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackLoadSettingsAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackLoadSettingsAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.DefaultHints;
        }
        #pragma warning restore 0169

        static Delegate cb_setDefaultHints_I;
        #pragma warning disable 0169
        static Delegate GetSetDefaultHints_IHandler ()
        {
            if (cb_setDefaultHints_I == null)
                cb_setDefaultHints_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDefaultHints_I);
            return cb_setDefaultHints_I;
        }

        /// <summary>
        /// Java's setDefaultHints is routed here for managed types. The int p0 is stored through
        /// the managed DefaultHints setter, which may be an override.
        /// </summary>
        static void n_SetDefaultHints_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackLoadSettingsAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackLoadSettingsAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.DefaultHints = p0;
        }
        #pragma warning restore 0169

        static IntPtr id_getDefaultHints;
        static IntPtr id_setDefaultHints_I;
        public virtual unsafe int DefaultHints {
            [Register ("getDefaultHints", "()I", "GetGetDefaultHintsHandler")]
            get {
                if (id_getDefaultHints == IntPtr.Zero)
                    id_getDefaultHints = JNIEnv.GetMethodID (class_ref, "getDefaultHints", "()I");
                try {

                    // An exact instance makes a virtual call with the cached ID. Otherwise the
                    // call goes non-virtually to getDefaultHints as declared by this class, and
                    // that ID is fetched on every call.
                    if (((object) this).GetType () == ThresholdType)
                        return JNIEnv.CallIntMethod (Handle, id_getDefaultHints);
                    else
                        return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDefaultHints", "()I"));
                } finally {
                }
            }
        	[Register ("setDefaultHints", "(I)V", "GetSetDefaultHints_IHandler")]
        	set {
        		if (id_setDefaultHints_I == IntPtr.Zero)
        			id_setDefaultHints_I = JNIEnv.GetMethodID (class_ref, "setDefaultHints", "(I)V");
        		try {
        			// The setter tests GetType() directly but follows the same rule. For a managed
        			// subclass, GetType() is the subclass, not ThresholdType, so
        			// TrackLoadSettingsAtom's own Java setDefaultHints receives the value.
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setDefaultHints_I, new JValue (value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDefaultHints", "(I)V"), new JValue (value));
        		} finally {
        		}
        	}
        }
		
        static Delegate cb_getPreloadDuration;
        #pragma warning disable 0169
        static Delegate GetGetPreloadDurationHandler ()
        {
            if (cb_getPreloadDuration == null)
                cb_getPreloadDuration = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPreloadDuration);
            return cb_getPreloadDuration;
        }

        /// <summary>
        /// Callback for getPreloadDuration; it returns whatever the managed PreloadDuration getter
        /// yields, including an override's value.
        /// </summary>
        static int n_GetPreloadDuration (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackLoadSettingsAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackLoadSettingsAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.PreloadDuration;
        }
        #pragma warning restore 0169

        static Delegate cb_setPreloadDuration_I;
        #pragma warning disable 0169
        static Delegate GetSetPreloadDuration_IHandler ()
        {
            if (cb_setPreloadDuration_I == null)
                cb_setPreloadDuration_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetPreloadDuration_I);
            return cb_setPreloadDuration_I;
        }

        /// <summary>
        /// Callback for setPreloadDuration; it forwards p0 to the managed setter.
        /// </summary>
        static void n_SetPreloadDuration_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackLoadSettingsAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackLoadSettingsAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.PreloadDuration = p0;
        }
        #pragma warning restore 0169

        static IntPtr id_getPreloadDuration;
        static IntPtr id_setPreloadDuration_I;
        public virtual unsafe int PreloadDuration {
            [Register ("getPreloadDuration", "()I", "GetGetPreloadDurationHandler")]
            get {
                if (id_getPreloadDuration == IntPtr.Zero)
                    id_getPreloadDuration = JNIEnv.GetMethodID (class_ref, "getPreloadDuration", "()I");
                try {

                    if (((object) this).GetType () == ThresholdType)
                        return JNIEnv.CallIntMethod (Handle, id_getPreloadDuration);
                    else
                        return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPreloadDuration", "()I"));
                } finally {
                }
            }
        	[Register ("setPreloadDuration", "(I)V", "GetSetPreloadDuration_IHandler")]
        	set {
        		if (id_setPreloadDuration_I == IntPtr.Zero)
        			id_setPreloadDuration_I = JNIEnv.GetMethodID (class_ref, "setPreloadDuration", "(I)V");
        		try {
        			// JValue carries the int as the one argument the (I)V signature expects.
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setPreloadDuration_I, new JValue (value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPreloadDuration", "(I)V"), new JValue (value));
        		} finally {
        		}
        	}
        }

        static Delegate cb_getPreloadFlags;
        #pragma warning disable 0169
        static Delegate GetGetPreloadFlagsHandler ()
        {
            if (cb_getPreloadFlags == null)
                cb_getPreloadFlags = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPreloadFlags);
            return cb_getPreloadFlags;
        }

        /// <summary>
        /// Callback for getPreloadFlags; it returns the managed PreloadFlags value to Java.
        /// </summary>
        static int n_GetPreloadFlags (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackLoadSettingsAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackLoadSettingsAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.PreloadFlags;
        }
        #pragma warning restore 0169

        static Delegate cb_setPreloadFlags_I;
        #pragma warning disable 0169
        static Delegate GetSetPreloadFlags_IHandler ()
        {
            if (cb_setPreloadFlags_I == null)
                cb_setPreloadFlags_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetPreloadFlags_I);
            return cb_setPreloadFlags_I;
        }

        /// <summary>
        /// Callback for setPreloadFlags; it stores p0 through the managed PreloadFlags setter.
        /// </summary>
        static void n_SetPreloadFlags_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackLoadSettingsAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackLoadSettingsAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.PreloadFlags = p0;
        }
        #pragma warning restore 0169

        static IntPtr id_getPreloadFlags;
        static IntPtr id_setPreloadFlags_I;
        /// <summary>
        /// PreloadFlags is passed through as a plain int; the managed side neither checks nor masks
        /// any bits.
        /// </summary>
        public virtual unsafe int PreloadFlags {
            [Register ("getPreloadFlags", "()I", "GetGetPreloadFlagsHandler")]
            get {
                if (id_getPreloadFlags == IntPtr.Zero)
                    id_getPreloadFlags = JNIEnv.GetMethodID (class_ref, "getPreloadFlags", "()I");
                try {

                    // Same virtual-or-non-virtual choice as the other getters, keyed on
                    // ThresholdType.
                    if (((object) this).GetType () == ThresholdType)
                        return JNIEnv.CallIntMethod (Handle, id_getPreloadFlags);
                    else
                        return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPreloadFlags", "()I"));
                } finally {
                }
            }
        	[Register ("setPreloadFlags", "(I)V", "GetSetPreloadFlags_IHandler")]
        	set {
        		if (id_setPreloadFlags_I == IntPtr.Zero)
        			id_setPreloadFlags_I = JNIEnv.GetMethodID (class_ref, "setPreloadFlags", "(I)V");
        		try {
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setPreloadFlags_I, new JValue (value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPreloadFlags", "(I)V"), new JValue (value));
        		} finally {
        		}
        	}
        }

        static Delegate cb_getPreloadStartTime;
        #pragma warning disable 0169
        static Delegate GetGetPreloadStartTimeHandler ()
        {
            if (cb_getPreloadStartTime == null)
                cb_getPreloadStartTime = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPreloadStartTime);
            return cb_getPreloadStartTime;
        }

        /// <summary>
        /// Callback for getPreloadStartTime; it returns the managed PreloadStartTime value to Java.
        /// </summary>
        static int n_GetPreloadStartTime (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackLoadSettingsAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackLoadSettingsAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.PreloadStartTime;
        }
        #pragma warning restore 0169

        static Delegate cb_setPreloadStartTime_I;
        #pragma warning disable 0169
        static Delegate GetSetPreloadStartTime_IHandler ()
        {
            if (cb_setPreloadStartTime_I == null)
                cb_setPreloadStartTime_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetPreloadStartTime_I);
            return cb_setPreloadStartTime_I;
        }

        /// <summary>
        /// Callback for setPreloadStartTime; it stores p0 through the managed PreloadStartTime
        /// setter.
        /// </summary>
        static void n_SetPreloadStartTime_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackLoadSettingsAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackLoadSettingsAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.PreloadStartTime = p0;
        }
        #pragma warning restore 0169

        static IntPtr id_getPreloadStartTime;
        static IntPtr id_setPreloadStartTime_I;
        /// <summary>
        /// PreloadStartTime repeats the accessor pattern, with its own cached getter and setter
        /// IDs.
        /// </summary>
        public virtual unsafe int PreloadStartTime {
            [Register ("getPreloadStartTime", "()I", "GetGetPreloadStartTimeHandler")]
            get {
                if (id_getPreloadStartTime == IntPtr.Zero)
                    id_getPreloadStartTime = JNIEnv.GetMethodID (class_ref, "getPreloadStartTime", "()I");
                try {

                    if (((object) this).GetType () == ThresholdType)
                        return JNIEnv.CallIntMethod (Handle, id_getPreloadStartTime);
                    else
                        return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPreloadStartTime", "()I"));
                } finally {
                }
            }
        	[Register ("setPreloadStartTime", "(I)V", "GetSetPreloadStartTime_IHandler")]
        	set {
        		if (id_setPreloadStartTime_I == IntPtr.Zero)
        			id_setPreloadStartTime_I = JNIEnv.GetMethodID (class_ref, "setPreloadStartTime", "(I)V");
        		try {
        			// An exact instance uses the cached setter ID. For a managed subclass, the ID
        			// is resolved from ThresholdClass on every set.
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setPreloadStartTime_I, new JValue (value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPreloadStartTime", "(I)V"), new JValue (value));
        		} finally {
        		}
        	}
        }

        /// <summary>
        /// Delegate for the _parseDetails callback; its connector,
        /// Get_parseDetails_Ljava_nio_ByteBuffer_Handler, builds it on first use.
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
        /// Maps both the Java object and its ByteBuffer argument to managed wrappers without taking
        /// ownership of either reference, then hands the buffer to _parseDetails on the managed
        /// instance.
        /// </summary>
        static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackLoadSettingsAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackLoadSettingsAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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
        /// Counterpart for getContent: the ByteBuffer from Java is wrapped the same way and passed
        /// to GetContent.
        /// </summary>
        static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackLoadSettingsAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackLoadSettingsAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.GetContent (p0);
        }
        #pragma warning restore 0169

        static IntPtr id_getContent_Ljava_nio_ByteBuffer_;

        /// <summary>
        /// Points non-virtual calls from subclasses at this class's Java implementations.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        /// <summary>
        /// Each accessor compares the runtime type with this value to pick its dispatch path.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (TrackLoadSettingsAtom); }
        }

        /// <summary>
        /// Wraps an existing Java reference, with transfer telling the base how to handle ownership
        /// of javaReference; no new Java object is created.
        /// </summary>
        protected TrackLoadSettingsAtom (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
    }
}
