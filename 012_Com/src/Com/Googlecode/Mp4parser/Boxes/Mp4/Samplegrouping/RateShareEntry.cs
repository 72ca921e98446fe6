/*
 * Exposes a Java rate-share sample-group entry and its nested list item type to managed code by
 * forwarding each property and method through JNI to the matching Java getter, setter or method.
 * Managed-to-Java calls use class references and method IDs that are looked up on first use and
 * kept in static fields shared by all instances. Java-to-managed calls, which happen when a
 * managed subclass overrides a member, go through the handler methods named in each Register
 * attribute. Each handler hands back a cached delegate to a static n_ method, which finds the
 * managed object and calls its property. Every forwarding member chooses a virtual or non-virtual
 * JNI call by comparing the runtime type with ThresholdType, so that a managed subclass does not
 * loop back into itself.
 */
using System;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping {
    [global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/mp4/samplegrouping/RateShareEntry", DoNotGenerateAcw=true)]
    public partial class RateShareEntry : global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.GroupEntry {
        /// <summary>
        /// Holds the Java class reference for this type and stays zero until class_ref first
        /// resolves it. The new modifier hides the base class field of the same name, so this type
        /// resolves its own Java class rather than the GroupEntry one.
        /// </summary>
        internal static new IntPtr java_class_handle;
        internal static new IntPtr class_ref {
            get {
                // FindClass fills java_class_handle through the ref parameter on the first call
                // and returns the stored value afterwards, so the class name is resolved only
                // once.
                return JNIEnv.FindClass ("com/googlecode/mp4parser/boxes/mp4/samplegrouping/RateShareEntry", ref java_class_handle);
            }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType mark where the bound Java class ends in the hierarchy.
        /// The dispatch test in each member below compares GetType() against ThresholdType and uses
        /// ThresholdClass for non-virtual calls.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (RateShareEntry); }
        }

        /// <summary>
        /// Wraps a Java object that already exists. transfer tells the base class whether this
        /// wrapper takes over javaReference. GetObject in the n_ callbacks relies on this
        /// constructor when it has to surface a Java reference as this type.
        /// </summary>
        protected RateShareEntry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Method ID of the Java no-argument constructor, looked up only when an exact
        /// RateShareEntry is first constructed from managed code.
        /// </summary>
        static IntPtr id_ctor;
        /// <summary>
        /// The base is given IntPtr.Zero, so no Java object exists when the body starts, and the
        /// body creates one.
        /// </summary>
        [Register (".ctor", "()V", "")]
        public RateShareEntry () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Handle is already non-zero when this object is being built as the managed peer of an
            // existing Java object. Returning here keeps a second Java instance from being
            // created.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // A managed subclass needs its Java side to be an instance of the subclass's own
                // Java peer class, so that Java-side overrides reach the subclass. For that
                // reason, creation goes by the runtime type and the constructor signature rather
                // than by the cached RateShareEntry constructor ID.
                if (GetType () != typeof (RateShareEntry)) {
                    // TransferLocalRef lets the wrapper take over the local reference returned by
                    // StartCreateInstance, so the caller releases nothing.
                    SetHandle (
                        global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V", new JValue [0]),
                        JniHandleOwnership.TransferLocalRef);
                    // The Java constructor runs here, after SetHandle. The managed wrapper is
                    // therefore already bound to the Java object while that constructor executes.
                    global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
                    return;
                }

                // This is the exact-type path. The constructor ID is resolved once and reused for
                // later instances.
                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
                SetHandle (
                    global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor, new JValue [0]),
                    JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
            } finally {
            }
        }

        /// <summary>
        /// Stores the delegate Java uses to call getDiscardPriority on a managed subclass. It is
        /// null until first requested.
        /// </summary>
        static Delegate cb_getDiscardPriority;
#pragma warning disable 0169
        /// <summary>
        /// The third argument of the getter's Register attribute names this handler. The delegate
        /// is built on the first request and the same instance is returned after that.
        /// </summary>
        static Delegate GetGetDiscardPriorityHandler ()
        {
            if (cb_getDiscardPriority == null)
                cb_getDiscardPriority = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, short>) n_GetDiscardPriority);
            return cb_getDiscardPriority;
        }

        /// <summary>
        /// Java calls in here with its own reference to the object. DoNotTransfer leaves that
        /// reference with the caller, and reading the property runs any managed override.
        /// </summary>
        static short n_GetDiscardPriority (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.DiscardPriority;
        }
