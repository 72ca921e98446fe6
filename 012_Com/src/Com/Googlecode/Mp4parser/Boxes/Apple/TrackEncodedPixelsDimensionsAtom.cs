/*
 * Makes the Java class TrackEncodedPixelsDimensionsAtom, a full box, usable from managed code: it
 * exposes Width and Height as doubles and overrides ContentSize. Each property getter or setter
 * calls its Java accessor through JNI; for an exact instance it uses a method ID that is looked up
 * once and kept in a static field. Each Java method also has a static delegate and an n_ callback
 * that let Java reach a managed override: the callback finds the managed wrapper for the Java
 * object and runs the member on it. ThresholdClass and ThresholdType decide whether a call
 * dispatches virtually or goes straight to this class's Java code.
 */
using System;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Boxes.Apple
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='TrackEncodedPixelsDimensionsAtom']"
    [global::Android.Runtime.Register("com/googlecode/mp4parser/boxes/apple/TrackEncodedPixelsDimensionsAtom", DoNotGenerateAcw = true)]
    public partial class TrackEncodedPixelsDimensionsAtom : global::Com.Googlecode.Mp4parser.AbstractFullBox
    {
        /// <summary>
        /// Cache for the JNI class reference. It is hidden with new so it stays separate from the
        /// base class's cache.
        /// </summary>
        internal static new IntPtr java_class_handle;
        [Register (".ctor", "()V", "")]
        public TrackEncodedPixelsDimensionsAtom ()
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns early when a Java object is already attached, so no second Java instance is
            // created for the same wrapper.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // A managed subclass gets an instance of its own Java type, built from its runtime
                // type and the ()V signature. Only an exact instance of this class uses the cached
                // <init> method ID below.
                if (GetType () != typeof (TrackEncodedPixelsDimensionsAtom)) {
                    SetHandle (
                        global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                    global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
                    return;
                }

                // The constructor ID is resolved on first use and reused afterwards; zero means it
                // has not been looked up yet.
                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
                // TransferLocalRef hands the new local reference to this wrapper, which then owns
                // it.
                SetHandle (
                    global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
                    JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
            } finally {
            }
        }

        static IntPtr id_ctor;

        internal static new IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/googlecode/mp4parser/boxes/apple/TrackEncodedPixelsDimensionsAtom", ref java_class_handle);
            }
        }

        /// <summary>
        /// Delegate for the Java getContentSize callback. It is built lazily by
        /// GetGetContentSizeHandler, the connector named in the Register attribute on ContentSize.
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
        /// Entry point when Java calls getContentSize on an object backed by a managed type. It
        /// maps the raw this pointer to its managed wrapper without taking ownership of the
        /// reference, then returns the managed ContentSize.
        /// </summary>
        static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackEncodedPixelsDimensionsAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackEncodedPixelsDimensionsAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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
					// An exact instance dispatches virtually. A managed subclass calls this
					// class's Java getContentSize non-virtually, so a base call from an override
					// runs the Java code instead of landing back in the override. That method ID
					// is looked up on every such call rather than cached.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getContentSize);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContentSize", "()J"));
				} finally {
				}
			}
		}

        static Delegate cb_getHeight;
        #pragma warning disable 0169
        static Delegate GetGetHeightHandler ()
        {
            if (cb_getHeight == null)
                cb_getHeight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetHeight);
            return cb_getHeight;
        }

        static double n_GetHeight (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackEncodedPixelsDimensionsAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackEncodedPixelsDimensionsAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Height;
        }
        #pragma warning restore 0169

        static Delegate cb_setHeight_D;
        #pragma warning disable 0169
        static Delegate GetSetHeight_DHandler ()
        {
            if (cb_setHeight_D == null)
                cb_setHeight_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_SetHeight_D);
            return cb_setHeight_D;
        }

        /// <summary>
        /// Java's setHeight lands here for managed types; the double argument is passed unchanged
        /// to the managed Height setter.
        /// </summary>
        static void n_SetHeight_D (IntPtr jnienv, IntPtr native__this, double p0)
        {
            global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackEncodedPixelsDimensionsAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackEncodedPixelsDimensionsAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Height = p0;
        }
        #pragma warning restore 0169

        static IntPtr id_getHeight;
        static IntPtr id_setHeight_D;
        public virtual unsafe double Height {
            [Register ("getHeight", "()D", "GetGetHeightHandler")]
            get {
                if (id_getHeight == IntPtr.Zero)
                    id_getHeight = JNIEnv.GetMethodID (class_ref, "getHeight", "()D");
                try {

                    // Same dispatch rule as ContentSize. For a managed subclass that overrides
                    // Height, GetType() differs from ThresholdType, so this class's Java getHeight
                    // is called non-virtually.
                    if (((object) this).GetType () == ThresholdType)
                        return JNIEnv.CallDoubleMethod (Handle, id_getHeight);
                    else
                        return JNIEnv.CallNonvirtualDoubleMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHeight", "()D"));
                } finally {
                }
            }
        	[Register ("setHeight", "(D)V", "GetSetHeight_DHandler")]
        	set {
        		if (id_setHeight_D == IntPtr.Zero)
        			id_setHeight_D = JNIEnv.GetMethodID (class_ref, "setHeight", "(D)V");
        		try {
        			// JValue wraps the double as the single JNI argument that the (D)V signature
        			// expects.
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setHeight_D, new JValue (value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setHeight", "(D)V"), new JValue (value));
        		} finally {
        		}
        	}
        }
		
        static Delegate cb_getWidth;
        #pragma warning disable 0169
        static Delegate GetGetWidthHandler ()
        {
            if (cb_getWidth == null)
                cb_getWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetWidth);
            return cb_getWidth;
        }

        static double n_GetWidth (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackEncodedPixelsDimensionsAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackEncodedPixelsDimensionsAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Width;
        }
        #pragma warning restore 0169

        static Delegate cb_setWidth_D;
        #pragma warning disable 0169
        static Delegate GetSetWidth_DHandler ()
        {
            if (cb_setWidth_D == null)
                cb_setWidth_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_SetWidth_D);
            return cb_setWidth_D;
        }

        static void n_SetWidth_D (IntPtr jnienv, IntPtr native__this, double p0)
        {
            global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackEncodedPixelsDimensionsAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackEncodedPixelsDimensionsAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Width = p0;
        }
        #pragma warning restore 0169

        static IntPtr id_getWidth;
        static IntPtr id_setWidth_D;
        /// <summary>
        /// Width mirrors Height, with its own IDs id_getWidth and id_setWidth_D, each filled
        /// separately on first use.
        /// </summary>
        public virtual unsafe double Width {
            [Register ("getWidth", "()D", "GetGetWidthHandler")]
            get {
                if (id_getWidth == IntPtr.Zero)
                    id_getWidth = JNIEnv.GetMethodID (class_ref, "getWidth", "()D");
                try {

                    if (((object) this).GetType () == ThresholdType)
                        return JNIEnv.CallDoubleMethod (Handle, id_getWidth);
                    else
                        return JNIEnv.CallNonvirtualDoubleMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getWidth", "()D"));
                } finally {
                }
            }
        	[Register ("setWidth", "(D)V", "GetSetWidth_DHandler")]
        	set {
        		if (id_setWidth_D == IntPtr.Zero)
        			id_setWidth_D = JNIEnv.GetMethodID (class_ref, "setWidth", "(D)V");
        		try {
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setWidth_D, new JValue (value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setWidth", "(D)V"), new JValue (value));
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
        /// Wraps both the Java object and the ByteBuffer argument without taking ownership of their
        /// references, then forwards the buffer to _parseDetails on the managed instance.
        /// </summary>
        static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackEncodedPixelsDimensionsAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackEncodedPixelsDimensionsAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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
        /// Follows the same pattern as the _parseDetails callback but forwards the ByteBuffer to
        /// GetContent.
        /// </summary>
        static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackEncodedPixelsDimensionsAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackEncodedPixelsDimensionsAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.GetContent (p0);
        }
        #pragma warning restore 0169

        static IntPtr id_getContent_Ljava_nio_ByteBuffer_;

        /// <summary>
        /// Reports this class's Java class, so non-virtual calls from subclasses reach this class's
        /// implementations.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        /// <summary>
        /// Each accessor compares GetType() with this value to choose between virtual and
        /// non-virtual dispatch.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (TrackEncodedPixelsDimensionsAtom); }
        }

        /// <summary>
        /// Wraps an existing Java reference; the transfer value tells the base how to treat
        /// ownership of javaReference.
        /// </summary>
        protected TrackEncodedPixelsDimensionsAtom (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
    }
}
