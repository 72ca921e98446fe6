/*
 * Lets C# code drive a Java SampleFlags object through JNI, and lets Java reach C# overrides of
 * its members. Each property accessor and GetContent looks up its Java method id once, caches it
 * in a static field, and then calls the Java method on the instance's handle. That call is virtual
 * when the object is exactly SampleFlags and nonvirtual otherwise. In the other direction, each
 * Get…Handler builds and caches a delegate over an n_ method; that method turns the raw Java this
 * pointer back into the managed object and runs its property or method. All id lookups go through
 * class_ref, which resolves the Java class on first use.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Java.Nio;
using System;

namespace Com.Coremedia.Iso.Boxes.Fragment
{
    [global::Android.Runtime.RegisterAttribute("com/coremedia/iso/boxes/fragment/SampleFlags", DoNotGenerateAcw = true)]
    public partial class SampleFlags : global::Java.Lang.Object
    {

        /// <summary>
        /// Holds the Java class handle. It starts at zero, and JNIEnv.FindClass fills it through
        /// the ref parameter, so later reads of class_ref reuse it instead of searching by name
        /// again. The new modifier hides the member of the same name on Java.Lang.Object.
        /// </summary>
        internal static new IntPtr java_class_handle;
        /// <summary>
        /// Every constructor and method-id lookup below goes through this property, so the first
        /// member use on any SampleFlags resolves the Java class.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                // The string is the JNI class name with slashes. It must match the Java class
                // exactly, or the lookup fails and no member can be bound.
                return JNIEnv.FindClass("com/coremedia/iso/boxes/fragment/SampleFlags", ref java_class_handle);
            }
        }

        /// <summary>
        /// Together with ThresholdType, marks where this binding ends and managed subclasses begin.
        /// Members compare GetType() with ThresholdType to pick a virtual or nonvirtual Java call,
        /// and use ThresholdClass as the class whose own implementation a nonvirtual call runs.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return 
                    SampleFlags.class_ref; }
        }

        /// <summary>
        /// Because this returns exactly typeof(SampleFlags), an instance of any managed subclass
        /// fails the GetType() == ThresholdType test in every member below.
        /// </summary>
        protected override global::System.Type ThresholdType
        {
            get { return typeof(SampleFlags); }
        }

        /// <summary>
        /// Wraps an existing Java object instead of creating one. transfer decides whether the
        /// wrapper takes over the given JNI reference or leaves it with the caller.
        /// </summary>
        protected SampleFlags(IntPtr javaReference, JniHandleOwnership transfer) :
            base(javaReference, transfer)
        {
        }


        /// <summary>
        /// Id of the Java no-argument constructor. It is filled on the first direct construction of
        /// an exact SampleFlags and reused afterward.
        /// </summary>
        static IntPtr id_ctor;
        static IntPtr id_ctor_Ljava_nio_ByteBuffer_;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='SampleFlags']/constructor[@name='SampleFlags' and count(parameter)=0]"
        [global::Android.Runtime.RegisterAttribute(".ctor", "()V", "")]
        public SampleFlags() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The base constructor was given IntPtr.Zero, so a nonzero Handle here means a Java
            // peer is already attached. Returning prevents a second Java object from being made
            // for the same wrapper.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // A managed subclass needs a Java object of its own registered Java type rather
                // than plain SampleFlags, so that Java calls to its overridden members come back
                // into managed code. StartCreateInstance with the managed type and "()V" allocates
                // that object.
                if (GetType() != typeof(SampleFlags))
                {
                    // TransferLocalRef hands the new local JNI reference to this wrapper, which
                    // owns it from then on.
                    SetHandle(
                        global::Android.Runtime.JNIEnv.StartCreateInstance(GetType(), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                    // The Java constructor runs only after SetHandle has attached the allocated
                    // object. Any callback the constructor triggers can therefore already find
                    // this managed wrapper.
                    global::Android.Runtime.JNIEnv.FinishCreateInstance(Handle, "()V");
                    // Returning skips the plain SampleFlags path below, which would otherwise
                    // create another Java object.
                    return;
                }

                // Only exact SampleFlags instances reach this point, so one cached constructor id
                // serves them all.
                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
                // Uses the same create-then-construct steps as the subclass branch, but against
                // class_ref and the cached constructor id.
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
        /// Delegate for Java's getIsLeading callback. It is built on the first request, and the
        /// same delegate is returned on every later one.
        /// </summary>
        static Delegate cb_getIsLeading;
#pragma warning disable 0169
        /// <summary>
        /// Found by name through the third string of the RegisterAttribute on the IsLeading getter.
        /// The method name must stay in step with that string. No code in this class calls it
        /// directly.
        /// </summary>
        static Delegate GetGetIsLeadingHandler()
        {
            // JNINativeWrapper.CreateDelegate wraps n_GetIsLeading so Java can call it. The Func
            // type must match "()B", whose Java byte maps to sbyte.
            if (cb_getIsLeading == null)
                cb_getIsLeading = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, sbyte>)n_GetIsLeading);
            return cb_getIsLeading;
        }

        /// <summary>
        /// Entry point from Java. jnienv and native__this arrive as raw pointers, and the sbyte
        /// result returns to Java as a byte.
        /// </summary>
        static sbyte n_GetIsLeading(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer leaves the incoming this reference owned by the Java side. GetObject
            // returns the managed wrapper tied to that Java object.
            global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Reads the property virtually, so a subclass override runs. When that override calls
            // base.IsLeading, the getter takes its nonvirtual branch, which stops the round trip
            // between Java and C#.
            return __this.IsLeading;
        }
#pragma warning restore 0169

        /// <summary>
        /// Delegate for Java's setIsLeading callback, built once by the handler below and then
        /// reused.
        /// </summary>
        static Delegate cb_setIsLeading_B;
#pragma warning disable 0169
        /// <summary>
        /// Named by the "GetSetIsLeading_BHandler" string on the IsLeading setter's Register
        /// attribute. Renaming one without the other breaks the binding of that callback.
        /// </summary>
        static Delegate GetSetIsLeading_BHandler()
        {
            if (cb_setIsLeading_B == null)
                cb_setIsLeading_B = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, sbyte>)n_SetIsLeading_B);
            return cb_setIsLeading_B;
        }

        /// <summary>
        /// Setter callback: Java's setIsLeading reaches a managed override of the IsLeading setter.
        /// </summary>
        static void n_SetIsLeading_B(IntPtr jnienv, IntPtr native__this, sbyte p0)
        {
            // Uses the same wrapper lookup as the getter callback. p0 is the Java byte value
            // passed to setIsLeading.
            global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Assigning through the virtual property lets a managed override of the setter receive
            // the value.
            __this.IsLeading = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Id of Java's getIsLeading. It stays zero until the first get on any instance.
        /// </summary>
        static IntPtr id_getIsLeading;
        /// <summary>
        /// Id of Java's setIsLeading, filled independently on the first set.
        /// </summary>
        static IntPtr id_setIsLeading_B;
        /// <summary>
        /// Bound as a getter and setter pair; each method id is looked up on first use.
        /// </summary>
        public virtual sbyte IsLeading
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='SampleFlags']/method[@name='getIsLeading' and count(parameter)=0]"
            [global::Android.Runtime.RegisterAttribute("getIsLeading", "()B", "GetGetIsLeadingHandler")]
            get
            {
                // "()B" describes a method with no arguments and a Java byte result. If the Java
                // method differs, the lookup fails and the getter cannot run.
                if (id_getIsLeading == IntPtr.Zero)
                    id_getIsLeading = JNIEnv.GetMethodID(class_ref, "getIsLeading", "()B");
                try
                {
                    // An exact SampleFlags uses a plain virtual call. A managed subclass instead
                    // calls SampleFlags's own Java getIsLeading nonvirtually, because a virtual
                    // call on its Java object would dispatch back to the managed override, so an
                    // override calling base.IsLeading would recurse without end. For example, an
                    // instance of a subclass Foo has GetType() == Foo, which differs from
                    // ThresholdType, so the else branch runs. That branch looks up the id on every
                    // call rather than caching it.
                    if (GetType() == ThresholdType)
                        return JNIEnv.CallByteMethod(Handle, id_getIsLeading);
                    else
                        return JNIEnv.CallNonvirtualByteMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getIsLeading", "()B"));
                }
                finally
                {
                }
            }
            // Pairs the Java name and the "(B)V" signature with the handler that lets Java reach a
            // managed override of this setter.
            [Register ("setIsLeading", "(B)V", "GetSetIsLeading_BHandler")]
            set {
                // Has its own cache field because the setter is a separate Java method with its
                // own signature.
                if (id_setIsLeading_B == IntPtr.Zero)
                    id_setIsLeading_B = JNIEnv.GetMethodID (class_ref, "setIsLeading", "(B)V");
                try {
                    // Follows the same dispatch rule as the getter. new JValue(value) packs the
                    // sbyte as the single Java byte argument.
                    if (GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_setIsLeading_B, new JValue (value));
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setIsLeading", "(B)V"), new JValue (value));
                } finally {
                }
            }
        }

        /// <summary>
        /// Delegate for the getReserved callback. Java int maps directly to C# int, so no
        /// conversion happens in either direction.
        /// </summary>
        static Delegate cb_getReserved;
#pragma warning disable 0169
        /// <summary>
        /// Named by the third string of the Reserved getter's attribute, like every Get…Handler in
        /// this class.
        /// </summary>
        static Delegate GetGetReservedHandler()
        {
            if (cb_getReserved == null)
                cb_getReserved = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetReserved);
            return cb_getReserved;
        }

        /// <summary>
        /// Called from Java only when a managed subclass is involved. It returns the managed
        /// property value as Java's int result.
        /// </summary>
        static int n_GetReserved(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A virtual read, so a subclass override of Reserved answers Java's call.
            return __this.Reserved;
        }
#pragma warning restore 0169

        /// <summary>
        /// Delegate for the setReserved callback, created once on first request.
        /// </summary>
        static Delegate cb_setReserved_I;
#pragma warning disable 0169
        static Delegate GetSetReserved_IHandler()
        {
            if (cb_setReserved_I == null)
                cb_setReserved_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>)n_SetReserved_I);
            return cb_setReserved_I;
        }

        /// <summary>
        /// Turns Java's this pointer back into the wrapper and passes the int argument on to the
        /// property setter.
        /// </summary>
        static void n_SetReserved_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Reserved = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Id for getReserved, filled on its first use.
        /// </summary>
        static IntPtr id_getReserved;
        /// <summary>
        /// Id for setReserved, filled on its first use, separately from the getter.
        /// </summary>
        static IntPtr id_setReserved_I;
        public virtual int Reserved
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='SampleFlags']/method[@name='getReserved' and count(parameter)=0]"
            [global::Android.Runtime.RegisterAttribute("getReserved", "()I", "GetGetReservedHandler")]
            get
            {
                // "()I" names a no-argument method that returns a Java int.
                if (id_getReserved == IntPtr.Zero)
                    id_getReserved = JNIEnv.GetMethodID(class_ref, "getReserved", "()I");
                try
                {
                    // An exact SampleFlags calls virtually. Subclasses call SampleFlags's Java
                    // getReserved nonvirtually, so a base call from an override cannot bounce back
                    // into that override.
                    if (GetType() == ThresholdType)
                        return JNIEnv.CallIntMethod(Handle, id_getReserved);
                    else
                        return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getReserved", "()I"));
                }
                finally
                {
                }
            }
            // "(I)V" means one int argument and no result.
            [Register ("setReserved", "(I)V", "GetSetReserved_IHandler")]
            set {
                if (id_setReserved_I == IntPtr.Zero)
                    id_setReserved_I = JNIEnv.GetMethodID (class_ref, "setReserved", "(I)V");
                try {
                    // JValue carries the int as the only argument to setReserved.
                    if (GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_setReserved_I, new JValue (value));
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setReserved", "(I)V"), new JValue (value));
                } finally {
                }
            }
        }

        /// <summary>
        /// Caches the callback delegate for getSampleDegradationPriority after the first request.
        /// </summary>
        static Delegate cb_getSampleDegradationPriority;
#pragma warning disable 0169
        static Delegate GetGetSampleDegradationPriorityHandler()
        {
            if (cb_getSampleDegradationPriority == null)
                cb_getSampleDegradationPriority = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetSampleDegradationPriority);
            return cb_getSampleDegradationPriority;
        }

        /// <summary>
        /// Runs when Java calls getSampleDegradationPriority on a managed subclass. It finds the
        /// wrapper and returns its property value.
        /// </summary>
        static int n_GetSampleDegradationPriority(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.SampleDegradationPriority;
        }
#pragma warning restore 0169

        static Delegate cb_setSampleDegradationPriority_I;
#pragma warning disable 0169
        static Delegate GetSetSampleDegradationPriority_IHandler()
        {
            if (cb_setSampleDegradationPriority_I == null)
                cb_setSampleDegradationPriority_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>)n_SetSampleDegradationPriority_I);
            return cb_setSampleDegradationPriority_I;
        }

        /// <summary>
        /// Stores the int from Java through the virtual property, so an overriding setter sees it.
        /// </summary>
        static void n_SetSampleDegradationPriority_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SampleDegradationPriority = p0;
        }
#pragma warning restore 0169

        static IntPtr id_getSampleDegradationPriority;
        static IntPtr id_setSampleDegradationPriority_I;
        /// <summary>
        /// The value lives entirely in the Java object. This wrapper keeps no copy, so every get
        /// and set crosses JNI.
        /// </summary>
        public virtual int SampleDegradationPriority
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='SampleFlags']/method[@name='getSampleDegradationPriority' and count(parameter)=0]"
            [global::Android.Runtime.RegisterAttribute("getSampleDegradationPriority", "()I", "GetGetSampleDegradationPriorityHandler")]
            get
            {
                // The first read on any instance resolves the id, and all later reads share it.
                if (id_getSampleDegradationPriority == IntPtr.Zero)
                    id_getSampleDegradationPriority = JNIEnv.GetMethodID(class_ref, "getSampleDegradationPriority", "()I");
                try
                {
                    // Chooses between a virtual and a nonvirtual call in the same way as the other
                    // getters, keyed on GetType() == ThresholdType.
                    if (GetType() == ThresholdType)
                        return JNIEnv.CallIntMethod(Handle, id_getSampleDegradationPriority);
                    else
                        return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getSampleDegradationPriority", "()I"));
                }
                finally
                {
                }
            }
            [Register ("setSampleDegradationPriority", "(I)V", "GetSetSampleDegradationPriority_IHandler")]
            set {
                if (id_setSampleDegradationPriority_I == IntPtr.Zero)
                    id_setSampleDegradationPriority_I = JNIEnv.GetMethodID (class_ref, "setSampleDegradationPriority", "(I)V");
                try {
                    // An override's base setter lands in the else branch, which writes through
                    // SampleFlags's own Java setter.
                    if (GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_setSampleDegradationPriority_I, new JValue (value));
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSampleDegradationPriority", "(I)V"), new JValue (value));
                } finally {
                }
            }
        }

        /// <summary>
        /// Delegate cache for getSampleDependsOn callbacks. It stays null until
        /// GetGetSampleDependsOnHandler first runs.
        /// </summary>
        static Delegate cb_getSampleDependsOn;
#pragma warning disable 0169
        static Delegate GetGetSampleDependsOnHandler()
        {
            if (cb_getSampleDependsOn == null)
                cb_getSampleDependsOn = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetSampleDependsOn);
            return cb_getSampleDependsOn;
        }

        /// <summary>
        /// Maps Java's call on a managed subclass to that subclass's SampleDependsOn getter.
        /// </summary>
        static int n_GetSampleDependsOn(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.SampleDependsOn;
        }
#pragma warning restore 0169

        static Delegate cb_setSampleDependsOn_I;
#pragma warning disable 0169
        static Delegate GetSetSampleDependsOn_IHandler()
        {
            if (cb_setSampleDependsOn_I == null)
                cb_setSampleDependsOn_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>)n_SetSampleDependsOn_I);
            return cb_setSampleDependsOn_I;
        }

        /// <summary>
        /// The int from Java goes to the property setter unchanged.
        /// </summary>
        static void n_SetSampleDependsOn_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SampleDependsOn = p0;
        }
#pragma warning restore 0169

        static IntPtr id_getSampleDependsOn;
        static IntPtr id_setSampleDependsOn_I;
        /// <summary>
        /// Reads and writes Java's value as a plain int. This class applies no range check, so any
        /// int reaches the Java setter as given.
        /// </summary>
        public virtual int SampleDependsOn
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='SampleFlags']/method[@name='getSampleDependsOn' and count(parameter)=0]"
            [global::Android.Runtime.RegisterAttribute("getSampleDependsOn", "()I", "GetGetSampleDependsOnHandler")]
            get
            {
                // The id is resolved against class_ref, not the runtime type, so subclasses share
                // the same cached id.
                if (id_getSampleDependsOn == IntPtr.Zero)
                    id_getSampleDependsOn = JNIEnv.GetMethodID(class_ref, "getSampleDependsOn", "()I");
                try
                {
                    if (GetType() == ThresholdType)
                        return JNIEnv.CallIntMethod(Handle, id_getSampleDependsOn);
                    else
                        return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getSampleDependsOn", "()I"));
                }
                finally
                {
                }
            }
            [Register ("setSampleDependsOn", "(I)V", "GetSetSampleDependsOn_IHandler")]
            set {
                if (id_setSampleDependsOn_I == IntPtr.Zero)
                    id_setSampleDependsOn_I = JNIEnv.GetMethodID (class_ref, "setSampleDependsOn", "(I)V");
                try {
                    // For subclasses, the nonvirtual call runs SampleFlags's Java
                    // setSampleDependsOn rather than an override.
                    if (GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_setSampleDependsOn_I, new JValue (value));
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSampleDependsOn", "(I)V"), new JValue (value));
                } finally {
                }
            }
        }

        /// <summary>
        /// Cache for the getSampleHasRedundancy callback delegate.
        /// </summary>
        static Delegate cb_getSampleHasRedundancy;
#pragma warning disable 0169
        static Delegate GetGetSampleHasRedundancyHandler()
        {
            if (cb_getSampleHasRedundancy == null)
                cb_getSampleHasRedundancy = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetSampleHasRedundancy);
            return cb_getSampleHasRedundancy;
        }

        /// <summary>
        /// Runs when Java calls getSampleHasRedundancy on a managed subclass's Java object, and
        /// returns the managed property value.
        /// </summary>
        static int n_GetSampleHasRedundancy(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.SampleHasRedundancy;
        }
#pragma warning restore 0169

        static Delegate cb_setSampleHasRedundancy_I;
#pragma warning disable 0169
        static Delegate GetSetSampleHasRedundancy_IHandler()
        {
            if (cb_setSampleHasRedundancy_I == null)
                cb_setSampleHasRedundancy_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>)n_SetSampleHasRedundancy_I);
            return cb_setSampleHasRedundancy_I;
        }

        /// <summary>
        /// Passes Java's int argument to the managed setter, where an override can act on it.
        /// </summary>
        static void n_SetSampleHasRedundancy_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SampleHasRedundancy = p0;
        }
#pragma warning restore 0169

        static IntPtr id_getSampleHasRedundancy;
        static IntPtr id_setSampleHasRedundancy_I;
        /// <summary>
        /// Int property that follows the same Java-backed get and set pattern as the others.
        /// </summary>
        public virtual int SampleHasRedundancy
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='SampleFlags']/method[@name='getSampleHasRedundancy' and count(parameter)=0]"
            [global::Android.Runtime.RegisterAttribute("getSampleHasRedundancy", "()I", "GetGetSampleHasRedundancyHandler")]
            get
            {
                if (id_getSampleHasRedundancy == IntPtr.Zero)
                    id_getSampleHasRedundancy = JNIEnv.GetMethodID(class_ref, "getSampleHasRedundancy", "()I");
                try
                {
                    // Uses the virtual call for exact SampleFlags and the nonvirtual one for
                    // subclasses.
                    if (GetType() == ThresholdType)
                        return JNIEnv.CallIntMethod(Handle, id_getSampleHasRedundancy);
                    else
                        return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getSampleHasRedundancy", "()I"));
                }
                finally
                {
                }
            }
            [Register ("setSampleHasRedundancy", "(I)V", "GetSetSampleHasRedundancy_IHandler")]
            set {
                if (id_setSampleHasRedundancy_I == IntPtr.Zero)
                    id_setSampleHasRedundancy_I = JNIEnv.GetMethodID (class_ref, "setSampleHasRedundancy", "(I)V");
                try {
                    // new JValue(value) wraps the int as the Java argument.
                    if (GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_setSampleHasRedundancy_I, new JValue (value));
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSampleHasRedundancy", "(I)V"), new JValue (value));
                } finally {
                }
            }
        }

        /// <summary>
        /// Delegate cache for the getSampleIsDependedOn callback, reused after it is first built.
        /// </summary>
        static Delegate cb_getSampleIsDependedOn;
#pragma warning disable 0169
        static Delegate GetGetSampleIsDependedOnHandler()
        {
            if (cb_getSampleIsDependedOn == null)
                cb_getSampleIsDependedOn = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetSampleIsDependedOn);
            return cb_getSampleIsDependedOn;
        }

        /// <summary>
        /// Gets the wrapper for Java's this and returns its SampleIsDependedOn value to Java.
        /// </summary>
        static int n_GetSampleIsDependedOn(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.SampleIsDependedOn;
        }
#pragma warning restore 0169

        static Delegate cb_setSampleIsDependedOn_I;
#pragma warning disable 0169
        static Delegate GetSetSampleIsDependedOn_IHandler()
        {
            if (cb_setSampleIsDependedOn_I == null)
                cb_setSampleIsDependedOn_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>)n_SetSampleIsDependedOn_I);
            return cb_setSampleIsDependedOn_I;
        }

        /// <summary>
        /// Hands the incoming int to the managed setter, so an override receives it.
        /// </summary>
        static void n_SetSampleIsDependedOn_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SampleIsDependedOn = p0;
        }
#pragma warning restore 0169

        static IntPtr id_getSampleIsDependedOn;
        static IntPtr id_setSampleIsDependedOn_I;
        /// <summary>
        /// Backed by Java getSampleIsDependedOn and setSampleIsDependedOn. Nothing is stored on the
        /// managed side.
        /// </summary>
        public virtual int SampleIsDependedOn
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='SampleFlags']/method[@name='getSampleIsDependedOn' and count(parameter)=0]"
            [global::Android.Runtime.RegisterAttribute("getSampleIsDependedOn", "()I", "GetGetSampleIsDependedOnHandler")]
            get
            {
                if (id_getSampleIsDependedOn == IntPtr.Zero)
                    id_getSampleIsDependedOn = JNIEnv.GetMethodID(class_ref, "getSampleIsDependedOn", "()I");
                try
                {
                    // Uses the same virtual-or-nonvirtual choice as every getter in this class.
                    if (GetType() == ThresholdType)
                        return JNIEnv.CallIntMethod(Handle, id_getSampleIsDependedOn);
                    else
                        return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getSampleIsDependedOn", "()I"));
                }
                finally
                {
                }
            }
            [Register ("setSampleIsDependedOn", "(I)V", "GetSetSampleIsDependedOn_IHandler")]
            set {
                if (id_setSampleIsDependedOn_I == IntPtr.Zero)
                    id_setSampleIsDependedOn_I = JNIEnv.GetMethodID (class_ref, "setSampleIsDependedOn", "(I)V");
                try {
                    // For subclasses, a nonvirtual set keeps a base call from an override out of
                    // that override.
                    if (GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_setSampleIsDependedOn_I, new JValue (value));
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSampleIsDependedOn", "(I)V"), new JValue (value));
                } finally {
                }
            }
        }

        /// <summary>
        /// Delegate cache for the isSampleIsDifferenceSample callback. Its Func returns bool to
        /// match the Java "()Z" boolean result.
        /// </summary>
        static Delegate cb_isSampleIsDifferenceSample;
#pragma warning disable 0169
        static Delegate GetIsSampleIsDifferenceSampleHandler()
        {
            if (cb_isSampleIsDifferenceSample == null)
                cb_isSampleIsDifferenceSample = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_IsSampleIsDifferenceSample);
            return cb_isSampleIsDifferenceSample;
        }

        /// <summary>
        /// Returns the managed bool property to Java as a boolean.
        /// </summary>
        static bool n_IsSampleIsDifferenceSample(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.SampleIsDifferenceSample;
        }
#pragma warning restore 0169

        static Delegate cb_setSampleIsDifferenceSample_Z;
#pragma warning disable 0169
        static Delegate GetSetSampleIsDifferenceSample_ZHandler()
        {
            if (cb_setSampleIsDifferenceSample_Z == null)
                cb_setSampleIsDifferenceSample_Z = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, bool>)n_SetSampleIsDifferenceSample_Z);
            return cb_setSampleIsDifferenceSample_Z;
        }

        /// <summary>
        /// p0 arrives as a bool converted from the Java boolean argument.
        /// </summary>
        static void n_SetSampleIsDifferenceSample_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SampleIsDifferenceSample = p0;
        }
#pragma warning restore 0169

        static IntPtr id_isSampleIsDifferenceSample;
        static IntPtr id_setSampleIsDifferenceSample_Z;
        /// <summary>
        /// Boolean property. Its Java getter name begins with "is" rather than "get", and the id
        /// field, handler and Register string all use that exact name.
        /// </summary>
        public virtual bool SampleIsDifferenceSample
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='SampleFlags']/method[@name='isSampleIsDifferenceSample' and count(parameter)=0]"
            [global::Android.Runtime.RegisterAttribute("isSampleIsDifferenceSample", "()Z", "GetIsSampleIsDifferenceSampleHandler")]
            get
            {
                // "()Z" is the JNI signature of a no-argument method returning boolean.
                if (id_isSampleIsDifferenceSample == IntPtr.Zero)
                    id_isSampleIsDifferenceSample = JNIEnv.GetMethodID(class_ref, "isSampleIsDifferenceSample", "()Z");
                try
                {
                    // CallBooleanMethod hands back the Java boolean as a C# bool.
                    if (GetType() == ThresholdType)
                        return JNIEnv.CallBooleanMethod(Handle, id_isSampleIsDifferenceSample);
                    else
                        return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "isSampleIsDifferenceSample", "()Z"));
                }
                finally
                {
                }
            }
            [Register ("setSampleIsDifferenceSample", "(Z)V", "GetSetSampleIsDifferenceSample_ZHandler")]
            set {
                if (id_setSampleIsDifferenceSample_Z == IntPtr.Zero)
                    id_setSampleIsDifferenceSample_Z = JNIEnv.GetMethodID (class_ref, "setSampleIsDifferenceSample", "(Z)V");
                try {
                    // new JValue(value) packs the bool as the single Java boolean argument for
                    // "(Z)V".
                    if (GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_setSampleIsDifferenceSample_Z, new JValue (value));
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSampleIsDifferenceSample", "(Z)V"), new JValue (value));
                } finally {
                }
            }
        }

        /// <summary>
        /// Delegate cache for the getSamplePaddingValue callback.
        /// </summary>
        static Delegate cb_getSamplePaddingValue;
#pragma warning disable 0169
        static Delegate GetGetSamplePaddingValueHandler()
        {
            if (cb_getSamplePaddingValue == null)
                cb_getSamplePaddingValue = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetSamplePaddingValue);
            return cb_getSamplePaddingValue;
        }

        /// <summary>
        /// Returns the SamplePaddingValue of the wrapper found for Java's this.
        /// </summary>
        static int n_GetSamplePaddingValue(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.SamplePaddingValue;
        }
#pragma warning restore 0169

        static Delegate cb_setSamplePaddingValue_I;
#pragma warning disable 0169
        static Delegate GetSetSamplePaddingValue_IHandler()
        {
            if (cb_setSamplePaddingValue_I == null)
                cb_setSamplePaddingValue_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>)n_SetSamplePaddingValue_I);
            return cb_setSamplePaddingValue_I;
        }

        /// <summary>
        /// Forwards the Java int to the managed setter, so an override sees the new value.
        /// </summary>
        static void n_SetSamplePaddingValue_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SamplePaddingValue = p0;
        }
#pragma warning restore 0169

        static IntPtr id_getSamplePaddingValue;
        static IntPtr id_setSamplePaddingValue_I;
        /// <summary>
        /// Int property backed by Java getSamplePaddingValue and setSamplePaddingValue, with no
        /// managed copy.
        /// </summary>
        public virtual int SamplePaddingValue
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='SampleFlags']/method[@name='getSamplePaddingValue' and count(parameter)=0]"
            [global::Android.Runtime.RegisterAttribute("getSamplePaddingValue", "()I", "GetGetSamplePaddingValueHandler")]
            get
            {
                if (id_getSamplePaddingValue == IntPtr.Zero)
                    id_getSamplePaddingValue = JNIEnv.GetMethodID(class_ref, "getSamplePaddingValue", "()I");
                try
                {
                    // Follows the same dispatch rule, so an override calling
                    // base.SamplePaddingValue reaches Java's own implementation.
                    if (GetType() == ThresholdType)
                        return JNIEnv.CallIntMethod(Handle, id_getSamplePaddingValue);
                    else
                        return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getSamplePaddingValue", "()I"));
                }
                finally
                {
                }
            }
            [Register ("setSamplePaddingValue", "(I)V", "GetSetSamplePaddingValue_IHandler")]
            set {
                if (id_setSamplePaddingValue_I == IntPtr.Zero)
                    id_setSamplePaddingValue_I = JNIEnv.GetMethodID (class_ref, "setSamplePaddingValue", "(I)V");
                try {
                    // The setter writes through to the Java object on every assignment.
                    if (GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_setSamplePaddingValue_I, new JValue (value));
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSamplePaddingValue", "(I)V"), new JValue (value));
                } finally {
                }
            }
        }

        /// <summary>
        /// Delegate for Java calls to getContent on a managed subclass. Unlike the property
        /// callbacks, it returns nothing and takes an extra object reference.
        /// </summary>
        static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
        /// <summary>
        /// The Action type matches "(Ljava/nio/ByteBuffer;)V", in which the ByteBuffer arrives as a
        /// raw IntPtr reference.
        /// </summary>
        static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler()
        {
            if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
                cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_GetContent_Ljava_nio_ByteBuffer_);
            return cb_getContent_Ljava_nio_ByteBuffer_;
        }

        /// <summary>
        /// native_p0 is the Java ByteBuffer reference. It is wrapped before the managed GetContent
        /// sees it.
        /// </summary>
        static void n_GetContent_Ljava_nio_ByteBuffer_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // DoNotTransfer means the wrapper does not take over the caller's reference to the
            // buffer. Unlike the lookup of this above, this GetObject call is given no jnienv.
            global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer>(native_p0, JniHandleOwnership.DoNotTransfer);
            // A virtual call, so a subclass's override of GetContent handles the buffer.
            __this.GetContent(p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Id of Java's getContent(ByteBuffer), cached after the first call.
        /// </summary>
        static IntPtr id_getContent_Ljava_nio_ByteBuffer_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='SampleFlags']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
        [global::Android.Runtime.RegisterAttribute("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
        public virtual unsafe void GetContent(global::Java.Nio.ByteBuffer byteBuffer)
        {
            // The first call on any instance resolves the id against class_ref.
            if (id_getContent_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
                id_getContent_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID(class_ref, "getContent", "(Ljava/nio/ByteBuffer;)V");
            try
            {
                // A one-slot JValue array on the stack carries the single argument. stackalloc is
                // why the method is marked unsafe, and the memory is released when the method
                // returns.
                JValue* __args = stackalloc JValue[1];
                // new JValue(byteBuffer) passes the buffer's Java reference. Java works on that
                // same buffer object, so any change it makes to contents or position shows through
                // the C# ByteBuffer afterward.
                __args[0] = new JValue(byteBuffer);
                // Uses the same dispatch rule as the properties. A subclass override calling
                // base.GetContent reaches SampleFlags's Java getContent nonvirtually instead of
                // looping back into itself.
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_getContent_Ljava_nio_ByteBuffer_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getContent", "(Ljava/nio/ByteBuffer;)V"), __args);
            }
            finally
            {
            }
        }

    }
}