#pragma warning restore 0169

        /// <summary>
        /// Stores the delegate for Java calls to setDiscardPriority, built lazily in the same way
        /// as the getter's.
        /// </summary>
        static Delegate cb_setDiscardPriority_S;
#pragma warning disable 0169
        static Delegate GetSetDiscardPriority_SHandler ()
        {
            if (cb_setDiscardPriority_S == null)
                cb_setDiscardPriority_S = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, short>) n_SetDiscardPriority_S);
            return cb_setDiscardPriority_S;
        }

        /// <summary>
        /// p0 arrives as the Java short and is assigned as is, so any managed override of the
        /// setter sees exactly the value Java passed.
        /// </summary>
        static void n_SetDiscardPriority_S (IntPtr jnienv, IntPtr native__this, short p0)
        {
            global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.DiscardPriority = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Method IDs for the getter and the setter. They are resolved against class_ref once and
        /// then reused by the virtual path.
        /// </summary>
        static IntPtr id_getDiscardPriority;
        static IntPtr id_setDiscardPriority_S;
        /// <summary>
        /// The S in the signatures is the JNI short type, so DiscardPriority holds -32768 to 32767
        /// on both sides and no conversion takes place.
        /// </summary>
        public virtual unsafe short DiscardPriority {
            [Register ("getDiscardPriority", "()S", "GetGetDiscardPriorityHandler")]
            get {
                if (id_getDiscardPriority == IntPtr.Zero)
                    id_getDiscardPriority = JNIEnv.GetMethodID (class_ref, "getDiscardPriority", "()S");
                try {

                    // When GetType() is exactly RateShareEntry, a virtual call through the cached
                    // ID is correct. For a managed subclass, the Java peer's method would call
                    // back into the managed override, which would call here again. The call is
                    // therefore made non-virtually on ThresholdClass to reach the Java
                    // implementation. That path looks up its method ID on every call.
                    if (GetType () == ThresholdType)
                        return JNIEnv.CallShortMethod  (Handle, id_getDiscardPriority);
                    else
                        return JNIEnv.CallNonvirtualShortMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDiscardPriority", "()S"));
                } finally {
                }
            }
        	// The setter's Register attribute points Java at GetSetDiscardPriority_SHandler, which
        	// is the counterpart of the getter's handler.
        	[Register ("setDiscardPriority", "(S)V", "GetSetDiscardPriority_SHandler")]
        	set {
        		if (id_setDiscardPriority_S == IntPtr.Zero)
        			id_setDiscardPriority_S = JNIEnv.GetMethodID (class_ref, "setDiscardPriority", "(S)V");
        		try {
        			// This uses the same dispatch choice as the getter. The value is wrapped in a
        			// JValue to form the JNI argument.
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setDiscardPriority_S, new JValue (value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDiscardPriority", "(S)V"), new JValue (value));
        		} finally {
        		}
        	}
        }

        /// <summary>
        /// Stores the delegate for Java calls to getEntries on a managed subclass.
        /// </summary>
        static Delegate cb_getEntries;
#pragma warning disable 0169
        static Delegate GetGetEntriesHandler ()
        {
            if (cb_getEntries == null)
                cb_getEntries = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEntries);
            return cb_getEntries;
        }

        /// <summary>
        /// Converts the managed Entries list into a local Java list reference and returns it to the
        /// calling Java code, which then owns that reference.
        /// </summary>
        static IntPtr n_GetEntries (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry.Entry>.ToLocalJniHandle (__this.Entries);
        }
#pragma warning restore 0169

        /// <summary>
        /// Stores the delegate for Java calls to setEntries on a managed subclass.
        /// </summary>
        static Delegate cb_setEntries_Ljava_util_List_;
#pragma warning disable 0169
        static Delegate GetSetEntries_Ljava_util_List_Handler ()
        {
            if (cb_setEntries_Ljava_util_List_ == null)
                cb_setEntries_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetEntries_Ljava_util_List_);
            return cb_setEntries_Ljava_util_List_;
        }

        static void n_SetEntries_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the incoming java.util.List as an IList of Entry without taking over the
            // reference, because the Java caller still owns it.
            global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry.Entry> p0 = global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry.Entry>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Entries = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Method IDs for getEntries and setEntries, used by the virtual path.
        /// </summary>
        static IntPtr id_getEntries;
        static IntPtr id_setEntries_Ljava_util_List_;
        /// <summary>
        /// Entries is typed by the JNI signatures as java.util.List both ways. Its items are
        /// wrapped as the nested Entry type when they are read through the returned IList.
        /// </summary>
        public virtual unsafe global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry.Entry> Entries {
            [Register ("getEntries", "()Ljava/util/List;", "GetGetEntriesHandler")]
            get {
                if (id_getEntries == IntPtr.Zero)
                    id_getEntries = JNIEnv.GetMethodID (class_ref, "getEntries", "()Ljava/util/List;");
                try {

                    // FromJniHandle receives the returned list with TransferLocalRef, so the
                    // resulting wrapper owns that local reference.
                    if (GetType () == ThresholdType)
                        return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry.Entry>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getEntries), JniHandleOwnership.TransferLocalRef);
                    else
                        return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry.Entry>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEntries", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        	[Register ("setEntries", "(Ljava/util/List;)V", "GetSetEntries_Ljava_util_List_Handler")]
        	set {
        		if (id_setEntries_Ljava_util_List_ == IntPtr.Zero)
        			id_setEntries_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setEntries", "(Ljava/util/List;)V");
        		// The managed list is converted to a Java local reference before the try. If that
        		// conversion fails, there is nothing to release yet.
        		IntPtr native_value = global::Android.Runtime.JavaList<Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry.Entry>.ToLocalJniHandle (value);
        		try {
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setEntries_Ljava_util_List_, new JValue (native_value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEntries", "(Ljava/util/List;)V"), new JValue (native_value));
        		} finally {
        			// This runs whether or not the Java call throws. Without it, every assignment
        			// would leave a local reference behind in the current JNI frame.
        			JNIEnv.DeleteLocalRef (native_value);
        		}
        	}
        }

        /// <summary>
        /// Stores the delegate for Java calls to getMaximumBitrate on a managed subclass.
        /// </summary>
        static Delegate cb_getMaximumBitrate;
#pragma warning disable 0169
        static Delegate GetGetMaximumBitrateHandler ()
        {
            if (cb_getMaximumBitrate == null)
                cb_getMaximumBitrate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMaximumBitrate);
            return cb_getMaximumBitrate;
        }

        /// <summary>
        /// Resolves the managed object without transfer and returns its MaximumBitrate, so a
        /// managed override decides what Java sees.
        /// </summary>
        static int n_GetMaximumBitrate (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.MaximumBitrate;
        }
