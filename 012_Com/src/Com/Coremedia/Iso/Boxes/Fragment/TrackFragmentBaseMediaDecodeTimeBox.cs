/*
 * Wraps a Java box object that holds a 64-bit base media decode time. It exposes that value's
 * getter and setter, and the box's content size, as .NET properties that forward through JNI. Each
 * forwarding member looks up its Java method ID once into a static field via class_ref. It then
 * chooses a virtual or non-virtual Java call depending on whether the runtime type is this class
 * or a managed subclass. The static n_ methods work the other way: when Java calls an overridable
 * method, they recover the managed peer and dispatch to its member, each Get...Handler caching the
 * delegate for that callback.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Runtime.CompilerServices;

namespace Com.Coremedia.Iso.Boxes.Fragment
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentBaseMediaDecodeTimeBox']"
    [global::Android.Runtime.RegisterAttribute("com/coremedia/iso/boxes/fragment/TrackFragmentBaseMediaDecodeTimeBox", DoNotGenerateAcw = true)]
    public partial class TrackFragmentBaseMediaDecodeTimeBox : global::Com.Googlecode.Mp4parser.AbstractFullBox
    {

        /// <summary>
        /// Hides the base class's field so that this class caches its own Java class reference,
        /// which class_ref fills in on first use.
        /// </summary>
        internal static new IntPtr java_class_handle;
        /// <summary>
        /// Java constructor method ID, looked up the first time an exact instance of this class is
        /// built and reused afterwards.
        /// </summary>
        static IntPtr id_ctor;

        /// <summary>
        /// Wraps an existing Java object; transfer tells the base whether this wrapper takes over
        /// the given JNI reference.
        /// </summary>
        protected TrackFragmentBaseMediaDecodeTimeBox(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentBaseMediaDecodeTimeBox']/constructor[@name='TrackFragmentBaseMediaDecodeTimeBox' and count(parameter)=0]"
        [Register(".ctor", "()V", "")]
        public TrackFragmentBaseMediaDecodeTimeBox() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means a Java object is already attached, for example when Java
            // built the instance and is binding this managed peer, so creating another one here
            // would replace it.
            if (Handle != IntPtr.Zero)
                return;

            try
            {

                // A managed subclass needs a Java instance of its own Java type so that Java-side
                // calls reach the subclass's overrides; the type-based StartCreateInstance
                // resolves that class from GetType().
                if (GetType() != typeof(TrackFragmentBaseMediaDecodeTimeBox))
                {
                    SetHandle(
                        global::Android.Runtime.JNIEnv.StartCreateInstance(GetType(), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                    global::Android.Runtime.JNIEnv.FinishCreateInstance(Handle, "()V");
                    return;
                }

                // Only an exact instance of this class reaches this point, so the constructor ID
                // for this class can be cached once and reused.
                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
                SetHandle(
                    global::Android.Runtime.JNIEnv.StartCreateInstance(class_ref, id_ctor),
                    JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Resolves the Java class by its JNI name; FindClass stores the result in
        /// java_class_handle, so later reads reuse it instead of searching again.
        /// </summary>
        internal static IntPtr class_ref
        {
            get
            {
                return JNIEnv.FindClass("com/coremedia/iso/boxes/fragment/TrackFragmentBaseMediaDecodeTimeBox", ref java_class_handle);
            }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType mark the level of the hierarchy this wrapper binds; the
        /// property getters and setter compare against them to choose virtual or non-virtual
        /// dispatch.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return typeof(TrackFragmentBaseMediaDecodeTimeBox); }
        }

        static Delegate cb_getBaseMediaDecodeTime;
#pragma warning disable 0169
        /// <summary>
        /// Named by the Register attribute on the getter below; it creates the JNI-callable
        /// delegate once and returns the same instance afterwards.
        /// </summary>
        static Delegate GetGetBaseMediaDecodeTimeHandler()
        {
            if (cb_getBaseMediaDecodeTime == null)
                cb_getBaseMediaDecodeTime = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, long>)n_GetBaseMediaDecodeTime);
            return cb_getBaseMediaDecodeTime;
        }

        /// <summary>
        /// Runs when Java calls getBaseMediaDecodeTime on an object with a managed peer.
        /// DoNotTransfer finds the peer without taking ownership of Java's reference, and the
        /// virtual property read reaches any managed override.
        /// </summary>
        static long n_GetBaseMediaDecodeTime(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBaseMediaDecodeTimeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBaseMediaDecodeTimeBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.BaseMediaDecodeTime;
        }
#pragma warning restore 0169

        /// <summary>
        /// Setter callback delegate; the property below declares its setter.
        /// </summary>
        static Delegate cb_setBaseMediaDecodeTime_J;
#pragma warning disable 0169
        static Delegate GetSetBaseMediaDecodeTime_JHandler()
        {
            if (cb_setBaseMediaDecodeTime_J == null)
                cb_setBaseMediaDecodeTime_J = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, long>)n_SetBaseMediaDecodeTime_J);
            return cb_setBaseMediaDecodeTime_J;
        }

        /// <summary>
        /// Setter counterpart: it receives the Java long as p0 and assigns it through the managed
        /// property, so an overriding setter runs.
        /// </summary>
        static void n_SetBaseMediaDecodeTime_J(IntPtr jnienv, IntPtr native__this, long p0)
        {
            global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBaseMediaDecodeTimeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBaseMediaDecodeTimeBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.BaseMediaDecodeTime = p0;
        }
#pragma warning restore 0169

        static IntPtr id_getBaseMediaDecodeTime;
        static IntPtr id_setBaseMediaDecodeTime_J;
        // Metadata.xml XPath property reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentBaseMediaDecodeTimeBox']/property[@name='BaseMediaDecodeTime']"
        public virtual unsafe long BaseMediaDecodeTime
        {
            [Register("getBaseMediaDecodeTime", "()J", "GetGetBaseMediaDecodeTimeHandler")]
            get
            {
                if (id_getBaseMediaDecodeTime == IntPtr.Zero)
                    id_getBaseMediaDecodeTime = JNIEnv.GetMethodID(class_ref, "getBaseMediaDecodeTime", "()J");
                try
                {
                    // An exact instance makes a normal virtual Java call. A subclass instance
                    // instead calls this class's Java implementation non-virtually, so a managed
                    // override that calls base does not bounce through Java dispatch back into
                    // itself. That branch looks up the method ID on every call instead of using
                    // the cached one.
                    if (GetType() == ThresholdType)
                        return JNIEnv.CallLongMethod(Handle, id_getBaseMediaDecodeTime);
                    else
                        return JNIEnv.CallNonvirtualLongMethod(Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID(ThresholdClass, "getBaseMediaDecodeTime", "()J"));
                }
                finally
                {
                }
            }
        	[Register ("setBaseMediaDecodeTime", "(J)V", "GetSetBaseMediaDecodeTime_JHandler")]
        	set {
        		if (id_setBaseMediaDecodeTime_J == IntPtr.Zero)
        			id_setBaseMediaDecodeTime_J = JNIEnv.GetMethodID (class_ref, "setBaseMediaDecodeTime", "(J)V");
        		try {
        			// Uses the same dispatch choice as the getter; JValue carries the long as the
        			// single jlong argument that the (J)V signature expects.
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setBaseMediaDecodeTime_J, new JValue (value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBaseMediaDecodeTime", "(J)V"), new JValue (value));
        		} finally {
        		}
        	}
        }

        static Delegate cb_getContentSize;
#pragma warning disable 0169
        static Delegate GetGetContentSizeHandler()
        {
            if (cb_getContentSize == null)
                cb_getContentSize = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, long>)n_GetContentSize);
            return cb_getContentSize;
        }

        /// <summary>
        /// Lets a Java call to getContentSize on a managed subclass reach the managed override of
        /// ContentSize.
        /// </summary>
        static long n_GetContentSize(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBaseMediaDecodeTimeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBaseMediaDecodeTimeBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ContentSize;
        }
#pragma warning restore 0169

        static IntPtr id_getContentSize;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentBaseMediaDecodeTimeBox']/method[@name='getContentSize' and count(parameter)=0]"
        protected override long ContentSize
        {
            // Overrides the base's content size by asking the Java object; the ()J signature
            // returns a Java long, which maps to a C# long.
            [Register("getContentSize", "()J", "GetGetContentSizeHandler")]
            get
            {
                if (id_getContentSize == IntPtr.Zero)
                    id_getContentSize = JNIEnv.GetMethodID(class_ref, "getContentSize", "()J");
                try
                {
                    if (GetType() == ThresholdType)
                        return JNIEnv.CallLongMethod(Handle, id_getContentSize);
                    else
                        return JNIEnv.CallNonvirtualLongMethod(Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID(ThresholdClass, "getContentSize", "()J"));
                }
                finally
                {
                }
            }
        }

        static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
        static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler()
        {
            if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
                cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n__parseDetails_Ljava_nio_ByteBuffer_);
            return cb__parseDetails_Ljava_nio_ByteBuffer_;
        }

        /// <summary>
        /// Callback from Java for _parseDetails: it looks up both the instance and the ByteBuffer
        /// argument as managed peers, without taking ownership of Java's references, and then
        /// passes the call on.
        /// </summary>
        static void n__parseDetails_Ljava_nio_ByteBuffer_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBaseMediaDecodeTimeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBaseMediaDecodeTimeBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this._parseDetails(p0);
        }
#pragma warning restore 0169

        static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
        static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler()
        {
            if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
                cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_GetContent_Ljava_nio_ByteBuffer_);
            return cb_getContent_Ljava_nio_ByteBuffer_;
        }

        /// <summary>
        /// Follows the same pattern for getContent, handing the Java ByteBuffer to the managed
        /// GetContent.
        /// </summary>
        static void n_GetContent_Ljava_nio_ByteBuffer_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBaseMediaDecodeTimeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBaseMediaDecodeTimeBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.GetContent(p0);
        }
#pragma warning restore 0169

        static IntPtr id__parseDetails_Ljava_nio_ByteBuffer_;
        static IntPtr id_getContent_Ljava_nio_ByteBuffer_;
    }
}
