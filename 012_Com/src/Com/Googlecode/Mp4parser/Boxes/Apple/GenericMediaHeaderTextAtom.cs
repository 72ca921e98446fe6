/*
 * Wraps a Java class over JNI so managed code can create it, read its content size, and get and
 * set nine integer properties, while managed subclasses can override those members. Each managed
 * call looks up a JNI method ID, caches it in a static field, and then calls Java in one of two
 * ways. The call is virtual when the object's runtime type is exactly this class, and non-virtual
 * against the class reference when it is a subclass. The reverse path runs through delegates that
 * are built on first request and named in the Register attributes: Java calls an n_ method, which
 * finds the managed peer for the Java handle and invokes the matching property or method on it.
 * The class reference, method IDs and delegates are static, so all instances share them.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Java.Nio;

namespace Com.Googlecode.Mp4parser.Boxes.Apple
{
    [global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/apple/GenericMediaHeaderTextAtom", DoNotGenerateAcw=true)]
    public partial class GenericMediaHeaderTextAtom : global::Com.Googlecode.Mp4parser.AbstractBox
    {

        /// <summary>
        /// Used when a Java object already exists and needs a managed peer; the transfer flag tells
        /// the base class whether this wrapper takes over the given JNI reference or leaves it with
        /// the caller.
        /// </summary>
        protected GenericMediaHeaderTextAtom (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates the Java object through its no-argument constructor and binds it to this
        /// wrapper.
        /// </summary>
        [Register(".ctor", "()V", "")]
        public GenericMediaHeaderTextAtom() : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means a Java-side construction has already bound this peer;
            // returning keeps that binding instead of creating a second Java object for the same
            // wrapper.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // A managed subclass needs its own Java counterpart so that Java calls reach its
                // overrides, so creation goes by managed type and lets the runtime pick that class
                // rather than this one.
                var __type = this.GetType();
                if (__type != typeof (Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom)) {
                    // StartCreateInstance returns a local reference that lives only for the
                    // current JNI frame; TransferLocalRef lets SetHandle take ownership of it and
                    // keep a lasting reference in its place.
                    SetHandle(
                            JNIEnv.StartCreateInstance (__type, "()V"),
                            JniHandleOwnership.TransferLocalRef);
                    // FinishCreateInstance runs the ()V constructor on the allocated object and
                    // works on Handle, so it must come after SetHandle.
                    JNIEnv.FinishCreateInstance (Handle, "()V");
                } else {
                    // On the exact type, the constructor ID is looked up once on class_ref and
                    // then reused from the static field by every later construction.
                    if (id_ctor == IntPtr.Zero)
                        id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
                    SetHandle (
                            JNIEnv.StartCreateInstance (class_ref, id_ctor),
                            JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
                }
            } finally {
            }
        }

        /// <summary>
        /// Starts as IntPtr.Zero and is filled by FindClass through the ref argument, so the class
        /// is looked up by name only until the first success.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Every method ID lookup and non-virtual call in this class goes through this property, so
        /// the class name string must match the Java class exactly or all of them fail.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/googlecode/mp4parser/boxes/apple/GenericMediaHeaderTextAtom", ref java_class_handle);
            }
        }

        /// <summary>
        /// Marks where the Java and managed hierarchies meet; every member compares GetType() with
        /// ThresholdType and, for subclasses, calls Java non-virtually on this class reference.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        /// <summary>
        /// Returns this exact class rather than GetType(), so for any subclass instance the
        /// comparison in each member fails and the non-virtual branch is taken.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom); }
        }

        static Delegate cb_getContentSize;
        /// <summary>
        /// Builds the delegate on the first request and returns the same instance afterwards; the
        /// Register attribute on ContentSize names this method as the handler that supplies it.
        /// </summary>
        static Delegate GetGetContentSizeHandler ()
        {
            if (cb_getContentSize == null)
                cb_getContentSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContentSize);
            return cb_getContentSize;
        }

        /// <summary>
        /// Entry point when Java calls getContentSize on an object with a managed peer; the first
        /// argument is the JNI environment and the second is the Java this.
        /// </summary>
        static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because native__this belongs to the current JNI call; GetObject
            // returns the managed peer bound to that Java object, and reading ContentSize on it
            // dispatches to the most derived override.
            Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ContentSize;
        }

#pragma warning disable 0169
        /// <summary>
        /// Maps Java's long-returning getContentSize, signature ()J, to a 64-bit C# long, so no
        /// narrowing happens between the two sides.
        /// </summary>
        protected override long ContentSize {
            [Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
            get {
                // Cached on first use; concurrent first calls may both look it up, and each stores
                // an ID for the same method.
                if (id_getContentSize == IntPtr.Zero)
                    id_getContentSize = JNIEnv.GetMethodID (class_ref, "getContentSize", "()J");
                try {

                    // A subclass takes the non-virtual call because a virtual one would reach the
                    // Java subclass, which calls back into the managed override; when that
                    // override calls base.ContentSize, the non-virtual call runs this class's Java
                    // body instead of looping. The ID for that branch is looked up on every call,
                    // not cached.
                    if (GetType () == ThresholdType)
                        return JNIEnv.CallLongMethod  (Handle, id_getContentSize);
                    else
                        return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContentSize", "()J"));
                } finally {
                }
            }
        }
#pragma warning restore 0169

        /// <summary>
        /// Constructor ID for ()V on class_ref, shared by all instances and set only by the first
        /// construction of the exact type.
        /// </summary>
        static IntPtr id_ctor;
        /// <summary>
        /// Set by the first read of ContentSize on any instance, though only the exact-type branch
        /// uses it.
        /// </summary>
        static IntPtr id_getContentSize;
        /// <summary>
        /// Callback delegate for getUnknown_1; the handler, n_ method and property that follow use
        /// the getContentSize pattern with an int in place of a long.
        /// </summary>
        static Delegate cb_getUnknown_1;
        static Delegate GetGetUnknown_1Handler ()
        {
            if (cb_getUnknown_1 == null)
                cb_getUnknown_1 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetUnknown_1);
            return cb_getUnknown_1;
        }

        /// <summary>
        /// Java int and C# int are both 32-bit signed, so the value from Unknown_1 passes through
        /// unchanged, negative values included.
        /// </summary>
        static int n_GetUnknown_1 (IntPtr jnienv, IntPtr native__this)
        {
            Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Unknown_1;
        }

        static Delegate cb_setUnknown_1_I;
        static Delegate GetSetUnknown_1_IHandler ()
        {
            if (cb_setUnknown_1_I == null)
                cb_setUnknown_1_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetUnknown_1_I);
            return cb_setUnknown_1_I;
        }

        /// <summary>
        /// Receives the int from Java's setUnknown_1 and assigns it to the managed property, so a
        /// setter override sees the value before any Java base setter runs.
        /// </summary>
        static void n_SetUnknown_1_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Unknown_1 = p0;
        }

#pragma warning disable 0169
        /// <summary>
        /// Virtual so a managed subclass can override it; each accessor's Register attribute gives
        /// the Java method name, its JNI signature and the handler that builds its callback
        /// delegate.
        /// </summary>
        public virtual int Unknown_1 {
            [Register ("getUnknown_1", "()I", "GetGetUnknown_1Handler")]
            get {
                if (id_getUnknown_1 == IntPtr.Zero)
                    id_getUnknown_1 = JNIEnv.GetMethodID (class_ref, "getUnknown_1", "()I");
                try {

                    // For example, reading Unknown_1 on a plain instance finds GetType() equal to
                    // ThresholdType and returns CallIntMethod(Handle, id_getUnknown_1); on a
                    // subclass instance the test fails and getUnknown_1 runs non-virtually on the
                    // base Java class.
                    if (GetType () == ThresholdType)
                        return JNIEnv.CallIntMethod  (Handle, id_getUnknown_1);
                    else
                        return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUnknown_1", "()I"));
                } finally {
                }
            }
        	// The signature (I)V means one int argument and a void return, matching the Action
        	// delegate used for this setter's callback.
        	[Register ("setUnknown_1", "(I)V", "GetSetUnknown_1_IHandler")]
        	set {
        		// Getter and setter keep separate ID fields, so a read does not fill the setter's
        		// ID; each is looked up on its own first use.
        		if (id_setUnknown_1_I == IntPtr.Zero)
        			id_setUnknown_1_I = JNIEnv.GetMethodID (class_ref, "setUnknown_1", "(I)V");
        		try {
        			// new JValue(value) packs the int into the argument form JNI expects; there is
        			// no range check here, so any int, such as -1 or int.MaxValue, reaches the
        			// Java setter as is.
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setUnknown_1_I, new JValue (value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setUnknown_1", "(I)V"), new JValue (value));
        		} finally {
        		}
        	}
        }
#pragma warning restore 0169

        /// <summary>
        /// Filled on the first read of Unknown_1 on any instance, because the lookup comes before
        /// the type test.
        /// </summary>
        static IntPtr id_getUnknown_1;
        static IntPtr id_setUnknown_1_I;
        /// <summary>
        /// From here, each of Unknown_2 through Unknown_9 repeats the Unknown_1 set with only the
        /// Java method name changed, so a change to the dispatch rule has to be made in every copy.
        /// </summary>
        static Delegate cb_getUnknown_2;
        static Delegate GetGetUnknown_2Handler ()
        {
            if (cb_getUnknown_2 == null)
                cb_getUnknown_2 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetUnknown_2);
            return cb_getUnknown_2;
        }

        /// <summary>
        /// Runs when Java calls getUnknown_2 on an object whose peer is a managed subclass, and
        /// returns whatever the most derived managed getter produces.
        /// </summary>
        static int n_GetUnknown_2 (IntPtr jnienv, IntPtr native__this)
        {
            Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Unknown_2;
        }

        static Delegate cb_setUnknown_2_I;
        static Delegate GetSetUnknown_2_IHandler ()
        {
            if (cb_setUnknown_2_I == null)
                cb_setUnknown_2_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetUnknown_2_I);
            return cb_setUnknown_2_I;
        }

        /// <summary>
        /// If a setter override calls base.Unknown_2 = p0, that assignment goes non-virtually to
        /// the Java base setter, which ends the round trip instead of calling back here.
        /// </summary>
        static void n_SetUnknown_2_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Unknown_2 = p0;
        }

#pragma warning disable 0169
        /// <summary>
        /// Each read goes to Java; no value is kept on the managed side, so two reads can differ if
        /// Java code changed the value in between.
        /// </summary>
        public virtual int Unknown_2 {
            [Register ("getUnknown_2", "()I", "GetGetUnknown_2Handler")]
            get {
                if (id_getUnknown_2 == IntPtr.Zero)
                    id_getUnknown_2 = JNIEnv.GetMethodID (class_ref, "getUnknown_2", "()I");
                try {

                    if (GetType () == ThresholdType)
                        return JNIEnv.CallIntMethod  (Handle, id_getUnknown_2);
                    else
                        return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUnknown_2", "()I"));
                } finally {
                }
            }
        	[Register ("setUnknown_2", "(I)V", "GetSetUnknown_2_IHandler")]
        	set {
        		if (id_setUnknown_2_I == IntPtr.Zero)
        			id_setUnknown_2_I = JNIEnv.GetMethodID (class_ref, "setUnknown_2", "(I)V");
        		try {
        			// For a subclass, setting Unknown_2 = 5 looks up setUnknown_2 on
        			// ThresholdClass and calls it non-virtually with 5, so any Java override of
        			// that method is skipped.
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setUnknown_2_I, new JValue (value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setUnknown_2", "(I)V"), new JValue (value));
        		} finally {
        		}
        	}
        }
#pragma warning restore 0169

        static IntPtr id_getUnknown_2;
        static IntPtr id_setUnknown_2_I;
        static Delegate cb_getUnknown_3;
        /// <summary>
        /// The handler's name must match the third string in the getter's Register attribute,
        /// because that string is how the delegate is found.
        /// </summary>
        static Delegate GetGetUnknown_3Handler ()
        {
            if (cb_getUnknown_3 == null)
                cb_getUnknown_3 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetUnknown_3);
            return cb_getUnknown_3;
        }

        static int n_GetUnknown_3 (IntPtr jnienv, IntPtr native__this)
        {
            Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Unknown_3;
        }

        static Delegate cb_setUnknown_3_I;
        static Delegate GetSetUnknown_3_IHandler ()
        {
            if (cb_setUnknown_3_I == null)
                cb_setUnknown_3_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetUnknown_3_I);
            return cb_setUnknown_3_I;
        }

        /// <summary>
        /// p0 holds the int passed from Java and is forwarded without conversion.
        /// </summary>
        static void n_SetUnknown_3_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Unknown_3 = p0;
        }

#pragma warning disable 0169
        public virtual int Unknown_3 {
            [Register ("getUnknown_3", "()I", "GetGetUnknown_3Handler")]
            get {
                if (id_getUnknown_3 == IntPtr.Zero)
                    id_getUnknown_3 = JNIEnv.GetMethodID (class_ref, "getUnknown_3", "()I");
                try {

                    if (GetType () == ThresholdType)
                        return JNIEnv.CallIntMethod  (Handle, id_getUnknown_3);
                    else
                        return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUnknown_3", "()I"));
                } finally {
                }
            }
        	[Register ("setUnknown_3", "(I)V", "GetSetUnknown_3_IHandler")]
        	set {
        		if (id_setUnknown_3_I == IntPtr.Zero)
        			id_setUnknown_3_I = JNIEnv.GetMethodID (class_ref, "setUnknown_3", "(I)V");
        		try {
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setUnknown_3_I, new JValue (value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setUnknown_3", "(I)V"), new JValue (value));
        		} finally {
        		}
        	}
        }
#pragma warning restore 0169

        /// <summary>
        /// Both IDs are looked up on class_ref, so the virtual branch names the method as this Java
        /// class declares it, while the virtual call itself still reaches any Java override.
        /// </summary>
        static IntPtr id_getUnknown_3;
        static IntPtr id_setUnknown_3_I;
        static Delegate cb_getUnknown_4;
        static Delegate GetGetUnknown_4Handler ()
        {
            if (cb_getUnknown_4 == null)
                cb_getUnknown_4 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetUnknown_4);
            return cb_getUnknown_4;
        }

        static int n_GetUnknown_4 (IntPtr jnienv, IntPtr native__this)
        {
            Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Unknown_4;
        }

        static Delegate cb_setUnknown_4_I;
        static Delegate GetSetUnknown_4_IHandler ()
        {
            if (cb_setUnknown_4_I == null)
                cb_setUnknown_4_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetUnknown_4_I);
            return cb_setUnknown_4_I;
        }

        static void n_SetUnknown_4_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Unknown_4 = p0;
        }

#pragma warning disable 0169
        /// <summary>
        /// A subclass that overrides only the getter or only the setter keeps the other accessor's
        /// Java call shown here.
        /// </summary>
        public virtual int Unknown_4 {
            [Register ("getUnknown_4", "()I", "GetGetUnknown_4Handler")]
            get {
                if (id_getUnknown_4 == IntPtr.Zero)
                    id_getUnknown_4 = JNIEnv.GetMethodID (class_ref, "getUnknown_4", "()I");
                try {

                    // The type test uses exact equality, not inheritance, so a subclass at any
                    // depth takes the non-virtual branch.
                    if (GetType () == ThresholdType)
                        return JNIEnv.CallIntMethod  (Handle, id_getUnknown_4);
                    else
                        return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUnknown_4", "()I"));
                } finally {
                }
            }
        	[Register ("setUnknown_4", "(I)V", "GetSetUnknown_4_IHandler")]
        	set {
        		if (id_setUnknown_4_I == IntPtr.Zero)
        			id_setUnknown_4_I = JNIEnv.GetMethodID (class_ref, "setUnknown_4", "(I)V");
        		try {
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setUnknown_4_I, new JValue (value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setUnknown_4", "(I)V"), new JValue (value));
        		} finally {
        		}
        	}
        }
#pragma warning restore 0169

        static IntPtr id_getUnknown_4;
        static IntPtr id_setUnknown_4_I;
        static Delegate cb_getUnknown_5;
        static Delegate GetGetUnknown_5Handler ()
        {
            if (cb_getUnknown_5 == null)
                cb_getUnknown_5 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetUnknown_5);
            return cb_getUnknown_5;
        }

        static int n_GetUnknown_5 (IntPtr jnienv, IntPtr native__this)
        {
            Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Unknown_5;
        }

        static Delegate cb_setUnknown_5_I;
        static Delegate GetSetUnknown_5_IHandler ()
        {
            if (cb_setUnknown_5_I == null)
                cb_setUnknown_5_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetUnknown_5_I);
            return cb_setUnknown_5_I;
        }

        /// <summary>
        /// Like the other setter callbacks, this routes Java's call through the managed property,
        /// so managed overrides take part even when the caller is Java code.
        /// </summary>
        static void n_SetUnknown_5_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Unknown_5 = p0;
        }

#pragma warning disable 0169
        /// <summary>
        /// Errors from GetMethodID or the Java call propagate out of the accessor; no fallback
        /// value is returned.
        /// </summary>
        public virtual int Unknown_5 {
            [Register ("getUnknown_5", "()I", "GetGetUnknown_5Handler")]
            get {
                if (id_getUnknown_5 == IntPtr.Zero)
                    id_getUnknown_5 = JNIEnv.GetMethodID (class_ref, "getUnknown_5", "()I");
                try {

                    // Reading Unknown_5 on an instance of a class derived from this one compares
                    // two different types, so it calls getUnknown_5 non-virtually on
                    // ThresholdClass with an ID looked up for that call.
                    if (GetType () == ThresholdType)
                        return JNIEnv.CallIntMethod  (Handle, id_getUnknown_5);
                    else
                        return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUnknown_5", "()I"));
                } finally {
                }
            }
        	[Register ("setUnknown_5", "(I)V", "GetSetUnknown_5_IHandler")]
        	set {
        		if (id_setUnknown_5_I == IntPtr.Zero)
        			id_setUnknown_5_I = JNIEnv.GetMethodID (class_ref, "setUnknown_5", "(I)V");
        		try {
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setUnknown_5_I, new JValue (value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setUnknown_5", "(I)V"), new JValue (value));
        		} finally {
        		}
        	}
        }
#pragma warning restore 0169

        static IntPtr id_getUnknown_5;
        static IntPtr id_setUnknown_5_I;
        static Delegate cb_getUnknown_6;
        static Delegate GetGetUnknown_6Handler ()
        {
            if (cb_getUnknown_6 == null)
                cb_getUnknown_6 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetUnknown_6);
            return cb_getUnknown_6;
        }

        static int n_GetUnknown_6 (IntPtr jnienv, IntPtr native__this)
        {
            Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Unknown_6;
        }

        static Delegate cb_setUnknown_6_I;
        static Delegate GetSetUnknown_6_IHandler ()
        {
            if (cb_setUnknown_6_I == null)
                cb_setUnknown_6_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetUnknown_6_I);
            return cb_setUnknown_6_I;
        }

        static void n_SetUnknown_6_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            // Assigning through __this rather than calling Java directly means a subclass without
            // a setter override still ends up in the non-virtual call to the base Java setter.
            Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Unknown_6 = p0;
        }

#pragma warning disable 0169
        public virtual int Unknown_6 {
            [Register ("getUnknown_6", "()I", "GetGetUnknown_6Handler")]
            get {
                if (id_getUnknown_6 == IntPtr.Zero)
                    id_getUnknown_6 = JNIEnv.GetMethodID (class_ref, "getUnknown_6", "()I");
                try {

                    if (GetType () == ThresholdType)
                        return JNIEnv.CallIntMethod  (Handle, id_getUnknown_6);
                    else
                        return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUnknown_6", "()I"));
                } finally {
                }
            }
        	[Register ("setUnknown_6", "(I)V", "GetSetUnknown_6_IHandler")]
        	set {
        		if (id_setUnknown_6_I == IntPtr.Zero)
        			id_setUnknown_6_I = JNIEnv.GetMethodID (class_ref, "setUnknown_6", "(I)V");
        		try {
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setUnknown_6_I, new JValue (value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setUnknown_6", "(I)V"), new JValue (value));
        		} finally {
        		}
        	}
        }
#pragma warning restore 0169

        static IntPtr id_getUnknown_6;
        static IntPtr id_setUnknown_6_I;
        static Delegate cb_getUnknown_7;
        static Delegate GetGetUnknown_7Handler ()
        {
            if (cb_getUnknown_7 == null)
                cb_getUnknown_7 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetUnknown_7);
            return cb_getUnknown_7;
        }

        static int n_GetUnknown_7 (IntPtr jnienv, IntPtr native__this)
        {
            Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Unknown_7;
        }

        static Delegate cb_setUnknown_7_I;
        static Delegate GetSetUnknown_7_IHandler ()
        {
            if (cb_setUnknown_7_I == null)
                cb_setUnknown_7_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetUnknown_7_I);
            return cb_setUnknown_7_I;
        }

        static void n_SetUnknown_7_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Unknown_7 = p0;
        }

#pragma warning disable 0169
        public virtual int Unknown_7 {
            [Register ("getUnknown_7", "()I", "GetGetUnknown_7Handler")]
            get {
                // The getter fills this cached ID even for subclass instances, whose branch looks
                // up its own; the cached ID is then ready for the next exact-type read.
                if (id_getUnknown_7 == IntPtr.Zero)
                    id_getUnknown_7 = JNIEnv.GetMethodID (class_ref, "getUnknown_7", "()I");
                try {

                    if (GetType () == ThresholdType)
                        return JNIEnv.CallIntMethod  (Handle, id_getUnknown_7);
                    else
                        return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUnknown_7", "()I"));
                } finally {
                }
            }
        	[Register ("setUnknown_7", "(I)V", "GetSetUnknown_7_IHandler")]
        	set {
        		if (id_setUnknown_7_I == IntPtr.Zero)
        			id_setUnknown_7_I = JNIEnv.GetMethodID (class_ref, "setUnknown_7", "(I)V");
        		try {
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setUnknown_7_I, new JValue (value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setUnknown_7", "(I)V"), new JValue (value));
        		} finally {
        		}
        	}
        }
#pragma warning restore 0169

        static IntPtr id_getUnknown_7;
        static IntPtr id_setUnknown_7_I;
        static Delegate cb_getUnknown_8;
        static Delegate GetGetUnknown_8Handler ()
        {
            if (cb_getUnknown_8 == null)
                cb_getUnknown_8 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetUnknown_8);
            return cb_getUnknown_8;
        }

        static int n_GetUnknown_8 (IntPtr jnienv, IntPtr native__this)
        {
            Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Unknown_8;
        }

        static Delegate cb_setUnknown_8_I;
        static Delegate GetSetUnknown_8_IHandler ()
        {
            if (cb_setUnknown_8_I == null)
                cb_setUnknown_8_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetUnknown_8_I);
            return cb_setUnknown_8_I;
        }

        static void n_SetUnknown_8_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Because the assignment goes through the virtual property, the most derived managed
            // setter receives p0.
            __this.Unknown_8 = p0;
        }

#pragma warning disable 0169
        public virtual int Unknown_8 {
            [Register ("getUnknown_8", "()I", "GetGetUnknown_8Handler")]
            get {
                if (id_getUnknown_8 == IntPtr.Zero)
                    id_getUnknown_8 = JNIEnv.GetMethodID (class_ref, "getUnknown_8", "()I");
                try {

                    if (GetType () == ThresholdType)
                        return JNIEnv.CallIntMethod  (Handle, id_getUnknown_8);
                    else
                        return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUnknown_8", "()I"));
                } finally {
                }
            }
        	[Register ("setUnknown_8", "(I)V", "GetSetUnknown_8_IHandler")]
        	set {
        		if (id_setUnknown_8_I == IntPtr.Zero)
        			id_setUnknown_8_I = JNIEnv.GetMethodID (class_ref, "setUnknown_8", "(I)V");
        		try {
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setUnknown_8_I, new JValue (value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setUnknown_8", "(I)V"), new JValue (value));
        		} finally {
        		}
        	}
        }
#pragma warning restore 0169

        static IntPtr id_getUnknown_8;
        static IntPtr id_setUnknown_8_I;
        static Delegate cb_getUnknown_9;
        static Delegate GetGetUnknown_9Handler ()
        {
            if (cb_getUnknown_9 == null)
                cb_getUnknown_9 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetUnknown_9);
            return cb_getUnknown_9;
        }

        static int n_GetUnknown_9 (IntPtr jnienv, IntPtr native__this)
        {
            Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Unknown_9;
        }

        static Delegate cb_setUnknown_9_I;
        static Delegate GetSetUnknown_9_IHandler ()
        {
            if (cb_setUnknown_9_I == null)
                cb_setUnknown_9_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetUnknown_9_I);
            return cb_setUnknown_9_I;
        }

        static void n_SetUnknown_9_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // This is the last of the integer setter callbacks; each of the nine differs only in
            // the property it assigns.
            __this.Unknown_9 = p0;
        }

#pragma warning disable 0169
        public virtual int Unknown_9 {
            [Register ("getUnknown_9", "()I", "GetGetUnknown_9Handler")]
            get {
                if (id_getUnknown_9 == IntPtr.Zero)
                    id_getUnknown_9 = JNIEnv.GetMethodID (class_ref, "getUnknown_9", "()I");
                try {

                    if (GetType () == ThresholdType)
                        return JNIEnv.CallIntMethod  (Handle, id_getUnknown_9);
                    else
                        return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUnknown_9", "()I"));
                } finally {
                }
            }
        	[Register ("setUnknown_9", "(I)V", "GetSetUnknown_9_IHandler")]
        	set {
        		if (id_setUnknown_9_I == IntPtr.Zero)
        			id_setUnknown_9_I = JNIEnv.GetMethodID (class_ref, "setUnknown_9", "(I)V");
        		try {
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setUnknown_9_I, new JValue (value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setUnknown_9", "(I)V"), new JValue (value));
        		} finally {
        		}
        	}
        }
#pragma warning restore 0169

        static IntPtr id_getUnknown_9;
        static IntPtr id_setUnknown_9_I;
        /// <summary>
        /// Callback delegate for a Java method that takes a ByteBuffer and returns void, per the
        /// Action&lt;IntPtr, IntPtr, IntPtr&gt; shape: environment, this, and the buffer reference.
        /// </summary>
        static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
        static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
        {
            if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
                cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n__parseDetails_Ljava_nio_ByteBuffer_);
            return cb__parseDetails_Ljava_nio_ByteBuffer_;
        }

        /// <summary>
        /// Wraps the incoming buffer reference in a managed ByteBuffer and then calls _parseDetails
        /// on the peer; DoNotTransfer leaves the JNI reference with the call frame.
        /// </summary>
        static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A null Java buffer reference gives a null p0 here, which is passed on to
            // _parseDetails unchanged.
            global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this._parseDetails (p0);
        }

        static IntPtr id__parseDetails_Ljava_nio_ByteBuffer_;
        static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
        static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
        {
            if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
                cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetContent_Ljava_nio_ByteBuffer_);
            return cb_getContent_Ljava_nio_ByteBuffer_;
        }

        /// <summary>
        /// Mirrors the parse callback: Java passes a buffer and the peer's GetContent receives it
        /// wrapped, so work done through the wrapper acts on the same Java buffer.
        /// </summary>
        static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.GetContent (p0);
        }

        static IntPtr id_getContent_Ljava_nio_ByteBuffer_;
    }
}
