/*
 * Binds a Java media-header box class to .NET so managed code can create it, read and write its
 * short and int fields, and subclass it. Each Java-backed member follows one pattern: a static
 * cached JNI method ID, a property accessor that calls Java through that ID, and a lazily built
 * delegate plus an n_ static method through which Java calls back into a managed override. Class
 * and method IDs are looked up on first use and kept in static fields shared by all instances.
 * Accessors choose virtual or non-virtual JNI calls by comparing the runtime type with
 * ThresholdType.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Googlecode.Mp4parser.Boxes.Apple {
    [Register ("com/googlecode/mp4parser/boxes/apple/BaseMediaInfoAtom", DoNotGenerateAcw=true)]
    public partial class BaseMediaInfoAtom : AbstractFullBox {
        /// <summary>
        /// Cache slot that JNIEnv.FindClass fills through its ref parameter on the first class_ref
        /// read, so later reads reuse the same class reference.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// JNI method ID of the parameterless Java constructor, looked up once and reused by every
        /// later construction of this exact type.
        /// </summary>
        static IntPtr id_ctor;

        /// <summary>
        /// Wraps an existing Java object instead of creating one; transfer says whether this
        /// wrapper takes over the passed JNI reference or leaves it with the caller.
        /// </summary>
        protected BaseMediaInfoAtom (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Metadata.xml XPath method reference: path="/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='BaseMediaInfoAtom']/constructor[@name='BaseMediaInfoAtom' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe BaseMediaInfoAtom () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means the base constructor already bound this wrapper to a Java
            // object, so creating a second Java instance here would orphan the first.
            if (Handle != IntPtr.Zero)
                return;
                
            try {

                // For a managed subclass, the Java instance is created from the subclass type, so
                // Java gets the subclass's own peer class and its overrides can call back into
                // .NET; the cached base constructor ID would create a plain base instance.
                if (GetType () != typeof (BaseMediaInfoAtom)) {
                    SetHandle (
                        global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                    // Start and finish are split so the handle is stored on this wrapper before
                    // the Java constructor body runs, letting callbacks made during construction
                    // find the managed object.
                    global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
                    return;
                }

                // The constructor ID is fetched only when this exact class is built, because the
                // subclass path above looks up its own constructor from the type.
                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
                // TransferLocalRef hands the local reference returned by StartCreateInstance to
                // this wrapper, which turns it into the handle it keeps; the caller must not
                // release it again.
                SetHandle (
                    global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
                    JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
            } finally {
            }
        }

        /// <summary>
        /// Hides the base class's class_ref so calls made here resolve methods on this Java class
        /// and not on the parent box class.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/googlecode/mp4parser/boxes/apple/BaseMediaInfoAtom", ref java_class_handle);
            }
        }

        /// <summary>
        /// The Java class that non-virtual calls target when a managed subclass calls through to
        /// the base implementation.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        /// <summary>
        /// Compared with GetType() in every accessor: equality means no managed override can exist,
        /// so a plain virtual JNI call is used.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (BaseMediaInfoAtom); }
        }
        /// <summary>
        /// Delegate Java uses to call getBalance on a managed subclass; built once and kept alive
        /// in this static field so it is not garbage collected while Java holds it.
        /// </summary>
        static Delegate cb_getBalance;

        /// <summary>
        /// Named in the Register attribute on the Balance getter; the runtime calls it by that name
        /// when registering native methods for a Java peer of a managed subclass.
        /// </summary>
        static Delegate GetGetBalanceHandler ()
        {
            if (cb_getBalance == null)
                cb_getBalance = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, short>) n_GetBalance);
            return cb_getBalance;
        }

        /// <summary>
        /// Entry point from Java: finds the managed wrapper for the Java this pointer and reads
        /// Balance, which dispatches to any managed override.
        /// </summary>
        static short n_GetBalance (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because the reference belongs to the JNI call frame and must not be
            // freed by the wrapper.
            Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Balance;
        }

        static Delegate cb_setBalance_S;

        static Delegate GetSetBalance_SHandler ()
        {
            if (cb_setBalance_S == null)
                cb_setBalance_S = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, short>) n_SetBalance_S);
            return cb_setBalance_S;
        }

        /// <summary>
        /// Java-to-managed bridge for setBalance; p0 arrives as a JNI short and is assigned through
        /// the virtual property so a subclass setter runs.
        /// </summary>
        static void n_SetBalance_S (IntPtr jnienv, IntPtr native__this, short p0)
        {
            Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Balance = p0;
        }

        /// <summary>
        /// Getter and setter IDs are cached separately since each is looked up by its own name and
        /// JNI signature ("()S" returns short, "(S)V" takes a short and returns nothing).
        /// </summary>
        static IntPtr id_getBalance;
        static IntPtr id_setBalance_S;
        /// <summary>
        /// Virtual so subclasses can override; the base implementation always reads and writes the
        /// Java field through JNI rather than storing a managed copy.
        /// </summary>
        public virtual unsafe short Balance {
            // Metadata.xml XPath method reference: path="/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='BaseMediaInfoAtom']/method[@name='getBalance' and count(parameter)=0]"
            [Register ("getBalance", "()S", "GetGetBalanceHandler")]
            get {
                // Lazy lookup against class_ref; a zero ID means it was not fetched yet, so the
                // first access pays the lookup and later ones reuse it.
                if (id_getBalance == IntPtr.Zero)
                    id_getBalance = JNIEnv.GetMethodID (class_ref, "getBalance", "()S");
                try {

                    // When this is a managed subclass, a virtual call would reach the Java peer,
                    // which calls back into the managed override; if that override calls
                    // base.Balance this would recurse, so the non-virtual path runs the Java base
                    // method directly.
                    if (((object) this).GetType () == ThresholdType) {
                        return JNIEnv.CallShortMethod (Handle, id_getBalance);
                    } else {
                        // This branch looks the method ID up again on every call instead of using
                        // the cached one.
                        return JNIEnv.CallNonvirtualShortMethod (this.Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBalance", "()S"));
                    }

            } finally {
            }
        }
        	// The setter mirrors the getter: JValue wraps the short as a JNI argument and the same
        	// type check picks virtual or non-virtual dispatch.
        	[Register ("setBalance", "(S)V", "GetSetBalance_SHandler")]
        	set {
        		if (id_setBalance_S == IntPtr.Zero)
        			id_setBalance_S = JNIEnv.GetMethodID (class_ref, "setBalance", "(S)V");
        		try {
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setBalance_S, new JValue (value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBalance", "(S)V"), new JValue (value));
        		} finally {
        		}
        	}
        }

        /// <summary>
        /// Callback delegate for getContentSize, built once on first request like the others; its
        /// Func takes the JNI environment and this pointer and returns a long.
        /// </summary>
        static Delegate cb_getContentSize;

        static Delegate GetGetContentSizeHandler ()
        {
            if (cb_getContentSize == null)
                cb_getContentSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContentSize);
            return cb_getContentSize;
        }

        /// <summary>
        /// Java asks the managed object for its content size through this bridge, so a subclass
        /// overriding ContentSize supplies the value Java uses.
        /// </summary>
        static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
        {
            Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ContentSize;
        }

        static IntPtr id_getContentSize;
        /// <summary>
        /// Overrides the base box's member and only has a getter; "()J" is the JNI signature for a
        /// method returning a long, read with CallLongMethod.
        /// </summary>
        protected override unsafe long ContentSize {
            // Metadata.xml XPath method reference: path="/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='BaseMediaInfoAtom']/method[@name='getContentSize' and count(parameter)=0]"
            [Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
            get {
                // Uses this class's class_ref, not the parent's, so the ID belongs to this class's
                // own getContentSize.
                if (id_getContentSize == IntPtr.Zero)
                    id_getContentSize = JNIEnv.GetMethodID (class_ref, "getContentSize", "()J");
                try {

                    // Same dispatch rule as Balance: the exact type uses a virtual call, a
                    // subclass uses a non-virtual call on ThresholdClass.
                    if (((object) this).GetType () == ThresholdType) {
                        return JNIEnv.CallLongMethod (Handle, id_getContentSize);
                    } else {
                        return JNIEnv.CallNonvirtualLongMethod (this.Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContentSize", "()J"));
                    }

            } finally {
            }
        }
        }

        /// <summary>
        /// Start of the GraphicsMode binding, which has the same shape as Balance: a short-valued
        /// getter and setter each with a cached ID and a callback delegate.
        /// </summary>
        static Delegate cb_getGraphicsMode;

        static Delegate GetGetGraphicsModeHandler ()
        {
            if (cb_getGraphicsMode == null)
                cb_getGraphicsMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, short>) n_GetGraphicsMode);
            return cb_getGraphicsMode;
        }

        /// <summary>
        /// Reads GraphicsMode through the managed property so a subclass override answers Java's
        /// getGraphicsMode.
        /// </summary>
        static short n_GetGraphicsMode (IntPtr jnienv, IntPtr native__this)
        {
            Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.GraphicsMode;
        }

        static Delegate cb_setGraphicsMode_S;

        static Delegate GetSetGraphicsMode_SHandler ()
        {
            if (cb_setGraphicsMode_S == null)
                cb_setGraphicsMode_S = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, short>) n_SetGraphicsMode_S);
            return cb_setGraphicsMode_S;
        }

        static void n_SetGraphicsMode_S (IntPtr jnienv, IntPtr native__this, short p0)
        {
            Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.GraphicsMode = p0;
        }

        static IntPtr id_getGraphicsMode;
        static IntPtr id_setGraphicsMode_S;
        /// <summary>
        /// Reads and writes the Java graphics mode as a short; no range check is done here, so any
        /// short value is passed to Java unchanged.
        /// </summary>
        public virtual unsafe short GraphicsMode {
            // Metadata.xml XPath method reference: path="/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='BaseMediaInfoAtom']/method[@name='getGraphicsMode' and count(parameter)=0]"
            [Register ("getGraphicsMode", "()S", "GetGetGraphicsModeHandler")]
            get {
                if (id_getGraphicsMode == IntPtr.Zero)
                    id_getGraphicsMode = JNIEnv.GetMethodID (class_ref, "getGraphicsMode", "()S");
                try {

                    if (((object) this).GetType () == ThresholdType) {
                        return JNIEnv.CallShortMethod (Handle, id_getGraphicsMode);
                    } else {
                        return JNIEnv.CallNonvirtualShortMethod (this.Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getGraphicsMode", "()S"));
                    }

            } finally {
            }
        }
        	// Writes go through setGraphicsMode on the Java side with the value boxed in a JValue.
        	[Register ("setGraphicsMode", "(S)V", "GetSetGraphicsMode_SHandler")]
        	set {
        		if (id_setGraphicsMode_S == IntPtr.Zero)
        			id_setGraphicsMode_S = JNIEnv.GetMethodID (class_ref, "setGraphicsMode", "(S)V");
        		try {
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setGraphicsMode_S, new JValue (value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setGraphicsMode", "(S)V"), new JValue (value));
        		} finally {
        		}
        	}
        }

        /// <summary>
        /// The three OpColor components use int-typed JNI calls ("()I" and "(I)V"), unlike the
        /// short-typed Balance, GraphicsMode and Reserved.
        /// </summary>
        static Delegate cb_getOpColorB;

        static Delegate GetGetOpColorBHandler ()
        {
            if (cb_getOpColorB == null)
                cb_getOpColorB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetOpColorB);
            return cb_getOpColorB;
        }

        /// <summary>
        /// Java-to-managed bridge for getOpColorB returning the managed property's int.
        /// </summary>
        static int n_GetOpColorB (IntPtr jnienv, IntPtr native__this)
        {
            Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.OpColorB;
        }

        static Delegate cb_setOpColorB_I;

        static Delegate GetSetOpColorB_IHandler ()
        {
            if (cb_setOpColorB_I == null)
                cb_setOpColorB_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetOpColorB_I);
            return cb_setOpColorB_I;
        }

        static void n_SetOpColorB_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OpColorB = p0;
        }

        static IntPtr id_getOpColorB;
        static IntPtr id_setOpColorB_I;
        /// <summary>
        /// Blue component passed through as an int; the wrapper adds no clamping, so values outside
        /// any colour range reach Java as given.
        /// </summary>
        public virtual unsafe int OpColorB {
            // Metadata.xml XPath method reference: path="/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='BaseMediaInfoAtom']/method[@name='getOpColorB' and count(parameter)=0]"
            [Register ("getOpColorB", "()I", "GetGetOpColorBHandler")]
            get {
                // The cached ID is fetched from class_ref once; a subclass instance still skips it
                // and uses a fresh lookup on ThresholdClass.
                if (id_getOpColorB == IntPtr.Zero)
                    id_getOpColorB = JNIEnv.GetMethodID (class_ref, "getOpColorB", "()I");
                try {

                    if (((object) this).GetType () == ThresholdType) {
                        return JNIEnv.CallIntMethod (Handle, id_getOpColorB);
                    } else {
                        return JNIEnv.CallNonvirtualIntMethod (this.Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOpColorB", "()I"));
                    }

            } finally {
            }
        }
        	[Register ("setOpColorB", "(I)V", "GetSetOpColorB_IHandler")]
        	set {
        		if (id_setOpColorB_I == IntPtr.Zero)
        			id_setOpColorB_I = JNIEnv.GetMethodID (class_ref, "setOpColorB", "(I)V");
        		try {
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setOpColorB_I, new JValue (value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOpColorB", "(I)V"), new JValue (value));
        		} finally {
        		}
        	}
        }

        static Delegate cb_getOpColorG;

        static Delegate GetGetOpColorGHandler ()
        {
            if (cb_getOpColorG == null)
                cb_getOpColorG = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetOpColorG);
            return cb_getOpColorG;
        }

        /// <summary>
        /// Same bridge as for OpColorB but for the green component, reading through the virtual
        /// property.
        /// </summary>
        static int n_GetOpColorG (IntPtr jnienv, IntPtr native__this)
        {
            Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.OpColorG;
        }

        static Delegate cb_setOpColorG_I;

        static Delegate GetSetOpColorG_IHandler ()
        {
            if (cb_setOpColorG_I == null)
                cb_setOpColorG_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetOpColorG_I);
            return cb_setOpColorG_I;
        }

        static void n_SetOpColorG_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OpColorG = p0;
        }

        static IntPtr id_getOpColorG;
        static IntPtr id_setOpColorG_I;
        /// <summary>
        /// Green component, same int JNI pattern and dispatch rule as OpColorB.
        /// </summary>
        public virtual unsafe int OpColorG {
            // Metadata.xml XPath method reference: path="/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='BaseMediaInfoAtom']/method[@name='getOpColorG' and count(parameter)=0]"
            [Register ("getOpColorG", "()I", "GetGetOpColorGHandler")]
            get {
                if (id_getOpColorG == IntPtr.Zero)
                    id_getOpColorG = JNIEnv.GetMethodID (class_ref, "getOpColorG", "()I");
                try {

                    if (((object) this).GetType () == ThresholdType) {
                        return JNIEnv.CallIntMethod (Handle, id_getOpColorG);
                    } else {
                        return JNIEnv.CallNonvirtualIntMethod (this.Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOpColorG", "()I"));
                    }

            } finally {
            }
        }
        	[Register ("setOpColorG", "(I)V", "GetSetOpColorG_IHandler")]
        	set {
        		if (id_setOpColorG_I == IntPtr.Zero)
        			id_setOpColorG_I = JNIEnv.GetMethodID (class_ref, "setOpColorG", "(I)V");
        		try {
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setOpColorG_I, new JValue (value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOpColorG", "(I)V"), new JValue (value));
        		} finally {
        		}
        	}
        }

        static Delegate cb_getOpColorR;

        static Delegate GetGetOpColorRHandler ()
        {
            if (cb_getOpColorR == null)
                cb_getOpColorR = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetOpColorR);
            return cb_getOpColorR;
        }

        /// <summary>
        /// Callback for getOpColorR, resolving the managed wrapper without taking over the Java
        /// reference.
        /// </summary>
        static int n_GetOpColorR (IntPtr jnienv, IntPtr native__this)
        {
            Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.OpColorR;
        }

        static Delegate cb_setOpColorR_I;

        static Delegate GetSetOpColorR_IHandler ()
        {
            if (cb_setOpColorR_I == null)
                cb_setOpColorR_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetOpColorR_I);
            return cb_setOpColorR_I;
        }

        static void n_SetOpColorR_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OpColorR = p0;
        }

        static IntPtr id_getOpColorR;
        static IntPtr id_setOpColorR_I;
        /// <summary>
        /// Red component; read and written through Java exactly like the other two colour
        /// properties.
        /// </summary>
        public virtual unsafe int OpColorR {
            // Metadata.xml XPath method reference: path="/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='BaseMediaInfoAtom']/method[@name='getOpColorR' and count(parameter)=0]"
            [Register ("getOpColorR", "()I", "GetGetOpColorRHandler")]
            get {
                if (id_getOpColorR == IntPtr.Zero)
                    id_getOpColorR = JNIEnv.GetMethodID (class_ref, "getOpColorR", "()I");
                try {

                    if (((object) this).GetType () == ThresholdType) {
                        return JNIEnv.CallIntMethod (Handle, id_getOpColorR);
                    } else {
                        return JNIEnv.CallNonvirtualIntMethod (this.Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOpColorR", "()I"));
                    }

            } finally {
            }
        }
        	[Register ("setOpColorR", "(I)V", "GetSetOpColorR_IHandler")]
        	set {
        		if (id_setOpColorR_I == IntPtr.Zero)
        			id_setOpColorR_I = JNIEnv.GetMethodID (class_ref, "setOpColorR", "(I)V");
        		try {
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setOpColorR_I, new JValue (value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOpColorR", "(I)V"), new JValue (value));
        		} finally {
        		}
        	}
        }

        /// <summary>
        /// Reserved follows the short-valued pattern: getter and setter delegates built once and
        /// cached in static fields.
        /// </summary>
        static Delegate cb_getReserved;

        static Delegate GetGetReservedHandler ()
        {
            if (cb_getReserved == null)
                cb_getReserved = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, short>) n_GetReserved);
            return cb_getReserved;
        }

        static short n_GetReserved (IntPtr jnienv, IntPtr native__this)
        {
            Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Reserved;
        }

        static Delegate cb_setReserved_S;

        static Delegate GetSetReserved_SHandler ()
        {
            if (cb_setReserved_S == null)
                cb_setReserved_S = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, short>) n_SetReserved_S);
            return cb_setReserved_S;
        }

        static void n_SetReserved_S (IntPtr jnienv, IntPtr native__this, short p0)
        {
            Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Reserved = p0;
        }

        static IntPtr id_getReserved;
        static IntPtr id_setReserved_S;
        /// <summary>
        /// Exposes the Java reserved field as a short; writing it changes the Java object's state
        /// just like the other setters.
        /// </summary>
        public virtual unsafe short Reserved {
            // Metadata.xml XPath method reference: path="/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='BaseMediaInfoAtom']/method[@name='getReserved' and count(parameter)=0]"
            [Register ("getReserved", "()S", "GetGetReservedHandler")]
            get {
                if (id_getReserved == IntPtr.Zero)
                    id_getReserved = JNIEnv.GetMethodID (class_ref, "getReserved", "()S");
                try {

                    if (((object) this).GetType () == ThresholdType) {
                        return JNIEnv.CallShortMethod (Handle, id_getReserved);
                    } else {
                        return JNIEnv.CallNonvirtualShortMethod (this.Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getReserved", "()S"));
                    }

            } finally {
            }
        }
        	[Register ("setReserved", "(S)V", "GetSetReserved_SHandler")]
        	set {
        		if (id_setReserved_S == IntPtr.Zero)
        			id_setReserved_S = JNIEnv.GetMethodID (class_ref, "setReserved", "(S)V");
        		try {
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setReserved_S, new JValue (value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setReserved", "(S)V"), new JValue (value));
        		} finally {
        		}
        	}
        }

        /// <summary>
        /// Delegate through which Java invokes _parseDetails on a managed subclass, taking the JNI
        /// environment, this pointer and a ByteBuffer reference.
        /// </summary>
        static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;

        static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
        {
            if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
                cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n__parseDetails_Ljava_nio_ByteBuffer_);
            return cb__parseDetails_Ljava_nio_ByteBuffer_;
        }

        /// <summary>
        /// Both the object and the buffer arrive as raw JNI references and are wrapped before the
        /// managed _parseDetails is called.
        /// </summary>
        static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The buffer is wrapped with DoNotTransfer since the JNI caller still owns the
            // reference; the managed wrapper must not release it.
            global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this._parseDetails (p0);
        }

        static IntPtr id__parseDetails_Ljava_nio_ByteBuffer_;
        /// <summary>
        /// Delegate through which Java invokes getContent with a ByteBuffer on a managed subclass.
        /// </summary>
        static Delegate cb_getContent_Ljava_nio_ByteBuffer_;

        static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
        {
            if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
                cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetContent_Ljava_nio_ByteBuffer_);
            return cb_getContent_Ljava_nio_ByteBuffer_;
        }

        /// <summary>
        /// Bridges Java's getContent(ByteBuffer) to the managed GetContent, wrapping the buffer
        /// reference the same way as the parse bridge.
        /// </summary>
        static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Apple.BaseMediaInfoAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.GetContent (p0);
        }

        /// <summary>
        /// Slot for the getContent method ID, stored next to the callback delegate like the other
        /// IDs.
        /// </summary>
        static IntPtr id_getContent_Ljava_nio_ByteBuffer_;
    }
}