#pragma warning restore 0169

        /// <summary>
        /// Stores the delegate for Java calls to setMaximumBitrate on a managed subclass.
        /// </summary>
        static Delegate cb_setMaximumBitrate_I;
#pragma warning disable 0169
        static Delegate GetSetMaximumBitrate_IHandler ()
        {
            if (cb_setMaximumBitrate_I == null)
                cb_setMaximumBitrate_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetMaximumBitrate_I);
            return cb_setMaximumBitrate_I;
        }

        static void n_SetMaximumBitrate_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.MaximumBitrate = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Method IDs for the MaximumBitrate accessors, used only on the exact-type path.
        /// </summary>
        static IntPtr id_getMaximumBitrate;
        static IntPtr id_setMaximumBitrate_I;
        public virtual unsafe int MaximumBitrate {
            [Register ("getMaximumBitrate", "()I", "GetGetMaximumBitrateHandler")]
            get {
                if (id_getMaximumBitrate == IntPtr.Zero)
                    id_getMaximumBitrate = JNIEnv.GetMethodID (class_ref, "getMaximumBitrate", "()I");
                try {

                    // This uses the same exact-type test as the other members. A subclass takes
                    // the non-virtual path, which looks up its ID on each call.
                    if (GetType () == ThresholdType)
                        return JNIEnv.CallIntMethod  (Handle, id_getMaximumBitrate);
                    else
                        return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMaximumBitrate", "()I"));
                } finally {
                }
            }
        	[Register ("setMaximumBitrate", "(I)V", "GetSetMaximumBitrate_IHandler")]
        	set {
        		if (id_setMaximumBitrate_I == IntPtr.Zero)
        			id_setMaximumBitrate_I = JNIEnv.GetMethodID (class_ref, "setMaximumBitrate", "(I)V");
        		try {
        			// Passes the int as a JValue, with the dispatch chosen the same way as in the
        			// getter.
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setMaximumBitrate_I, new JValue (value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMaximumBitrate", "(I)V"), new JValue (value));
        		} finally {
        		}
        	}
        }

        /// <summary>
        /// Stores the delegate for Java calls to getMinimumBitrate on a managed subclass.
        /// </summary>
        static Delegate cb_getMinimumBitrate;
#pragma warning disable 0169
        static Delegate GetGetMinimumBitrateHandler ()
        {
            if (cb_getMinimumBitrate == null)
                cb_getMinimumBitrate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMinimumBitrate);
            return cb_getMinimumBitrate;
        }

        /// <summary>
        /// Resolves the managed object and returns MinimumBitrate, running any managed override.
        /// </summary>
        static int n_GetMinimumBitrate (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.MinimumBitrate;
        }
