/*
 * Wraps a Java box object for C# through JNI. Each property getter and setter forwards to the
 * matching Java getX or setX method on the wrapped instance. Each static n_ method carries a call
 * arriving from Java back into the C# virtual member, so a C# subclass can override it. The Java
 * class reference and the method IDs are looked up on first use and kept in static fields shared
 * by all instances. Each forwarding call compares the runtime type with ThresholdType to choose
 * between virtual and non-virtual JNI dispatch.
 */
using System;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Boxes
{
    [global::Android.Runtime.Register("com/googlecode/mp4parser/boxes/DTSSpecificBox", DoNotGenerateAcw = true)]
    public partial class DTSSpecificBox : global::Com.Googlecode.Mp4parser.AbstractBox
    {
        /// <summary>
        /// Filled by JNIEnv.FindClass on the first read of class_ref and reused on every later
        /// read. It is shared by all instances and by every method-ID lookup in the class.
        /// </summary>
        internal static nint java_class_handle;
        /// <summary>
        /// JNI method ID of the Java no-argument constructor. It is looked up only on the
        /// exact-type construction path and then cached; the subclass path never reads it.
        /// </summary>
        static IntPtr id_ctor;
        /// <summary>
        /// Creates a new Java object and binds this wrapper to it. The base call starts with a zero
        /// handle and DoNotTransfer, so the steps below decide how the Java peer is created.
        /// </summary>
        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public DTSSpecificBox() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means a Java peer is already attached to this wrapper. Creating
            // another one here would leave two Java objects for one C# object.
            if (Handle != IntPtr.Zero) return;
            try {
                // A C# subclass needs a Java object of its own Java peer class, so that Java-side
                // calls to the overridable methods reach its overrides. Building from GetType()
                // instead of class_ref gives that class. For example, a subclass MyBox gets an
                // instance of MyBox's Java class rather than
                // com/googlecode/mp4parser/boxes/DTSSpecificBox.
                if (GetType() != typeof(DTSSpecificBox)) {
                    // StartCreateInstance allocates the Java object and returns a local reference.
                    // TransferLocalRef lets SetHandle take that reference over, so this wrapper
                    // becomes its owner.
                    SetHandle(
                        JNIEnv.StartCreateInstance(GetType(), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                    // Runs the ()V Java constructor on the allocated object. It must follow
                    // SetHandle because it works on Handle, which is zero until then.
                    JNIEnv.FinishCreateInstance(Handle, "()V");
                    // Leaving here keeps the exact-type path below from allocating a second Java
                    // object for the same wrapper.
                    return;
                }

                // Exact-type path: the constructor ID is resolved once against class_ref and kept
                // in id_ctor for every later construction.
                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
                // Uses the same two-step allocate-then-construct sequence as the subclass path,
                // but addresses the Java class directly through class_ref and the cached
                // constructor ID.
                SetHandle(
                    JNIEnv.StartCreateInstance(class_ref, id_ctor),
                    JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor);
            } finally {
            }
        }
    
        /// <summary>
        /// Wraps a Java object that already exists, such as one handed to an n_ callback, and runs
        /// no Java constructor. The transfer argument tells the base class whether this wrapper
        /// takes over the reference or leaves it with its current owner.
        /// </summary>
        protected DTSSpecificBox(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    
        /// <summary>
        /// Resolves the Java class by its slash-separated JNI name. Passing java_class_handle by
        /// ref lets FindClass store the reference on the first call and hand back the stored one
        /// afterwards, so repeated reads do not search again.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass("com/googlecode/mp4parser/boxes/DTSSpecificBox", ref java_class_handle);
            }
        }
    
        /// <summary>
        /// The Java class the non-virtual call branches target. Each member pairs it with
        /// ThresholdType to keep base-class calls inside this class's Java implementation.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }
    
        /// <summary>
        /// The C# type that counts as not subclassed. When GetType() equals it, a call goes through
        /// ordinary virtual JNI dispatch. Any other runtime type is a C# subclass, and the call is
        /// pinned to this class's Java method.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (DTSSpecificBox); }
        }

        #region -- DTSSpecificBox.AvgBitRate --

        /// <summary>
        /// Delegate through which Java reaches n_GetAvgBitRate. It is null until
        /// GetGetAvgBitRateHandler first runs; afterwards the same instance is returned every time.
        /// </summary>
        static Delegate cb_getAvgBitRate;
        /// <summary>
        /// Delegate for Java calls to setAvgBitRate(long). Like its getter twin, it is created once
        /// on first request and then reused.
        /// </summary>
        static Delegate cb_setAvgBitRate_J;
    
        /// <summary>
        /// Named as the third argument of the getter's Register attribute. The runtime requests it
        /// when it binds the Java native method to C# code for a subclass overriding AvgBitRate.
        /// CreateDelegate wraps n_GetAvgBitRate so a managed exception is handed to Java instead of
        /// unwinding through native frames.
        /// </summary>
        static Delegate GetGetAvgBitRateHandler ()
        {
            if (cb_getAvgBitRate == null)
                cb_getAvgBitRate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetAvgBitRate);
            return cb_getAvgBitRate;
        }
    
        /// <summary>
        /// Java-to-C# entry for getAvgBitRate. It finds the C# wrapper for the Java this reference
        /// and reads the virtual property, so a subclass override supplies the long returned to
        /// Java.
        /// </summary>
        static long n_GetAvgBitRate (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because the native__this reference belongs to the JNI call frame; the
            // wrapper must not release it.
            var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.AvgBitRate;
        }
    
        /// <summary>
        /// Supplies the setter delegate named in the setter's Register attribute, creating it on
        /// the first request and returning the cached instance afterwards.
        /// </summary>
        static Delegate GetSetAvgBitRate_JHandler ()
        {
            if (cb_setAvgBitRate_J == null)
                cb_setAvgBitRate_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetAvgBitRate_J);
            return cb_setAvgBitRate_J;
        }
    
        /// <summary>
        /// Java-to-C# entry for setAvgBitRate(long). The incoming p0 is assigned through the
        /// virtual C# setter, so a subclass override sees the value first.
        /// </summary>
        static void n_SetAvgBitRate_J (IntPtr jnienv, IntPtr native__this, long p0)
        {
            var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.AvgBitRate = p0;
        }
    
        /// <summary>
        /// Getter and setter method IDs, each resolved against class_ref on its first use and
        /// shared by every instance afterwards.
        /// </summary>
        private static IntPtr id_getAvgBitRate;
        private static IntPtr id_setAvgBitRate_J;
        /// <summary>
        /// A long kept by the Java object, matching the J in the ()J and (J)V signatures. The
        /// wrapper passes values both ways unchanged, with no range check.
        /// </summary>
        public virtual unsafe long AvgBitRate {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/method[@name='getAvgBitRate' and count(parameter)=0]"
            [Register ("getAvgBitRate", "()J", "GetGetAvgBitRateHandler")]
            get {
                // Looked up against class_ref rather than the runtime class, so the ID refers to
                // this class's declaration and stays valid for subclasses.
                if (id_getAvgBitRate == IntPtr.Zero)
                    id_getAvgBitRate = JNIEnv.GetMethodID (class_ref, "getAvgBitRate", "()J");
                try {
                    // On a plain DTSSpecificBox the types match, and CallLongMethod dispatches
                    // virtually through the cached ID. On a subclass, CallNonvirtualLongMethod
                    // runs this class's Java getter directly, so an override calling
                    // base.AvgBitRate does not loop back into itself through the Java peer. The
                    // non-virtual branch looks its ID up again on every call.
                    if (GetType () == ThresholdType)
                        return JNIEnv.CallLongMethod (Handle, id_getAvgBitRate);
                    else
                        return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAvgBitRate", "()J"));
                } finally {
                }
            }
        	// The Register attribute ties the setter to Java setAvgBitRate with signature (J)V and
        	// names GetSetAvgBitRate_JHandler as its callback source.
        	[Register ("setAvgBitRate", "(J)V", "GetSetAvgBitRate_JHandler")]
        	set {
        		// The setter ID is cached separately from the getter ID; each is filled by its own
        		// first use.
        		if (id_setAvgBitRate_J == IntPtr.Zero)
        			id_setAvgBitRate_J = JNIEnv.GetMethodID (class_ref, "setAvgBitRate", "(J)V");
        		try {
        			// new JValue(value) packs the long into a JNI argument slot. Setting 1536000
        			// reaches the Java setter as 1536000L, through the virtual call or the pinned
        			// non-virtual one.
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setAvgBitRate_J, new JValue (value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAvgBitRate", "(J)V"), new JValue (value));
        		} finally {
        		}
        	}
        }

        #endregion

        #region -- DTSSpecificBox.ChannelLayout --

        /// <summary>
        /// Getter and setter callback delegates for ChannelLayout, each built lazily by its handler
        /// method below.
        /// </summary>
        static Delegate cb_getChannelLayout;
        static Delegate cb_setChannelLayout_I;
    
        /// <summary>
        /// Returns the delegate named in the ChannelLayout getter's Register attribute, wrapping
        /// n_GetChannelLayout on the first request.
        /// </summary>
        static Delegate GetGetChannelLayoutHandler ()
        {
            if (cb_getChannelLayout == null)
                cb_getChannelLayout = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetChannelLayout);
            return cb_getChannelLayout;
        }
    
        /// <summary>
        /// Java-to-C# entry for getChannelLayout with signature ()I. The int comes from the virtual
        /// C# property, so an override decides the value Java receives.
        /// </summary>
        static int n_GetChannelLayout (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ChannelLayout;
        }
    
        /// <summary>
        /// Lazily builds the delegate Java uses to reach n_SetChannelLayout_I when a subclass
        /// overrides the setter.
        /// </summary>
        static Delegate GetSetChannelLayout_IHandler ()
        {
            if (cb_setChannelLayout_I == null)
                cb_setChannelLayout_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetChannelLayout_I);
            return cb_setChannelLayout_I;
        }
    
        /// <summary>
        /// Passes the int Java supplied straight to the C# setter; no conversion or validation
        /// happens here.
        /// </summary>
        static void n_SetChannelLayout_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ChannelLayout = p0;
        }
    
        private static IntPtr id_getChannelLayout;
        private static IntPtr id_setChannelLayout_I;
        /// <summary>
        /// An int property following the AvgBitRate pattern, but through CallIntMethod and
        /// CallNonvirtualIntMethod for reads and an (I)V setter for writes.
        /// </summary>
        public virtual unsafe int ChannelLayout {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/method[@name='getChannelLayout' and count(parameter)=0]"
            [Register ("getChannelLayout", "()I", "GetGetChannelLayoutHandler")]
            get {
                // The ChannelLayout getter ID is resolved once against class_ref and reused by the
                // virtual branch only.
                if (id_getChannelLayout == IntPtr.Zero)
                    id_getChannelLayout = JNIEnv.GetMethodID (class_ref, "getChannelLayout", "()I");
                try {
                    // Same type test as in the other properties: exact type dispatches virtually,
                    // while a subclass is pinned to this class's Java getChannelLayout.
                    if (GetType () == ThresholdType)
                        return JNIEnv.CallIntMethod (Handle, id_getChannelLayout);
                    else
                        return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getChannelLayout", "()I"));
                } finally {
                }
            }
        	[Register ("setChannelLayout", "(I)V", "GetSetChannelLayout_IHandler")]
        	set {
        		if (id_setChannelLayout_I == IntPtr.Zero)
        			id_setChannelLayout_I = JNIEnv.GetMethodID (class_ref, "setChannelLayout", "(I)V");
        		try {
        			// The int is wrapped in a JValue; a subclass instance is routed to this
        			// class's Java setChannelLayout, not to an override.
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setChannelLayout_I, new JValue (value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setChannelLayout", "(I)V"), new JValue (value));
        		} finally {
        		}
        	}
        }

        #endregion

        #region -- DTSSpecificBox.ContentSize --

        /// <summary>
        /// The callback delegates for ContentSize and every property declared after it are grouped
        /// here. Each stays null until its Get…Handler method first runs. ContentSize has only a
        /// getter delegate because the property has no setter.
        /// </summary>
        static Delegate cb_getContentSize;
        static Delegate cb_getCoreLFEPresent;
        static Delegate cb_setCoreLFEPresent_I;
        static Delegate cb_getCoreLayout;
        static Delegate cb_setCoreLayout_I;
        static Delegate cb_getCoreSize;
        static Delegate cb_setCoreSize_I;
        static Delegate cb_getDTSSamplingFrequency;
        static Delegate cb_setDTSSamplingFrequency_J;
        static Delegate cb_getFrameDuration;
        static Delegate cb_setFrameDuration_I;
        static Delegate cb_getLBRDurationMod;
        static Delegate cb_setLBRDurationMod_I;
        static Delegate cb_getMaxBitRate;
        static Delegate cb_setMaxBitRate_J;
        static Delegate cb_getMultiAssetFlag;
        static Delegate cb_setMultiAssetFlag_I;
        static Delegate cb_getPcmSampleDepth;
        static Delegate cb_setPcmSampleDepth_I;
        static Delegate cb_getRepresentationType;
        static Delegate cb_setRepresentationType_I;
        static Delegate cb_getReserved;
        static Delegate cb_setReserved_I;
        static Delegate cb_getReservedBoxPresent;
        static Delegate cb_setReservedBoxPresent_I;
        static Delegate cb_getStereoDownmix;
        static Delegate cb_setStereoDownmix_I;
        static Delegate cb_getStreamConstruction;
        static Delegate cb_setStreamConstruction_I;

        /// <summary>
        /// Returns the delegate bound to Java getContentSize, creating it from n_GetContentSize on
        /// the first request.
        /// </summary>
        static Delegate GetGetContentSizeHandler ()
        {
            if (cb_getContentSize == null)
                cb_getContentSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContentSize);
            return cb_getContentSize;
        }

        /// <summary>
        /// Java-to-C# entry for getContentSize. The C# property is a protected override, so the
        /// long returned to Java may come from a further C# override instead of the Java
        /// implementation.
        /// </summary>
        static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ContentSize;
        }

        /// <summary>
        /// Creates on first use, then returns, the delegate Java uses to reach n_GetCoreLFEPresent.
        /// </summary>
        static Delegate GetGetCoreLFEPresentHandler ()
        {
            if (cb_getCoreLFEPresent == null)
                cb_getCoreLFEPresent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCoreLFEPresent);
            return cb_getCoreLFEPresent;
        }
    
        /// <summary>
        /// Reads the virtual CoreLFEPresent property for a Java caller, returning the int that an
        /// override may supply.
        /// </summary>
        static int n_GetCoreLFEPresent (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.CoreLFEPresent;
        }
    
        /// <summary>
        /// Setter counterpart of the CoreLFEPresent getter handler, cached after its first
        /// creation.
        /// </summary>
        static Delegate GetSetCoreLFEPresent_IHandler ()
        {
            if (cb_setCoreLFEPresent_I == null)
                cb_setCoreLFEPresent_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetCoreLFEPresent_I);
            return cb_setCoreLFEPresent_I;
        }
    
        /// <summary>
        /// Hands the Java-supplied int to the C# CoreLFEPresent setter, letting a subclass override
        /// receive it.
        /// </summary>
        static void n_SetCoreLFEPresent_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.CoreLFEPresent = p0;
        }
    
        /// <summary>
        /// Method IDs for ContentSize and every property that follows. Each field stays zero until
        /// its own getter or setter first runs, then holds the ID resolved against class_ref.
        /// </summary>
        private static IntPtr id_getContentSize;
        private static IntPtr id_getCoreLFEPresent;
        private static IntPtr id_setCoreLFEPresent_I;
        private static IntPtr id_getCoreLayout;
        private static IntPtr id_setCoreLayout_I;
        private static IntPtr id_getCoreSize;
        private static IntPtr id_setCoreSize_I;
        private static IntPtr id_getDTSSamplingFrequency;
        private static IntPtr id_setDTSSamplingFrequency_J;
        private static IntPtr id_getFrameDuration;
        private static IntPtr id_setFrameDuration_I;
        private static IntPtr id_getLBRDurationMod;
        private static IntPtr id_setLBRDurationMod_I;
        private static IntPtr id_getMaxBitRate;
        private static IntPtr id_setMaxBitRate_J;
        private static IntPtr id_getMultiAssetFlag;
        private static IntPtr id_setMultiAssetFlag_I;
        private static IntPtr id_getPcmSampleDepth;
        private static IntPtr id_setPcmSampleDepth_I;
        private static IntPtr id_getRepresentationType;
        private static IntPtr id_setRepresentationType_I;
        private static IntPtr id_getReserved;
        private static IntPtr id_setReserved_I;
        private static IntPtr id_getReservedBoxPresent;
        private static IntPtr id_setReservedBoxPresent_I;
        private static IntPtr id_getStereoDownmix;
        private static IntPtr id_setStereoDownmix_I;
        private static IntPtr id_getStreamConstruction;
        private static IntPtr id_setStreamConstruction_I;
        /// <summary>
        /// Overrides the base box's content-size member and is read-only: it returns the long from
        /// Java getContentSize ()J. Being protected, it is reached from subclasses and from
        /// n_GetContentSize, not from outside callers.
        /// </summary>
        protected override unsafe long ContentSize {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/method[@name='getContentSize' and count(parameter)=0]"
            [Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
            get {
                // The ContentSize ID is cached after the first read and used on the virtual
                // branch.
                if (id_getContentSize == IntPtr.Zero)
                    id_getContentSize = JNIEnv.GetMethodID (class_ref, "getContentSize", "()J");
                try {
                    // For a plain instance the getter dispatches virtually; a subclass is pinned
                    // to this class's Java getContentSize, so base.ContentSize inside an override
                    // does not recurse.
                    if (GetType () == ThresholdType)
                        return JNIEnv.CallLongMethod (Handle, id_getContentSize);
                    else
                        return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContentSize", "()J"));
                } finally {
                }
            }
        }
    
        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/method[@name='getCoreLFEPresent' and count(parameter)=0]"
        public virtual unsafe int CoreLFEPresent {
            [Register ("getCoreLFEPresent", "()I", "GetGetCoreLFEPresentHandler")]
            get {
                // The CoreLFEPresent getter ID is looked up once against class_ref and then shared
                // by all instances.
                if (id_getCoreLFEPresent == IntPtr.Zero)
                    id_getCoreLFEPresent = JNIEnv.GetMethodID (class_ref, "getCoreLFEPresent", "()I");
                try {
                    // On an exact-type instance the Java method is called virtually; a subclass is
                    // pinned to this class's Java getCoreLFEPresent.
                    if (GetType () == ThresholdType)
                        return JNIEnv.CallIntMethod (Handle, id_getCoreLFEPresent);
                    else
                        return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCoreLFEPresent", "()I"));
                } finally {
                }
            }
        	// Binds the setter to Java setCoreLFEPresent (I)V and names its callback handler for
        	// subclasses.
        	[Register ("setCoreLFEPresent", "(I)V", "GetSetCoreLFEPresent_IHandler")]
        	set {
        		// The setter's ID is resolved on its own first call, independently of the
        		// getter's.
        		if (id_setCoreLFEPresent_I == IntPtr.Zero)
        			id_setCoreLFEPresent_I = JNIEnv.GetMethodID (class_ref, "setCoreLFEPresent", "(I)V");
        		try {
        			// Passes the int as a JValue, either virtually or pinned to this class's Java
        			// setter when the instance is a subclass.
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setCoreLFEPresent_I, new JValue (value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCoreLFEPresent", "(I)V"), new JValue (value));
        		} finally {
        		}
        	}
        }

        #endregion

        #region -- DTSSpecificBox.CoreLayout --

        /// <summary>
        /// Builds and caches the delegate that carries Java getCoreLayout calls to n_GetCoreLayout.
        /// </summary>
        static Delegate GetGetCoreLayoutHandler ()
        {
            if (cb_getCoreLayout == null)
                cb_getCoreLayout = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCoreLayout);
            return cb_getCoreLayout;
        }
    
        /// <summary>
        /// Java-to-C# entry for getCoreLayout; the int comes from the virtual C# property.
        /// </summary>
        static int n_GetCoreLayout (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.CoreLayout;
        }
    
        /// <summary>
        /// Returns the setter delegate for CoreLayout, created once from n_SetCoreLayout_I.
        /// </summary>
        static Delegate GetSetCoreLayout_IHandler ()
        {
            if (cb_setCoreLayout_I == null)
                cb_setCoreLayout_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetCoreLayout_I);
            return cb_setCoreLayout_I;
        }
    
        /// <summary>
        /// Forwards the Java int p0 to the CoreLayout setter, where an override can intercept it.
        /// </summary>
        static void n_SetCoreLayout_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.CoreLayout = p0;
        }
    
        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/method[@name='getCoreLayout' and count(parameter)=0]"
        public virtual unsafe int CoreLayout {
            [Register ("getCoreLayout", "()I", "GetGetCoreLayoutHandler")]
            get {
                // Getter ID for CoreLayout, looked up once and cached in its static field.
                if (id_getCoreLayout == IntPtr.Zero)
                    id_getCoreLayout = JNIEnv.GetMethodID (class_ref, "getCoreLayout", "()I");
                try {
                    // Exact type calls virtually; a subclass calls this class's Java getCoreLayout
                    // non-virtually, looking its ID up on each call.
                    if (GetType () == ThresholdType)
                        return JNIEnv.CallIntMethod (Handle, id_getCoreLayout);
                    else
                        return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCoreLayout", "()I"));
                } finally {
                }
            }
        	[Register ("setCoreLayout", "(I)V", "GetSetCoreLayout_IHandler")]
        	set {
        		// The CoreLayout setter ID is resolved on the first write and reused afterwards.
        		if (id_setCoreLayout_I == IntPtr.Zero)
        			id_setCoreLayout_I = JNIEnv.GetMethodID (class_ref, "setCoreLayout", "(I)V");
        		try {
        			// Writes the int through a JValue, using the same virtual-versus-pinned rule
        			// as the getter.
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setCoreLayout_I, new JValue (value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCoreLayout", "(I)V"), new JValue (value));
        		} finally {
        		}
        	}
        }

        #endregion

        #region -- DTSSpecificBox.CoreSize --

        /// <summary>
        /// Lazily wraps n_GetCoreSize so Java can call into C# for getCoreSize.
        /// </summary>
        static Delegate GetGetCoreSizeHandler ()
        {
            if (cb_getCoreSize == null)
                cb_getCoreSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCoreSize);
            return cb_getCoreSize;
        }
    
        /// <summary>
        /// Returns the CoreSize int from the virtual C# property to a Java caller.
        /// </summary>
        static int n_GetCoreSize (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.CoreSize;
        }
    
        /// <summary>
        /// Creates, caches and returns the delegate for Java setCoreSize calls.
        /// </summary>
        static Delegate GetSetCoreSize_IHandler ()
        {
            if (cb_setCoreSize_I == null)
                cb_setCoreSize_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetCoreSize_I);
            return cb_setCoreSize_I;
        }
    
        /// <summary>
        /// Assigns the Java-supplied int to the C# CoreSize setter.
        /// </summary>
        static void n_SetCoreSize_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.CoreSize = p0;
        }
    
        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/method[@name='getCoreSize' and count(parameter)=0]"
        public virtual unsafe int CoreSize {
            [Register ("getCoreSize", "()I", "GetGetCoreSizeHandler")]
            get {
                // The CoreSize getter ID is cached after the first lookup against class_ref.
                if (id_getCoreSize == IntPtr.Zero)
                    id_getCoreSize = JNIEnv.GetMethodID (class_ref, "getCoreSize", "()I");
                try {
                    // A subclass instance bypasses Java virtual dispatch and runs this class's
                    // getCoreSize, so a C# override is not re-entered.
                    if (GetType () == ThresholdType)
                        return JNIEnv.CallIntMethod (Handle, id_getCoreSize);
                    else
                        return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCoreSize", "()I"));
                } finally {
                }
            }
        	[Register ("setCoreSize", "(I)V", "GetSetCoreSize_IHandler")]
        	set {
        		// The CoreSize setter ID is filled lazily on the first write.
        		if (id_setCoreSize_I == IntPtr.Zero)
        			id_setCoreSize_I = JNIEnv.GetMethodID (class_ref, "setCoreSize", "(I)V");
        		try {
        			// Example: setting CoreSize to 2012 sends a JValue holding 2012 to
        			// setCoreSize, virtually on a plain box or non-virtually on a subclass.
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setCoreSize_I, new JValue (value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCoreSize", "(I)V"), new JValue (value));
        		} finally {
        		}
        	}
        }

        #endregion

        #region -- DTSSpecificBox.DTSSamplingFrequency --

        /// <summary>
        /// Caches the delegate that carries Java getDTSSamplingFrequency calls to C#.
        /// </summary>
        static Delegate GetGetDTSSamplingFrequencyHandler ()
        {
            if (cb_getDTSSamplingFrequency == null)
                cb_getDTSSamplingFrequency = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetDTSSamplingFrequency);
            return cb_getDTSSamplingFrequency;
        }
    
        /// <summary>
        /// Returns a long, not an int, matching the ()J signature of getDTSSamplingFrequency; the
        /// value comes from the virtual property.
        /// </summary>
        static long n_GetDTSSamplingFrequency (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.DTSSamplingFrequency;
        }
    
        /// <summary>
        /// Setter delegate for DTSSamplingFrequency, created on the first request from
        /// n_SetDTSSamplingFrequency_J.
        /// </summary>
        static Delegate GetSetDTSSamplingFrequency_JHandler ()
        {
            if (cb_setDTSSamplingFrequency_J == null)
                cb_setDTSSamplingFrequency_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetDTSSamplingFrequency_J);
            return cb_setDTSSamplingFrequency_J;
        }
    
        /// <summary>
        /// The _J suffix marks the long parameter; p0 is passed unchanged to the C# setter.
        /// </summary>
        static void n_SetDTSSamplingFrequency_J (IntPtr jnienv, IntPtr native__this, long p0)
        {
            var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.DTSSamplingFrequency = p0;
        }
    
        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/method[@name='getDTSSamplingFrequency' and count(parameter)=0]"
        public virtual unsafe long DTSSamplingFrequency {
            // One of the two long properties besides AvgBitRate and MaxBitRate; it uses
            // CallLongMethod for reads and a (J)V setter, so values above the int range survive
            // the round trip.
            [Register ("getDTSSamplingFrequency", "()J", "GetGetDTSSamplingFrequencyHandler")]
            get {
                // The DTSSamplingFrequency getter ID is resolved once against class_ref.
                if (id_getDTSSamplingFrequency == IntPtr.Zero)
                    id_getDTSSamplingFrequency = JNIEnv.GetMethodID (class_ref, "getDTSSamplingFrequency", "()J");
                try {
                    // Virtual call for the exact type, non-virtual call to this class's Java
                    // method for a subclass.
                    if (GetType () == ThresholdType)
                        return JNIEnv.CallLongMethod (Handle, id_getDTSSamplingFrequency);
                    else
                        return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDTSSamplingFrequency", "()J"));
                } finally {
                }
            }
        	[Register ("setDTSSamplingFrequency", "(J)V", "GetSetDTSSamplingFrequency_JHandler")]
        	set {
        		// The setter ID is looked up on the first assignment and cached.
        		if (id_setDTSSamplingFrequency_J == IntPtr.Zero)
        			id_setDTSSamplingFrequency_J = JNIEnv.GetMethodID (class_ref, "setDTSSamplingFrequency", "(J)V");
        		try {
        			// Example: 48000 is packed into a long JValue and reaches
        			// setDTSSamplingFrequency as 48000L.
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setDTSSamplingFrequency_J, new JValue (value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDTSSamplingFrequency", "(J)V"), new JValue (value));
        		} finally {
        		}
        	}
        }

        #endregion

        #region -- DTSSpecificBox.FrameDuration --

        /// <summary>
        /// Lazily wraps n_GetFrameDuration for Java callers of getFrameDuration.
        /// </summary>
        static Delegate GetGetFrameDurationHandler ()
        {
            if (cb_getFrameDuration == null)
                cb_getFrameDuration = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFrameDuration);
            return cb_getFrameDuration;
        }
    
        /// <summary>
        /// Reads FrameDuration through the virtual property so a subclass override answers Java.
        /// </summary>
        static int n_GetFrameDuration (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.FrameDuration;
        }
    
        /// <summary>
        /// Creates the FrameDuration setter delegate once and returns it on later requests.
        /// </summary>
        static Delegate GetSetFrameDuration_IHandler ()
        {
            if (cb_setFrameDuration_I == null)
                cb_setFrameDuration_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetFrameDuration_I);
            return cb_setFrameDuration_I;
        }
    
        /// <summary>
        /// Forwards the Java int argument to the C# FrameDuration setter.
        /// </summary>
        static void n_SetFrameDuration_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.FrameDuration = p0;
        }
    
        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/method[@name='getFrameDuration' and count(parameter)=0]"
        public virtual unsafe int FrameDuration {
            [Register ("getFrameDuration", "()I", "GetGetFrameDurationHandler")]
            get {
                // The getter ID is cached in id_getFrameDuration after the first lookup.
                if (id_getFrameDuration == IntPtr.Zero)
                    id_getFrameDuration = JNIEnv.GetMethodID (class_ref, "getFrameDuration", "()I");
                try {
                    // The same type comparison as the other members decides between virtual and
                    // pinned non-virtual dispatch.
                    if (GetType () == ThresholdType)
                        return JNIEnv.CallIntMethod (Handle, id_getFrameDuration);
                    else
                        return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFrameDuration", "()I"));
                } finally {
                }
            }
        	[Register ("setFrameDuration", "(I)V", "GetSetFrameDuration_IHandler")]
        	set {
        		// The FrameDuration setter ID is resolved on the first write.
        		if (id_setFrameDuration_I == IntPtr.Zero)
        			id_setFrameDuration_I = JNIEnv.GetMethodID (class_ref, "setFrameDuration", "(I)V");
        		try {
        			// The int goes into a JValue; a subclass write runs this class's Java setter
        			// rather than an override.
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setFrameDuration_I, new JValue (value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFrameDuration", "(I)V"), new JValue (value));
        		} finally {
        		}
        	}
        }

        #endregion

        #region -- DTSSpecificBox.LBRDurationMod --

        /// <summary>
        /// Builds the delegate for Java getLBRDurationMod calls on first request.
        /// </summary>
        static Delegate GetGetLBRDurationModHandler ()
        {
            if (cb_getLBRDurationMod == null)
                cb_getLBRDurationMod = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLBRDurationMod);
            return cb_getLBRDurationMod;
        }
    
        /// <summary>
        /// Returns the int from the virtual LBRDurationMod property to Java.
        /// </summary>
        static int n_GetLBRDurationMod (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.LBRDurationMod;
        }
    
        /// <summary>
        /// Returns the cached setter delegate for LBRDurationMod, creating it first if needed.
        /// </summary>
        static Delegate GetSetLBRDurationMod_IHandler ()
        {
            if (cb_setLBRDurationMod_I == null)
                cb_setLBRDurationMod_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetLBRDurationMod_I);
            return cb_setLBRDurationMod_I;
        }
    
        /// <summary>
        /// Assigns the Java int p0 through the C# LBRDurationMod setter.
        /// </summary>
        static void n_SetLBRDurationMod_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.LBRDurationMod = p0;
        }
    
        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/method[@name='getLBRDurationMod' and count(parameter)=0]"
        public virtual unsafe int LBRDurationMod {
            [Register ("getLBRDurationMod", "()I", "GetGetLBRDurationModHandler")]
            get {
                // The getter ID is resolved once and reused on the virtual branch.
                if (id_getLBRDurationMod == IntPtr.Zero)
                    id_getLBRDurationMod = JNIEnv.GetMethodID (class_ref, "getLBRDurationMod", "()I");
                try {
                    // A subclass instance is pinned to this class's Java getLBRDurationMod to
                    // avoid recursion through an override.
                    if (GetType () == ThresholdType)
                        return JNIEnv.CallIntMethod (Handle, id_getLBRDurationMod);
                    else
                        return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLBRDurationMod", "()I"));
                } finally {
                }
            }
        	[Register ("setLBRDurationMod", "(I)V", "GetSetLBRDurationMod_IHandler")]
        	set {
        		// The setter ID is looked up against class_ref on the first write.
        		if (id_setLBRDurationMod_I == IntPtr.Zero)
        			id_setLBRDurationMod_I = JNIEnv.GetMethodID (class_ref, "setLBRDurationMod", "(I)V");
        		try {
        			// Sends the int as a JValue using the usual virtual-versus-non-virtual choice.
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setLBRDurationMod_I, new JValue (value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLBRDurationMod", "(I)V"), new JValue (value));
        		} finally {
        		}
        	}
        }

        #endregion

        #region -- DTSSpecificBox.MaxBitRate --

        /// <summary>
        /// Caches the delegate through which Java reaches n_GetMaxBitRate.
        /// </summary>
        static Delegate GetGetMaxBitRateHandler ()
        {
            if (cb_getMaxBitRate == null)
                cb_getMaxBitRate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetMaxBitRate);
            return cb_getMaxBitRate;
        }
    
        /// <summary>
        /// Returns the long from the virtual MaxBitRate property, matching the ()J signature.
        /// </summary>
        static long n_GetMaxBitRate (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.MaxBitRate;
        }
    
        /// <summary>
        /// Setter delegate for MaxBitRate, built once from n_SetMaxBitRate_J.
        /// </summary>
        static Delegate GetSetMaxBitRate_JHandler ()
        {
            if (cb_setMaxBitRate_J == null)
                cb_setMaxBitRate_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetMaxBitRate_J);
            return cb_setMaxBitRate_J;
        }
    
        /// <summary>
        /// Passes the Java long p0 to the C# MaxBitRate setter unchanged.
        /// </summary>
        static void n_SetMaxBitRate_J (IntPtr jnienv, IntPtr native__this, long p0)
        {
            var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.MaxBitRate = p0;
        }
    
        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/method[@name='getMaxBitRate' and count(parameter)=0]"
        public virtual unsafe long MaxBitRate {
            // MaxBitRate is carried as a long in both directions, like AvgBitRate, so it can hold
            // values beyond the int range.
            [Register ("getMaxBitRate", "()J", "GetGetMaxBitRateHandler")]
            get {
                // The MaxBitRate getter ID is cached after the first lookup.
                if (id_getMaxBitRate == IntPtr.Zero)
                    id_getMaxBitRate = JNIEnv.GetMethodID (class_ref, "getMaxBitRate", "()J");
                try {
                    // Exact type dispatches virtually; a subclass runs this class's Java
                    // getMaxBitRate non-virtually.
                    if (GetType () == ThresholdType)
                        return JNIEnv.CallLongMethod (Handle, id_getMaxBitRate);
                    else
                        return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMaxBitRate", "()J"));
                } finally {
                }
            }
        	[Register ("setMaxBitRate", "(J)V", "GetSetMaxBitRate_JHandler")]
        	set {
        		// The setter ID is resolved on the first assignment.
        		if (id_setMaxBitRate_J == IntPtr.Zero)
        			id_setMaxBitRate_J = JNIEnv.GetMethodID (class_ref, "setMaxBitRate", "(J)V");
        		try {
        			// The long is wrapped in a JValue and sent to setMaxBitRate (J)V.
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setMaxBitRate_J, new JValue (value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMaxBitRate", "(J)V"), new JValue (value));
        		} finally {
        		}
        	}
        }

        #endregion

        #region -- DTSSpecificBox.MultiAssetFlag --

        /// <summary>
        /// Lazily wraps n_GetMultiAssetFlag for Java getMultiAssetFlag calls.
        /// </summary>
        static Delegate GetGetMultiAssetFlagHandler ()
        {
            if (cb_getMultiAssetFlag == null)
                cb_getMultiAssetFlag = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMultiAssetFlag);
            return cb_getMultiAssetFlag;
        }
    
        /// <summary>
        /// Reads MultiAssetFlag as an int through the virtual property; the bridge does not reduce
        /// it to a boolean.
        /// </summary>
        static int n_GetMultiAssetFlag (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.MultiAssetFlag;
        }
    
        /// <summary>
        /// Creates and caches the setter delegate for MultiAssetFlag.
        /// </summary>
        static Delegate GetSetMultiAssetFlag_IHandler ()
        {
            if (cb_setMultiAssetFlag_I == null)
                cb_setMultiAssetFlag_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetMultiAssetFlag_I);
            return cb_setMultiAssetFlag_I;
        }
    
        /// <summary>
        /// Forwards any int Java passes, not only 0 or 1, to the C# setter.
        /// </summary>
        static void n_SetMultiAssetFlag_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.MultiAssetFlag = p0;
        }
    
        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/method[@name='getMultiAssetFlag' and count(parameter)=0]"
        public virtual unsafe int MultiAssetFlag {
            [Register ("getMultiAssetFlag", "()I", "GetGetMultiAssetFlagHandler")]
            get {
                // The getter ID is resolved once against class_ref.
                if (id_getMultiAssetFlag == IntPtr.Zero)
                    id_getMultiAssetFlag = JNIEnv.GetMethodID (class_ref, "getMultiAssetFlag", "()I");
                try {
                    // Uses the same dispatch choice as the other properties, pinning subclasses to
                    // this class's Java getter.
                    if (GetType () == ThresholdType)
                        return JNIEnv.CallIntMethod (Handle, id_getMultiAssetFlag);
                    else
                        return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMultiAssetFlag", "()I"));
                } finally {
                }
            }
        	[Register ("setMultiAssetFlag", "(I)V", "GetSetMultiAssetFlag_IHandler")]
        	set {
        		// The setter ID is cached after the first write.
        		if (id_setMultiAssetFlag_I == IntPtr.Zero)
        			id_setMultiAssetFlag_I = JNIEnv.GetMethodID (class_ref, "setMultiAssetFlag", "(I)V");
        		try {
        			// The int value is sent through a JValue, virtually or non-virtually depending
        			// on the runtime type.
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setMultiAssetFlag_I, new JValue (value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMultiAssetFlag", "(I)V"), new JValue (value));
        		} finally {
        		}
        	}
        }

        #endregion

        #region -- DTSSpecificBox.PcmSampleDepth --

        /// <summary>
        /// Builds the delegate for Java getPcmSampleDepth calls the first time it is requested.
        /// </summary>
        static Delegate GetGetPcmSampleDepthHandler ()
        {
            if (cb_getPcmSampleDepth == null)
                cb_getPcmSampleDepth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPcmSampleDepth);
            return cb_getPcmSampleDepth;
        }
    
        /// <summary>
        /// Returns the PcmSampleDepth int from the virtual C# property.
        /// </summary>
        static int n_GetPcmSampleDepth (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.PcmSampleDepth;
        }
    
        /// <summary>
        /// Returns the PcmSampleDepth setter delegate, creating it on the first call.
        /// </summary>
        static Delegate GetSetPcmSampleDepth_IHandler ()
        {
            if (cb_setPcmSampleDepth_I == null)
                cb_setPcmSampleDepth_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetPcmSampleDepth_I);
            return cb_setPcmSampleDepth_I;
        }
    
        /// <summary>
        /// Assigns the Java int to the C# PcmSampleDepth setter.
        /// </summary>
        static void n_SetPcmSampleDepth_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.PcmSampleDepth = p0;
        }
    
        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/method[@name='getPcmSampleDepth' and count(parameter)=0]"
        public virtual unsafe int PcmSampleDepth {
            [Register ("getPcmSampleDepth", "()I", "GetGetPcmSampleDepthHandler")]
            get {
                // The getter ID is looked up once and cached.
                if (id_getPcmSampleDepth == IntPtr.Zero)
                    id_getPcmSampleDepth = JNIEnv.GetMethodID (class_ref, "getPcmSampleDepth", "()I");
                try {
                    // A subclass instance calls this class's Java getPcmSampleDepth non-virtually,
                    // looking the ID up each time.
                    if (GetType () == ThresholdType)
                        return JNIEnv.CallIntMethod (Handle, id_getPcmSampleDepth);
                    else
                        return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPcmSampleDepth", "()I"));
                } finally {
                }
            }
        	[Register ("setPcmSampleDepth", "(I)V", "GetSetPcmSampleDepth_IHandler")]
        	set {
        		// The setter ID is resolved lazily on the first assignment.
        		if (id_setPcmSampleDepth_I == IntPtr.Zero)
        			id_setPcmSampleDepth_I = JNIEnv.GetMethodID (class_ref, "setPcmSampleDepth", "(I)V");
        		try {
        			// Example: setting 24 passes JValue(24) to setPcmSampleDepth.
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setPcmSampleDepth_I, new JValue (value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPcmSampleDepth", "(I)V"), new JValue (value));
        		} finally {
        		}
        	}
        }

        #endregion

        #region -- DTSSpecificBox.RepresentationType --

        /// <summary>
        /// Caches the delegate for Java getRepresentationType calls.
        /// </summary>
        static Delegate GetGetRepresentationTypeHandler ()
        {
            if (cb_getRepresentationType == null)
                cb_getRepresentationType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetRepresentationType);
            return cb_getRepresentationType;
        }
    
        /// <summary>
        /// Returns RepresentationType from the virtual property so an override supplies the int.
        /// </summary>
        static int n_GetRepresentationType (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.RepresentationType;
        }
    
        /// <summary>
        /// Setter delegate for RepresentationType, created once and reused.
        /// </summary>
        static Delegate GetSetRepresentationType_IHandler ()
        {
            if (cb_setRepresentationType_I == null)
                cb_setRepresentationType_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetRepresentationType_I);
            return cb_setRepresentationType_I;
        }
    
        /// <summary>
        /// Forwards the Java int to the C# RepresentationType setter.
        /// </summary>
        static void n_SetRepresentationType_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.RepresentationType = p0;
        }
    
        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/method[@name='getRepresentationType' and count(parameter)=0]"
        public virtual unsafe int RepresentationType {
            [Register ("getRepresentationType", "()I", "GetGetRepresentationTypeHandler")]
            get {
                // The getter ID is cached after its first lookup.
                if (id_getRepresentationType == IntPtr.Zero)
                    id_getRepresentationType = JNIEnv.GetMethodID (class_ref, "getRepresentationType", "()I");
                try {
                    // Exact type uses virtual dispatch; a subclass is routed to this class's Java
                    // getter.
                    if (GetType () == ThresholdType)
                        return JNIEnv.CallIntMethod (Handle, id_getRepresentationType);
                    else
                        return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRepresentationType", "()I"));
                } finally {
                }
            }
        	[Register ("setRepresentationType", "(I)V", "GetSetRepresentationType_IHandler")]
        	set {
        		// The setter ID is resolved against class_ref on first use.
        		if (id_setRepresentationType_I == IntPtr.Zero)
        			id_setRepresentationType_I = JNIEnv.GetMethodID (class_ref, "setRepresentationType", "(I)V");
        		try {
        			// Writes the int through a JValue with the usual dispatch rule.
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setRepresentationType_I, new JValue (value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRepresentationType", "(I)V"), new JValue (value));
        		} finally {
        		}
        	}
        }

        #endregion

        #region -- DTSSpecificBox.Reserved --

        /// <summary>
        /// Lazily wraps n_GetReserved for Java getReserved calls.
        /// </summary>
        static Delegate GetGetReservedHandler ()
        {
            if (cb_getReserved == null)
                cb_getReserved = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetReserved);
            return cb_getReserved;
        }
    
        /// <summary>
        /// Returns the Reserved int from the virtual property to Java.
        /// </summary>
        static int n_GetReserved (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Reserved;
        }
    
        /// <summary>
        /// Creates and caches the Reserved setter delegate.
        /// </summary>
        static Delegate GetSetReserved_IHandler ()
        {
            if (cb_setReserved_I == null)
                cb_setReserved_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetReserved_I);
            return cb_setReserved_I;
        }
    
        /// <summary>
        /// Passes the Java int p0 through to the C# Reserved setter.
        /// </summary>
        static void n_SetReserved_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Reserved = p0;
        }
    
        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/method[@name='getReserved' and count(parameter)=0]"
        public virtual unsafe int Reserved {
            [Register ("getReserved", "()I", "GetGetReservedHandler")]
            get {
                // The getter ID is resolved once and kept for all instances.
                if (id_getReserved == IntPtr.Zero)
                    id_getReserved = JNIEnv.GetMethodID (class_ref, "getReserved", "()I");
                try {
                    // Pins subclass instances to this class's Java getReserved.
                    if (GetType () == ThresholdType)
                        return JNIEnv.CallIntMethod (Handle, id_getReserved);
                    else
                        return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getReserved", "()I"));
                } finally {
                }
            }
        	[Register ("setReserved", "(I)V", "GetSetReserved_IHandler")]
        	set {
        		// The setter ID is cached after the first write.
        		if (id_setReserved_I == IntPtr.Zero)
        			id_setReserved_I = JNIEnv.GetMethodID (class_ref, "setReserved", "(I)V");
        		try {
        			// Sends the int as a JValue, virtually for the exact type and non-virtually
        			// otherwise.
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setReserved_I, new JValue (value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setReserved", "(I)V"), new JValue (value));
        		} finally {
        		}
        	}
        }

        #endregion

        #region -- DTSSpecificBox.ReservedBoxPresent --

        /// <summary>
        /// Builds the delegate for Java getReservedBoxPresent calls on first request.
        /// </summary>
        static Delegate GetGetReservedBoxPresentHandler ()
        {
            if (cb_getReservedBoxPresent == null)
                cb_getReservedBoxPresent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetReservedBoxPresent);
            return cb_getReservedBoxPresent;
        }
    
        /// <summary>
        /// Reads ReservedBoxPresent as an int through the virtual property.
        /// </summary>
        static int n_GetReservedBoxPresent (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ReservedBoxPresent;
        }
    
        /// <summary>
        /// Returns the ReservedBoxPresent setter delegate, creating it if absent.
        /// </summary>
        static Delegate GetSetReservedBoxPresent_IHandler ()
        {
            if (cb_setReservedBoxPresent_I == null)
                cb_setReservedBoxPresent_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetReservedBoxPresent_I);
            return cb_setReservedBoxPresent_I;
        }
    
        /// <summary>
        /// Forwards the Java int to the C# ReservedBoxPresent setter.
        /// </summary>
        static void n_SetReservedBoxPresent_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ReservedBoxPresent = p0;
        }
    
        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/method[@name='getReservedBoxPresent' and count(parameter)=0]"
        public virtual unsafe int ReservedBoxPresent {
            [Register ("getReservedBoxPresent", "()I", "GetGetReservedBoxPresentHandler")]
            get {
                // The getter ID is looked up once against class_ref.
                if (id_getReservedBoxPresent == IntPtr.Zero)
                    id_getReservedBoxPresent = JNIEnv.GetMethodID (class_ref, "getReservedBoxPresent", "()I");
                try {
                    // A subclass runs this class's Java getter non-virtually; the exact type
                    // dispatches virtually.
                    if (GetType () == ThresholdType)
                        return JNIEnv.CallIntMethod (Handle, id_getReservedBoxPresent);
                    else
                        return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getReservedBoxPresent", "()I"));
                } finally {
                }
            }
        	[Register ("setReservedBoxPresent", "(I)V", "GetSetReservedBoxPresent_IHandler")]
        	set {
        		// The setter ID is resolved on the first assignment.
        		if (id_setReservedBoxPresent_I == IntPtr.Zero)
        			id_setReservedBoxPresent_I = JNIEnv.GetMethodID (class_ref, "setReservedBoxPresent", "(I)V");
        		try {
        			// The int is wrapped in a JValue and sent with the usual dispatch choice.
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setReservedBoxPresent_I, new JValue (value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setReservedBoxPresent", "(I)V"), new JValue (value));
        		} finally {
        		}
        	}
        }

        #endregion

        #region -- DTSSpecificBox.StereoDownmix --

        /// <summary>
        /// Caches the delegate through which Java reaches n_GetStereoDownmix.
        /// </summary>
        static Delegate GetGetStereoDownmixHandler ()
        {
            if (cb_getStereoDownmix == null)
                cb_getStereoDownmix = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetStereoDownmix);
            return cb_getStereoDownmix;
        }
    
        /// <summary>
        /// Returns StereoDownmix from the virtual property so an override can answer Java.
        /// </summary>
        static int n_GetStereoDownmix (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.StereoDownmix;
        }
    
        /// <summary>
        /// Creates the StereoDownmix setter delegate once and returns it thereafter.
        /// </summary>
        static Delegate GetSetStereoDownmix_IHandler ()
        {
            if (cb_setStereoDownmix_I == null)
                cb_setStereoDownmix_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetStereoDownmix_I);
            return cb_setStereoDownmix_I;
        }
    
        /// <summary>
        /// Assigns the Java int argument through the C# StereoDownmix setter.
        /// </summary>
        static void n_SetStereoDownmix_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.StereoDownmix = p0;
        }
    
        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/method[@name='getStereoDownmix' and count(parameter)=0]"
        public virtual unsafe int StereoDownmix {
            [Register ("getStereoDownmix", "()I", "GetGetStereoDownmixHandler")]
            get {
                // The getter ID is cached after its first lookup.
                if (id_getStereoDownmix == IntPtr.Zero)
                    id_getStereoDownmix = JNIEnv.GetMethodID (class_ref, "getStereoDownmix", "()I");
                try {
                    // Exact type dispatches virtually; a subclass is pinned to this class's Java
                    // getStereoDownmix.
                    if (GetType () == ThresholdType)
                        return JNIEnv.CallIntMethod (Handle, id_getStereoDownmix);
                    else
                        return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStereoDownmix", "()I"));
                } finally {
                }
            }
        	[Register ("setStereoDownmix", "(I)V", "GetSetStereoDownmix_IHandler")]
        	set {
        		// The setter ID is looked up lazily against class_ref.
        		if (id_setStereoDownmix_I == IntPtr.Zero)
        			id_setStereoDownmix_I = JNIEnv.GetMethodID (class_ref, "setStereoDownmix", "(I)V");
        		try {
        			// Writes the int via a JValue with the virtual-versus-non-virtual choice.
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setStereoDownmix_I, new JValue (value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setStereoDownmix", "(I)V"), new JValue (value));
        		} finally {
        		}
        	}
        }

        #endregion

        #region -- DTSSpecificBox.StreamConstruction --

        /// <summary>
        /// Lazily wraps n_GetStreamConstruction for Java callers.
        /// </summary>
        static Delegate GetGetStreamConstructionHandler ()
        {
            if (cb_getStreamConstruction == null)
                cb_getStreamConstruction = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetStreamConstruction);
            return cb_getStreamConstruction;
        }
    
        static int n_GetStreamConstruction (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.StreamConstruction;
        }
    
        /// <summary>
        /// Returns the StreamConstruction setter delegate, building it on the first request.
        /// </summary>
        static Delegate GetSetStreamConstruction_IHandler ()
        {
            if (cb_setStreamConstruction_I == null)
                cb_setStreamConstruction_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetStreamConstruction_I);
            return cb_setStreamConstruction_I;
        }
    
        /// <summary>
        /// Forwards the Java int p0 to the C# StreamConstruction setter.
        /// </summary>
        static void n_SetStreamConstruction_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.StreamConstruction = p0;
        }
    
        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/method[@name='getStreamConstruction' and count(parameter)=0]"
        public virtual unsafe int StreamConstruction {
            [Register ("getStreamConstruction", "()I", "GetGetStreamConstructionHandler")]
            get {
                // The getter ID is resolved once and reused on the virtual branch.
                if (id_getStreamConstruction == IntPtr.Zero)
                    id_getStreamConstruction = JNIEnv.GetMethodID (class_ref, "getStreamConstruction", "()I");
                try {
                    // A subclass calls this class's Java getter non-virtually, which keeps an
                    // override calling base from recursing.
                    if (GetType () == ThresholdType)
                        return JNIEnv.CallIntMethod (Handle, id_getStreamConstruction);
                    else
                        return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStreamConstruction", "()I"));
                } finally {
                }
            }
        	[Register ("setStreamConstruction", "(I)V", "GetSetStreamConstruction_IHandler")]
        	set {
        		// The setter ID is cached after the first write.
        		if (id_setStreamConstruction_I == IntPtr.Zero)
        			id_setStreamConstruction_I = JNIEnv.GetMethodID (class_ref, "setStreamConstruction", "(I)V");
        		try {
        			// Sends the int through a JValue using the same type test as every other
        			// member.
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setStreamConstruction_I, new JValue (value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setStreamConstruction", "(I)V"), new JValue (value));
        		} finally {
        		}
        	}
        }

        #endregion

        #region -- DTSSpecificBox._parseDetails (Java.Nio.ByteBuffer) --

        /// <summary>
        /// Delegate that carries Java calls of _parseDetails(ByteBuffer) into C#, created on first
        /// request.
        /// </summary>
        static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
        static IntPtr id__parseDetails_Ljava_nio_ByteBuffer_;

        /// <summary>
        /// Wraps n__parseDetails_Ljava_nio_ByteBuffer_ with the JNI exception bridge and caches the
        /// result for later requests.
        /// </summary>
        static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler()
        {
            if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
                cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n__parseDetails_Ljava_nio_ByteBuffer_);
            return cb__parseDetails_Ljava_nio_ByteBuffer_;
        }

        /// <summary>
        /// Java-to-C# entry for _parseDetails. Both the box and the ByteBuffer reference are turned
        /// into C# wrappers, and the call goes to the C# _parseDetails method of this class with
        /// the wrapped buffer.
        /// </summary>
        static void n__parseDetails_Ljava_nio_ByteBuffer_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // This GetObject overload takes no environment pointer. DoNotTransfer leaves the
            // buffer reference owned by the Java caller.
            var p0 = Java.Lang.Object.GetObject<Java.Nio.ByteBuffer>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this._parseDetails(p0);
        }

        #endregion

        #region -- DTSSpecificBox.GetContent (Java.Nio.ByteBuffer) --

        /// <summary>
        /// Delegate for Java calls of getContent(ByteBuffer), built lazily by the handler below.
        /// </summary>
        static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
        static IntPtr id_getContent_Ljava_nio_ByteBuffer_;

        /// <summary>
        /// Creates the getContent callback delegate once, then returns the cached instance.
        /// </summary>
        static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler()
        {
            if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
                cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_GetContent_Ljava_nio_ByteBuffer_);
            return cb_getContent_Ljava_nio_ByteBuffer_;
        }

        /// <summary>
        /// Java-to-C# entry for getContent(ByteBuffer). It wraps the box and the buffer without
        /// taking ownership of either reference, then calls the C# GetContent method with the
        /// buffer.
        /// </summary>
        static void n_GetContent_Ljava_nio_ByteBuffer_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The buffer wrapper does not own the reference; the Java caller keeps ownership.
            var p0 = Java.Lang.Object.GetObject<Java.Nio.ByteBuffer>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.GetContent(p0);
        }

        #endregion

        #region -- DTSSpecificBox.GetDashAudioChannelConfiguration () [I --

        /// <summary>
        /// Delegate for Java calls of getDashAudioChannelConfiguration, whose result is an int
        /// array rather than a primitive.
        /// </summary>
        static Delegate cb_getDashAudioChannelConfiguration;

        /// <summary>
        /// Wraps n_GetDashAudioChannelConfiguration on the first request. The Func returns IntPtr
        /// because an array crosses JNI as an object reference.
        /// </summary>
        static Delegate GetGetDashAudioChannelConfigurationHandler()
        {
            if (cb_getDashAudioChannelConfiguration == null)
                cb_getDashAudioChannelConfiguration = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetDashAudioChannelConfiguration);
            return cb_getDashAudioChannelConfiguration;
        }

        /// <summary>
        /// Java-to-C# entry for getDashAudioChannelConfiguration. The C# method produces the
        /// managed int[] that is handed back to Java.
        /// </summary>
        static IntPtr n_GetDashAudioChannelConfiguration(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray(__this.GetDashAudioChannelConfiguration());
        }

        /// <summary>
        /// Method ID of Java getDashAudioChannelConfiguration, resolved on the first call and then
        /// shared.
        /// </summary>
        static IntPtr id_getDashAudioChannelConfiguration;

        [Register("getDashAudioChannelConfiguration", "()[I", "GetGetDashAudioChannelConfigurationHandler")]
        public virtual unsafe int[] GetDashAudioChannelConfiguration()
        {
            // The ID is looked up against class_ref once and reused on the virtual branch.
            if (id_getDashAudioChannelConfiguration == IntPtr.Zero)
                id_getDashAudioChannelConfiguration = JNIEnv.GetMethodID(class_ref, "getDashAudioChannelConfiguration", "()[I");
            try
            {
                // CallObjectMethod returns a local reference to the Java int[]. GetArray turns it
                // into a managed int[] and, because of TransferLocalRef, releases that local
                // reference. A subclass instance takes the non-virtual branch, which calls this
                // class's Java method with an ID looked up on each call.
                if (GetType() == ThresholdType)
                    return (int[])JNIEnv.GetArray(JNIEnv.CallObjectMethod(Handle, id_getDashAudioChannelConfiguration), JniHandleOwnership.TransferLocalRef, typeof(int));
                else
                    return (int[])JNIEnv.GetArray(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getDashAudioChannelConfiguration", "()[I")), JniHandleOwnership.TransferLocalRef, typeof(int));
            }
            finally
            {
            }
        }

        #endregion

    }
}
