/*
 * Binds a Java box class holding an int year to managed code: RecordingYear and a protected long
 * ContentSize read and write the Java object through JNI, and static callbacks let Java reach
 * managed overrides of those members and of two ByteBuffer methods. Accessors cache method ids
 * against class_ref and choose virtual or nonvirtual calls by comparing GetType() with
 * ThresholdType. Ints and longs pass through JNI as plain values, so, unlike string properties, no
 * local references need releasing.
 */
using System;
using Android.Runtime;

namespace Com.Coremedia.Iso.Boxes
{
    [global::Android.Runtime.Register ("com/coremedia/iso/boxes/RecordingYearBox", DoNotGenerateAcw=true)]
    public partial class RecordingYearBox : global::Com.Googlecode.Mp4parser.AbstractFullBox
    {
        /// <summary>
        /// Per-class JNI reference cache hiding the base field, filled by FindClass on the first
        /// class_ref read.
        /// </summary>
        internal  new static IntPtr java_class_handle;
        internal  new static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/coremedia/iso/boxes/RecordingYearBox", ref java_class_handle);
            }
        }

        /// <summary>
        /// Dispatch pair: an exact RecordingYearBox gets virtual Java calls, a managed subclass
        /// gets nonvirtual ones on this class so its override is not re-entered.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (RecordingYearBox); }
        }

        /// <summary>
        /// Wraps an existing Java object, borrowing or owning the reference as transfer says.
        /// </summary>
        protected RecordingYearBox (global::System.IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
        static IntPtr id_ctor;
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public RecordingYearBox ()
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Already bound to a Java instance, so nothing is created.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // Subclass path: the Java object is made from the subclass's own Java type, found
                // from GetType(), with the handle set before FinishCreateInstance runs the "()V"
                // constructor.
                if (GetType() != typeof (RecordingYearBox)) {
                    SetHandle (
                        global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                    global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
                    return;
                }

                // Exact type: the constructor id is resolved once and cached in id_ctor.
                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
                SetHandle (
                        global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
            } finally {
            }
        }

        static Delegate cb_getContentSize;
#pragma warning disable 0169
        static Delegate GetGetContentSizeHandler ()
        {
            if (cb_getContentSize == null)
                cb_getContentSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContentSize);
            return cb_getContentSize;
        }

        /// <summary>
        /// Java's getContentSize callback maps the borrowed `this` handle to the managed wrapper
        /// and returns its ContentSize, so a managed override decides the size.
        /// </summary>
        static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Coremedia.Iso.Boxes.RecordingYearBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.RecordingYearBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return  __this.ContentSize;
        }
#pragma warning restore 0169

        static IntPtr id_getContentSize;
        /// <summary>
        /// Long result over "()J"; the exact-type id is cached, the subclass id is looked up on
        /// each call.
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

        static Delegate cb_getRecordingYear;
#pragma warning disable 0169
        /// <summary>
        /// Handler named in the Register attribute on the RecordingYear getter; it builds the
        /// int-returning callback delegate once.
        /// </summary>
        static Delegate GetGetRecordingYearHandler ()
        {
            if (cb_getRecordingYear == null)
                cb_getRecordingYear = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetRecordingYear);
            return cb_getRecordingYear;
        }

        static int n_GetRecordingYear (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Coremedia.Iso.Boxes.RecordingYearBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.RecordingYearBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return  __this.RecordingYear;
        }
#pragma warning restore 0169

        static Delegate cb_setRecordingYear_I;
#pragma warning disable 0169
        /// <summary>
        /// The setRecordingYear delegate is cached in cb_setRecordingYear_I after the first
        /// request; its Action shape of environment, object and int mirrors the "(I)V" signature.
        /// </summary>
        static Delegate GetSetRecordingYear_IHandler ()
        {
            if (cb_setRecordingYear_I == null)
                cb_setRecordingYear_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetRecordingYear_I);
            return cb_setRecordingYear_I;
        }

        /// <summary>
        /// The int p0 arrives as a plain JNI value, so, unlike string arguments, there is no
        /// reference to convert or release before assigning it through the virtual setter.
        /// </summary>
        static void n_SetRecordingYear_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Coremedia.Iso.Boxes.RecordingYearBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.RecordingYearBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.RecordingYear = p0;
        }
#pragma warning restore 0169

        static IntPtr id_getRecordingYear;
        static IntPtr id_setRecordingYear_I;
        /// <summary>
        /// Getter and setter are bound here. A Java call with a nonvirtual dispatch ignores any
        /// managed override of this property.
        /// </summary>
        public virtual unsafe int RecordingYear {
            [global::Android.Runtime.Register ("getRecordingYear", "()I", "GetGetRecordingYearHandler")]
            get {
                // "()I" is a no-argument method returning int; its id is resolved once and kept in
                // id_getRecordingYear.
                if (id_getRecordingYear == IntPtr.Zero)
                    id_getRecordingYear = JNIEnv.GetMethodID (class_ref, "getRecordingYear", "()I");
                try {
                    if (GetType () == ThresholdType)
                        return JNIEnv.CallIntMethod  (Handle, id_getRecordingYear);
                    else
                        return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRecordingYear", "()I"));
                } finally {
                }
            }
        	[Register ("setRecordingYear", "(I)V", "GetSetRecordingYear_IHandler")]
        	set {
        		// The setter's "(I)V" id is cached separately from the getter's; value goes to
        		// Java wrapped in a JValue, and an int holds no JNI reference, so nothing needs
        		// releasing afterwards.
        		if (id_setRecordingYear_I == IntPtr.Zero)
        			id_setRecordingYear_I = JNIEnv.GetMethodID (class_ref, "setRecordingYear", "(I)V");
        		try {
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setRecordingYear_I, new JValue (value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRecordingYear", "(I)V"), new JValue (value));
        		} finally {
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
        /// Bridges Java's _parseDetails(ByteBuffer) call: the buffer handle is wrapped as a managed
        /// Java.Nio.ByteBuffer without ownership and passed to _parseDetails.
        /// </summary>
        static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Coremedia.Iso.Boxes.RecordingYearBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.RecordingYearBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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
        /// Same bridging for getContent(ByteBuffer), forwarding the borrowed buffer to GetContent
        /// on the managed wrapper.
        /// </summary>
        static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Coremedia.Iso.Boxes.RecordingYearBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.RecordingYearBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.GetContent (p0);
        }
#pragma warning restore 0169

        static IntPtr id_getContent_Ljava_nio_ByteBuffer_;
    }
}