#pragma warning restore 0169

        /// <summary>
        /// Stores the delegate for Java calls to setMinimumBitrate on a managed subclass.
        /// </summary>
        static Delegate cb_setMinimumBitrate_I;
#pragma warning disable 0169
        static Delegate GetSetMinimumBitrate_IHandler ()
        {
            if (cb_setMinimumBitrate_I == null)
                cb_setMinimumBitrate_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetMinimumBitrate_I);
            return cb_setMinimumBitrate_I;
        }

        static void n_SetMinimumBitrate_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.MinimumBitrate = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Method IDs for the MinimumBitrate accessors, filled on first use.
        /// </summary>
        static IntPtr id_getMinimumBitrate;
        static IntPtr id_setMinimumBitrate_I;
        /// <summary>
        /// MinimumBitrate is a 32-bit signed int on both sides, like MaximumBitrate. It is set and
        /// read independently of MaximumBitrate.
        /// </summary>
        public virtual unsafe int MinimumBitrate {
            [Register ("getMinimumBitrate", "()I", "GetGetMinimumBitrateHandler")]
            get {
                if (id_getMinimumBitrate == IntPtr.Zero)
                    id_getMinimumBitrate = JNIEnv.GetMethodID (class_ref, "getMinimumBitrate", "()I");
                try {

                    if (GetType () == ThresholdType)
                        return JNIEnv.CallIntMethod  (Handle, id_getMinimumBitrate);
                    else
                        return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMinimumBitrate", "()I"));
                } finally {
                }
            }
        	[Register ("setMinimumBitrate", "(I)V", "GetSetMinimumBitrate_IHandler")]
        	set {
        		if (id_setMinimumBitrate_I == IntPtr.Zero)
        			id_setMinimumBitrate_I = JNIEnv.GetMethodID (class_ref, "setMinimumBitrate", "(I)V");
        		try {
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setMinimumBitrate_I, new JValue (value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMinimumBitrate", "(I)V"), new JValue (value));
        		} finally {
        		}
        	}
        }

        /// <summary>
        /// Stores the delegate for Java calls to getOperationPointCut on a managed subclass.
        /// </summary>
        static Delegate cb_getOperationPointCut;
#pragma warning disable 0169
        static Delegate GetGetOperationPointCutHandler ()
        {
            if (cb_getOperationPointCut == null)
                cb_getOperationPointCut = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, short>) n_GetOperationPointCut);
            return cb_getOperationPointCut;
        }

        /// <summary>
        /// Returns OperationPointCut from the managed object bound to native__this.
        /// </summary>
        static short n_GetOperationPointCut (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.OperationPointCut;
        }
#pragma warning restore 0169

        /// <summary>
        /// Stores the delegate for Java calls to setOperationPointCut on a managed subclass.
        /// </summary>
        static Delegate cb_setOperationPointCut_S;
#pragma warning disable 0169
        static Delegate GetSetOperationPointCut_SHandler ()
        {
            if (cb_setOperationPointCut_S == null)
                cb_setOperationPointCut_S = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, short>) n_SetOperationPointCut_S);
            return cb_setOperationPointCut_S;
        }

        static void n_SetOperationPointCut_S (IntPtr jnienv, IntPtr native__this, short p0)
        {
            global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OperationPointCut = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Method IDs for the OperationPointCut accessors.
        /// </summary>
        static IntPtr id_getOperationPointCut;
        static IntPtr id_setOperationPointCut_S;
        /// <summary>
        /// OperationPointCut is a JNI short, limited to -32768 to 32767, and follows the same
        /// forwarding pattern as DiscardPriority.
        /// </summary>
        public virtual unsafe short OperationPointCut {
            [Register ("getOperationPointCut", "()S", "GetGetOperationPointCutHandler")]
            get {
                if (id_getOperationPointCut == IntPtr.Zero)
                    id_getOperationPointCut = JNIEnv.GetMethodID (class_ref, "getOperationPointCut", "()S");
                try {

                    if (GetType () == ThresholdType)
                        return JNIEnv.CallShortMethod  (Handle, id_getOperationPointCut);
                    else
                        return JNIEnv.CallNonvirtualShortMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOperationPointCut", "()S"));
                } finally {
                }
            }
        	[Register ("setOperationPointCut", "(S)V", "GetSetOperationPointCut_SHandler")]
        	set {
        		if (id_setOperationPointCut_S == IntPtr.Zero)
        			id_setOperationPointCut_S = JNIEnv.GetMethodID (class_ref, "setOperationPointCut", "(S)V");
        		try {
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setOperationPointCut_S, new JValue (value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOperationPointCut", "(S)V"), new JValue (value));
        		} finally {
        		}
        	}
        }

        /// <summary>
        /// Stores the delegate for Java calls to getTargetRateShare on this outer class. The nested
        /// Entry declares its own field of the same name, which is a separate static.
        /// </summary>
        static Delegate cb_getTargetRateShare;
#pragma warning disable 0169
        static Delegate GetGetTargetRateShareHandler ()
        {
            if (cb_getTargetRateShare == null)
                cb_getTargetRateShare = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, short>) n_GetTargetRateShare);
            return cb_getTargetRateShare;
        }

        /// <summary>
        /// Returns the outer object's TargetRateShare, not the value held by any Entry.
        /// </summary>
        static short n_GetTargetRateShare (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.TargetRateShare;
        }
#pragma warning restore 0169

        /// <summary>
        /// Stores the delegate for Java calls to setTargetRateShare on the outer class.
        /// </summary>
        static Delegate cb_setTargetRateShare_S;
#pragma warning disable 0169
        static Delegate GetSetTargetRateShare_SHandler ()
        {
            if (cb_setTargetRateShare_S == null)
                cb_setTargetRateShare_S = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, short>) n_SetTargetRateShare_S);
            return cb_setTargetRateShare_S;
        }

        static void n_SetTargetRateShare_S (IntPtr jnienv, IntPtr native__this, short p0)
        {
            global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.TargetRateShare = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Method IDs resolved against the outer class_ref. Entry's identically named IDs are
        /// resolved against Entry's own class.
        /// </summary>
        static IntPtr id_getTargetRateShare;
        static IntPtr id_setTargetRateShare_S;
        /// <summary>
        /// TargetRateShare is a JNI short on the outer object. Each list Entry also has a
        /// TargetRateShare, and this wrapper keeps the two unrelated.
        /// </summary>
        public virtual unsafe short TargetRateShare {
            [Register ("getTargetRateShare", "()S", "GetGetTargetRateShareHandler")]
            get {
                if (id_getTargetRateShare == IntPtr.Zero)
                    id_getTargetRateShare = JNIEnv.GetMethodID (class_ref, "getTargetRateShare", "()S");
                try {

                    if (GetType () == ThresholdType)
                        return JNIEnv.CallShortMethod  (Handle, id_getTargetRateShare);
                    else
                        return JNIEnv.CallNonvirtualShortMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTargetRateShare", "()S"));
                } finally {
                }
            }
        	[Register ("setTargetRateShare", "(S)V", "GetSetTargetRateShare_SHandler")]
        	set {
        		if (id_setTargetRateShare_S == IntPtr.Zero)
        			id_setTargetRateShare_S = JNIEnv.GetMethodID (class_ref, "setTargetRateShare", "(S)V");
        		try {
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setTargetRateShare_S, new JValue (value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTargetRateShare", "(S)V"), new JValue (value));
        		} finally {
        		}
        	}
        }

        /// <summary>
        /// Stores the delegate for Java calls to getType on a managed subclass. The name n_GetType
        /// is unrelated to System.Object.GetType.
        /// </summary>
        static Delegate cb_getType;
#pragma warning disable 0169
        static Delegate GetGetTypeHandler ()
        {
            if (cb_getType == null)
                cb_getType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetType);
            return cb_getType;
        }

        /// <summary>
        /// Creates a new Java string from the managed Type value and returns that local reference
        /// to the Java caller.
        /// </summary>
        static IntPtr n_GetType (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.Type);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for getType, used on the exact-type path.
        /// </summary>
        static IntPtr id_getType;
        /// <summary>
        /// Type overrides the base property and exposes only a getter, which is backed by the Java
        /// getType method.
        /// </summary>
        public override unsafe string Type {
            [Register ("getType", "()Ljava/lang/String;", "GetGetTypeHandler")]
            get {
                if (id_getType == IntPtr.Zero)
                    id_getType = JNIEnv.GetMethodID (class_ref, "getType", "()Ljava/lang/String;");
                try {

                    // GetType() here is System.Object.GetType, not the Type property. The Java
                    // string comes back as a local reference, and GetString takes it over,
                    // converts it and releases it.
                    if (GetType () == ThresholdType)
                        return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getType), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getType", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Stores the delegate for Java calls to get() on a managed subclass.
        /// </summary>
        static Delegate cb_get;
#pragma warning disable 0169
        static Delegate GetGetHandler ()
        {
            if (cb_get == null)
                cb_get = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Get);
            return cb_get;
        }

        /// <summary>
        /// Converts the ByteBuffer returned by the managed Get into a local JNI reference for the
        /// Java caller.
        /// </summary>
        static IntPtr n_Get (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.Get ());
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for the Java get method that returns a ByteBuffer.
        /// </summary>
        static IntPtr id_get;
        /// <summary>
        /// Get returns whatever ByteBuffer the Java get() produces. GetObject takes over the
        /// returned local reference and gives back the managed wrapper for that buffer.
        /// </summary>
        [Register ("get", "()Ljava/nio/ByteBuffer;", "GetGetHandler")]
        public override unsafe global::Java.Nio.ByteBuffer Get ()
        {
            if (id_get == IntPtr.Zero)
                id_get = JNIEnv.GetMethodID (class_ref, "get", "()Ljava/nio/ByteBuffer;");
            try {

                if (GetType () == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (JNIEnv.CallObjectMethod  (Handle, id_get), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "get", "()Ljava/nio/ByteBuffer;")), JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// Stores the delegate for Java calls to parse(ByteBuffer) on a managed subclass.
        /// </summary>
        static Delegate cb_parse_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
        static Delegate GetParse_Ljava_nio_ByteBuffer_Handler ()
        {
            if (cb_parse_Ljava_nio_ByteBuffer_ == null)
                cb_parse_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Parse_Ljava_nio_ByteBuffer_);
            return cb_parse_Ljava_nio_ByteBuffer_;
        }

        static void n_Parse_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the incoming buffer reference without taking it over, because Java still owns
            // it, and then passes it to the managed Parse.
            global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Parse (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for parse, resolved once against class_ref.
        /// </summary>
        static IntPtr id_parse_Ljava_nio_ByteBuffer_;
        /// <summary>
        /// Parse sends the buffer to the Java parse method. It has no try/finally because it
        /// creates no local reference: p0's existing handle goes straight into the JValue.
        /// </summary>
        [Register ("parse", "(Ljava/nio/ByteBuffer;)V", "GetParse_Ljava_nio_ByteBuffer_Handler")]
        public virtual unsafe void Parse (global::Java.Nio.ByteBuffer p0)
        {
        	if (id_parse_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
        		id_parse_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "parse", "(Ljava/nio/ByteBuffer;)V");
        	// This uses the same exact-type test as the properties, so a managed subclass reaches
        	// the Java implementation non-virtually.
        	if (GetType () == ThresholdType)
        		JNIEnv.CallVoidMethod (Handle, id_parse_Ljava_nio_ByteBuffer_, new JValue (p0));
        	else
        		JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "parse", "(Ljava/nio/ByteBuffer;)V"), new JValue (p0));
        }

        [global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/mp4/samplegrouping/RateShareEntry$Entry", DoNotGenerateAcw=true)]
        public partial class Entry : global::Java.Lang.Object {
            /// <summary>
            /// Entry keeps its own class handle cache, which is separate from the outer class's.
            /// The new modifier hides the Java.Lang.Object member of the same name.
            /// </summary>
            internal static new IntPtr java_class_handle;
            internal static new IntPtr class_ref {
                get {
                    // The $ in the name is the Java binary-name form of a nested class, which is
                    // how FindClass has to address RateShareEntry's inner Entry.
                    return JNIEnv.FindClass ("com/googlecode/mp4parser/boxes/mp4/samplegrouping/RateShareEntry$Entry", ref java_class_handle);
                }
            }

            /// <summary>
            /// Entry's threshold pair points at the Entry Java class, so the dispatch test below
            /// compares against Entry rather than the outer type.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return typeof (Entry); }
            }

            /// <summary>
            /// Builds an Entry wrapper around an existing Java reference. Items obtained through
            /// the Entries list are surfaced as managed objects this way.
            /// </summary>
            protected Entry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

            static IntPtr id_ctor_IS;

            /// <summary>
            /// Stores the delegate for Java calls to getAvailableBitrate on a managed Entry
            /// subclass.
            /// </summary>
            static Delegate cb_getAvailableBitrate;
#pragma warning disable 0169
            static Delegate GetGetAvailableBitrateHandler ()
            {
                if (cb_getAvailableBitrate == null)
                    cb_getAvailableBitrate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAvailableBitrate);
                return cb_getAvailableBitrate;
            }

            /// <summary>
            /// Resolves the managed Entry bound to native__this without transfer and returns its
            /// AvailableBitrate.
            /// </summary>
            static int n_GetAvailableBitrate (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry.Entry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.AvailableBitrate;
            }
#pragma warning restore 0169

            /// <summary>
            /// Stores the delegate for Java calls to setAvailableBitrate on a managed Entry
            /// subclass.
            /// </summary>
            static Delegate cb_setAvailableBitrate_I;
#pragma warning disable 0169
            static Delegate GetSetAvailableBitrate_IHandler ()
            {
                if (cb_setAvailableBitrate_I == null)
                    cb_setAvailableBitrate_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetAvailableBitrate_I);
                return cb_setAvailableBitrate_I;
            }

            static void n_SetAvailableBitrate_I (IntPtr jnienv, IntPtr native__this, int p0)
            {
                global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry.Entry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.AvailableBitrate = p0;
            }
#pragma warning restore 0169

            /// <summary>
            /// Method IDs for AvailableBitrate, resolved against Entry's class_ref on first use.
            /// </summary>
            static IntPtr id_getAvailableBitrate;
            static IntPtr id_setAvailableBitrate_I;
            /// <summary>
            /// AvailableBitrate is a 32-bit signed JNI int on each list item.
            /// </summary>
            public virtual unsafe int AvailableBitrate {
                [Register ("getAvailableBitrate", "()I", "GetGetAvailableBitrateHandler")]
                get {
                    if (id_getAvailableBitrate == IntPtr.Zero)
                        id_getAvailableBitrate = JNIEnv.GetMethodID (class_ref, "getAvailableBitrate", "()I");
                    try {

                        // An exact Entry uses the cached ID virtually. A managed subclass calls
                        // the Java implementation non-virtually on ThresholdClass to avoid
                        // re-entering its own override.
                        if (GetType () == ThresholdType)
                            return JNIEnv.CallIntMethod  (Handle, id_getAvailableBitrate);
                        else
                            return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAvailableBitrate", "()I"));
                    } finally {
                    }
                }
            	[Register ("setAvailableBitrate", "(I)V", "GetSetAvailableBitrate_IHandler")]
            	set {
            		if (id_setAvailableBitrate_I == IntPtr.Zero)
            			id_setAvailableBitrate_I = JNIEnv.GetMethodID (class_ref, "setAvailableBitrate", "(I)V");
            		try {
            			if (GetType () == ThresholdType)
            				JNIEnv.CallVoidMethod (Handle, id_setAvailableBitrate_I, new JValue (value));
            			else
            				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAvailableBitrate", "(I)V"), new JValue (value));
            		} finally {
            		}
            	}
            }

            /// <summary>
            /// Stores the delegate for Java calls to getTargetRateShare on an Entry. It is separate
            /// from the outer class's identically named field.
            /// </summary>
            static Delegate cb_getTargetRateShare;
#pragma warning disable 0169
            static Delegate GetGetTargetRateShareHandler ()
            {
                if (cb_getTargetRateShare == null)
                    cb_getTargetRateShare = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, short>) n_GetTargetRateShare);
                return cb_getTargetRateShare;
            }

            /// <summary>
            /// Returns the item's own TargetRateShare from the managed Entry.
            /// </summary>
            static short n_GetTargetRateShare (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry.Entry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.TargetRateShare;
            }
#pragma warning restore 0169

            /// <summary>
            /// Stores the delegate for Java calls to setTargetRateShare on an Entry.
            /// </summary>
            static Delegate cb_setTargetRateShare_S;
#pragma warning disable 0169
            static Delegate GetSetTargetRateShare_SHandler ()
            {
                if (cb_setTargetRateShare_S == null)
                    cb_setTargetRateShare_S = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, short>) n_SetTargetRateShare_S);
                return cb_setTargetRateShare_S;
            }

            static void n_SetTargetRateShare_S (IntPtr jnienv, IntPtr native__this, short p0)
            {
                global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry.Entry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.TargetRateShare = p0;
            }
#pragma warning restore 0169

            /// <summary>
            /// Method IDs resolved against the Entry class, not the outer class.
            /// </summary>
            static IntPtr id_getTargetRateShare;
            static IntPtr id_setTargetRateShare_S;
            /// <summary>
            /// Each item's TargetRateShare is a JNI short, limited to -32768 to 32767, and is
            /// forwarded separately from the outer object's value.
            /// </summary>
            public virtual unsafe short TargetRateShare {
                [Register ("getTargetRateShare", "()S", "GetGetTargetRateShareHandler")]
                get {
                    if (id_getTargetRateShare == IntPtr.Zero)
                        id_getTargetRateShare = JNIEnv.GetMethodID (class_ref, "getTargetRateShare", "()S");
                    try {

                        if (GetType () == ThresholdType)
                            return JNIEnv.CallShortMethod  (Handle, id_getTargetRateShare);
                        else
                            return JNIEnv.CallNonvirtualShortMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTargetRateShare", "()S"));
                    } finally {
                    }
                }
            	[Register ("setTargetRateShare", "(S)V", "GetSetTargetRateShare_SHandler")]
            	set {
            		if (id_setTargetRateShare_S == IntPtr.Zero)
            			id_setTargetRateShare_S = JNIEnv.GetMethodID (class_ref, "setTargetRateShare", "(S)V");
            		try {
            			// This uses the same dispatch as the getter. The short value goes to Java
            			// unchanged in a JValue.
            			if (GetType () == ThresholdType)
            				JNIEnv.CallVoidMethod (Handle, id_setTargetRateShare_S, new JValue (value));
            			else
            				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTargetRateShare", "(S)V"), new JValue (value));
            		} finally {
            		}
            	}
            }
        }
    }
}
