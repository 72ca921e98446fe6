/*
 * Exposes a Java SampleToChunkBox object and its nested Entry records to C# through JNI,
 * forwarding each property and method call to the Java object held in Handle. Calls go outward
 * through method IDs cached on first use against class_ref. Calls come back inward through static
 * n_ callbacks, reached via the cb_ delegates named in each Register attribute when Java calls a
 * method that a managed subclass overrides. Every outward call compares GetType() with
 * ThresholdType: the exact binding type dispatches virtually, while a managed subclass dispatches
 * non-virtually against ThresholdClass. Lists cross the boundary through JavaList, and the long[]
 * result through JNIEnv.GetArray and JNIEnv.NewArray.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace Com.Coremedia.Iso.Boxes
{
    /// <summary>
    /// <para>This box represents a compact definition of the mapping of samples to chunks.</para>
    /// </summary>
    [global::Android.Runtime.Register("com/coremedia/iso/boxes/SampleToChunkBox", DoNotGenerateAcw = true)]
    public partial class SampleToChunkBox : global::Com.Googlecode.Mp4parser.AbstractFullBox
    {
        /// <summary>
        /// Cache for the Java class reference; it stays zero until class_ref first resolves it,
        /// after which FindClass reuses the stored value instead of looking the class up again.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Every method ID in the outer class is looked up against this reference, so the class
        /// name here must match the one in the Register attribute on the type.
        /// </summary>
        internal static IntPtr class_ref
        {
            get
            {
                return JNIEnv.FindClass("com/coremedia/iso/boxes/SampleToChunkBox", ref java_class_handle);
            }
        }

        /// <summary>
        /// Class used as the target of non-virtual calls when this instance is a managed subclass;
        /// see ThresholdType.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        /// <summary>
        /// Compared with GetType() before every Java call, and equality means the object is exactly
        /// this binding and may dispatch virtually. For example, an instance of a managed class
        /// MyBox deriving from SampleToChunkBox has GetType() == typeof(MyBox), which differs. The
        /// call then goes non-virtually to ThresholdClass and runs Java's own method instead of
        /// coming back into MyBox's override.
        /// </summary>
        protected override global::System.Type ThresholdType
        {
            get { return typeof(SampleToChunkBox); }
        }

        /// <summary>
        /// Wraps an existing Java object; transfer says whether this wrapper takes over the
        /// reference in javaReference or leaves it with the caller.
        /// </summary>
        protected SampleToChunkBox(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {}

        /// <summary>
        /// Method ID of the Java no-argument constructor, looked up on the first direct
        /// construction and then shared by all later instances.
        /// </summary>
        static IntPtr id_ctor;

        /// <summary>
        /// Creates a new Java object and binds it to this wrapper; the base call passes a zero
        /// handle so that the Java instance can be made here.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute(".ctor", "()V", "")]
        public unsafe SampleToChunkBox() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle is already present when the Java side created the object first and this
            // managed peer was attached to it; returning early means no second Java instance is
            // made.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // A managed subclass needs the Java class registered for that subclass, so the
                // instance is created from GetType(), and Java calls on it can reach the managed
                // overrides.
                if (GetType() != typeof (SampleToChunkBox)) {
                    // TransferLocalRef hands the new local reference to the wrapper, which takes
                    // it over as its own handle.
                    SetHandle(
                        JNIEnv.StartCreateInstance (GetType (), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                    // Creation is split in two so that Handle is bound before the Java constructor
                    // runs, and any call back into managed code during construction can find this
                    // wrapper.
                    JNIEnv.FinishCreateInstance (Handle, "()V");
                    return;
                }

                // The constructor ID is resolved lazily and kept in the static field for later
                // instances.
                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
                SetHandle (
                        JNIEnv.StartCreateInstance (class_ref, id_ctor),
                        JniHandleOwnership.TransferLocalRef);
                // Same two-step creation as the subclass path, but using the explicit constructor
                // ID of SampleToChunkBox itself.
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
            }
            finally {
            }
        }

        /// <summary>
        /// Delegate cache for the Java-to-managed getContentSize callback, filled on first request
        /// by GetGetContentSizeHandler, the handler named in the Register attribute on ContentSize.
        /// </summary>
        static Delegate cb_getContentSize;
#pragma warning disable 0169
        /// <summary>
        /// After the first call the same delegate is returned each time, so n_GetContentSize is
        /// wrapped only once.
        /// </summary>
        static Delegate GetGetContentSizeHandler ()
        {
            if (cb_getContentSize == null)
                cb_getContentSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContentSize);
            return cb_getContentSize;
        }

        /// <summary>
        /// Entry point for a Java getContentSize call on an object backed by a managed subclass; it
        /// finds the managed wrapper for native__this and returns its ContentSize, which may be an
        /// override.
        /// </summary>
        static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer: the reference belongs to the JNI call frame, so the wrapper lookup
            // must neither take it over nor release it.
            global::Com.Coremedia.Iso.Boxes.SampleToChunkBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleToChunkBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ContentSize;
        }
#pragma warning restore 0169

        static IntPtr id_getContentSize;
        /// <summary>
        /// Content size as computed by the Java object, overriding the base box's ContentSize.
        /// </summary>
        protected override long ContentSize {
            [global::Android.Runtime.Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
            get {
                // The method ID is cached after the first lookup, while the non-virtual branch
                // below looks it up on ThresholdClass on every call.
                if (id_getContentSize == IntPtr.Zero)
                    id_getContentSize = JNIEnv.GetMethodID (class_ref, "getContentSize", "()J");
                try {

                    // Exact binding type makes a virtual call, so a Java subclass override still
                    // runs. A managed subclass makes a non-virtual call, so the Java
                    // implementation runs and a managed override that calls base does not loop
                    // back into itself.
                    if (GetType () == ThresholdType)
                        return JNIEnv.CallLongMethod (Handle, id_getContentSize);
                    else
                        return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContentSize", "()J"));
                } finally {
                }
            }
        }

        /// <summary>
        /// Delegate cache for Java getEntries calls on a managed subclass, created lazily by
        /// GetGetEntriesHandler.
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
        /// Reads the managed Entries and hands Java a local reference to a java.util.List for it,
        /// which JNI returns to the Java caller.
        /// </summary>
        static IntPtr n_GetEntries (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Coremedia.Iso.Boxes.SampleToChunkBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleToChunkBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JavaList<global::Com.Coremedia.Iso.Boxes.SampleToChunkBox.Entry>.ToLocalJniHandle (__this.Entries);
        }
#pragma warning restore 0169

        static Delegate cb_setEntries_Ljava_util_List_;
#pragma warning disable 0169
        static Delegate GetSetEntries_Ljava_util_List_Handler ()
        {
            if (cb_setEntries_Ljava_util_List_ == null)
                cb_setEntries_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetEntries_Ljava_util_List_);
            return cb_setEntries_Ljava_util_List_;
        }

        /// <summary>
        /// Java setEntries calls on a managed subclass arrive here; the incoming list is wrapped
        /// without taking ownership, since the JNI frame still owns native_p0.
        /// </summary>
        static void n_SetEntries_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Coremedia.Iso.Boxes.SampleToChunkBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleToChunkBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.SampleToChunkBox.Entry> p0 = JavaList<global::Com.Coremedia.Iso.Boxes.SampleToChunkBox.Entry>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Entries = p0;
        }
#pragma warning restore 0169

        static IntPtr id_getEntries;
        static IntPtr id_setEntries_Ljava_util_List_;
        /// <summary>
        /// Entry records of the Java box. Each read builds a new IList wrapper from the list Java
        /// returns, and each write hands a Java list to setEntries.
        /// </summary>
        public virtual unsafe global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.SampleToChunkBox.Entry> Entries {
            [global::Android.Runtime.Register ("getEntries", "()Ljava/util/List;", "GetGetEntriesHandler")]
            get {
                if (id_getEntries == IntPtr.Zero)
                    id_getEntries = JNIEnv.GetMethodID (class_ref, "getEntries", "()Ljava/util/List;");
                try {

                    // TransferLocalRef lets the returned wrapper own and release the local
                    // reference that CallObjectMethod produced.
                    if (GetType () == ThresholdType)
                        return JavaList<global::Com.Coremedia.Iso.Boxes.SampleToChunkBox.Entry>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getEntries), JniHandleOwnership.TransferLocalRef);
                    else
                        return JavaList<global::Com.Coremedia.Iso.Boxes.SampleToChunkBox.Entry>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEntries", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        	// Setter mirrors the getter: a cached ID for the exact type and a per-call lookup on
        	// ThresholdClass for managed subclasses.
        	[Register ("setEntries", "(Ljava/util/List;)V", "GetSetEntries_Ljava_util_List_Handler")]
        	set {
        		if (id_setEntries_Ljava_util_List_ == IntPtr.Zero)
        			id_setEntries_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setEntries", "(Ljava/util/List;)V");
        		// value is turned into a JNI local reference to a Java list before the call,
        		// because Java setEntries only accepts a Java object.
        		IntPtr native_value = global::Android.Runtime.JavaList<Com.Coremedia.Iso.Boxes.SampleToChunkBox.Entry>.ToLocalJniHandle (value);
        		try {
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setEntries_Ljava_util_List_, new JValue (native_value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEntries", "(Ljava/util/List;)V"), new JValue (native_value));
        		} finally {
        			// Releases the local reference made above even when the Java call throws, so
        			// repeated sets do not fill the JNI local reference table.
        			JNIEnv.DeleteLocalRef (native_value);
        		}
        	}
        }

        /// <summary>
        /// Delegate cache for Java _parseDetails calls on a managed subclass;
        /// Get_parseDetails_Ljava_nio_ByteBuffer_Handler builds it once.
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
        /// Forwards a Java _parseDetails call to the managed _parseDetails, wrapping the ByteBuffer
        /// without owning it because the reference stays with the JNI frame.
        /// </summary>
        static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Coremedia.Iso.Boxes.SampleToChunkBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleToChunkBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this._parseDetails (p0);
        }
#pragma warning restore 0169

        static IntPtr id__parseDetails_Ljava_nio_ByteBuffer_;

        /// <summary>
        /// Delegate cache for the blowup callback; GetBlowup_IHandler creates it on first request.
        /// </summary>
        static Delegate cb_blowup_I;
#pragma warning disable 0169
        static Delegate GetBlowup_IHandler ()
        {
            if (cb_blowup_I == null)
                cb_blowup_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_Blowup_I);
            return cb_blowup_I;
        }

        /// <summary>
        /// Handles a Java blowup call on a managed subclass: the int argument passes through
        /// unchanged, and JNIEnv.NewArray copies the managed long[] result into a new Java long[].
        /// </summary>
        static IntPtr n_Blowup_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Coremedia.Iso.Boxes.SampleToChunkBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleToChunkBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray (__this.Blowup (p0));
        }
#pragma warning restore 0169

        static IntPtr id_blowup_I;
        /// <summary>
        /// Calls Java blowup with p0 and copies the returned Java long[] into a new managed long[],
        /// so later changes to the result do not reach the Java array.
        /// </summary>
        [Register ("blowup", "(I)[J", "GetBlowup_IHandler")]
        public virtual unsafe long[] Blowup (int p0)
        {
        	if (id_blowup_I == IntPtr.Zero)
        		id_blowup_I = JNIEnv.GetMethodID (class_ref, "blowup", "(I)[J");
        	// TransferLocalRef lets GetArray release the array's local reference once its elements
        	// have been copied.
        	if (GetType () == ThresholdType)
        		return (long[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_blowup_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef, typeof (long));
        	else
        		return (long[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "blowup", "(I)[J"), new JValue (p0)), JniHandleOwnership.TransferLocalRef, typeof (long));
        }

        /// <summary>
        /// Delegate cache for Java getContent calls on a managed subclass, which
        /// n_GetContent_Ljava_nio_ByteBuffer_ forwards to GetContent.
        /// </summary>
        static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
        static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
        {
            if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
                cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetContent_Ljava_nio_ByteBuffer_);
            return cb_getContent_Ljava_nio_ByteBuffer_;
        }

        /// <summary>
        /// The ByteBuffer is wrapped with DoNotTransfer and passed to the managed GetContent, which
        /// may be an override.
        /// </summary>
        static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Coremedia.Iso.Boxes.SampleToChunkBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleToChunkBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.GetContent (p0);
        }
#pragma warning restore 0169

        static IntPtr id_getContent_Ljava_nio_ByteBuffer_;

        /// <summary>
        /// One record of the box, holding three long values (FirstChunk, SamplesPerChunk and
        /// SampleDescriptionIndex), each read and written on the wrapped Java
        /// SampleToChunkBox$Entry object.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("com/coremedia/iso/boxes/SampleToChunkBox$Entry", DoNotGenerateAcw=true)]
        public class Entry : global::Java.Lang.Object
        {
            /// <summary>
            /// Entry resolves its own Java class, separate from the outer box's class_ref, because
            /// its method IDs belong to SampleToChunkBox$Entry.
            /// </summary>
            internal new static IntPtr java_class_handle;
            internal new static IntPtr class_ref
            {
                get
                {
                    return JNIEnv.FindClass("com/coremedia/iso/boxes/SampleToChunkBox$Entry", ref java_class_handle);
                }
            }

            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            /// <summary>
            /// Same threshold rule as the outer class: only an exact Entry instance gets virtual
            /// Java calls.
            /// </summary>
            protected override global::System.Type ThresholdType
            {
                get { return typeof(SampleToChunkBox.Entry); }
            }

            /// <summary>
            /// Wraps an existing Java Entry, such as an element read through the Entries list.
            /// </summary>
            protected Entry(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {}

            static IntPtr id_ctor_JJJ;

            /// <summary>
            /// The callback delegates of all three properties follow one pattern: created on first
            /// request, then reused for every Java call that reaches a managed override.
            /// </summary>
            static Delegate cb_getFirstChunk;
#pragma warning disable 0169
            static Delegate GetGetFirstChunkHandler ()
            {
                if (cb_getFirstChunk == null)
                    cb_getFirstChunk = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetFirstChunk);
                return cb_getFirstChunk;
            }

            /// <summary>
            /// Returns the managed FirstChunk, including any subclass override, to a Java caller of
            /// getFirstChunk.
            /// </summary>
            static long n_GetFirstChunk (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Coremedia.Iso.Boxes.SampleToChunkBox.Entry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleToChunkBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.FirstChunk;
            }
#pragma warning restore 0169

            static Delegate cb_setFirstChunk_J;
#pragma warning disable 0169
            static Delegate GetSetFirstChunk_JHandler ()
            {
                if (cb_setFirstChunk_J == null)
                    cb_setFirstChunk_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetFirstChunk_J);
                return cb_setFirstChunk_J;
            }

            static void n_SetFirstChunk_J (IntPtr jnienv, IntPtr native__this, long p0)
            {
                global::Com.Coremedia.Iso.Boxes.SampleToChunkBox.Entry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleToChunkBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.FirstChunk = p0;
            }
#pragma warning restore 0169

            static IntPtr id_getFirstChunk;
            static IntPtr id_setFirstChunk_J;
            /// <summary>
            /// Java long values map directly to C# long, so neither direction converts the value.
            /// </summary>
            public virtual unsafe long FirstChunk {
                [global::Android.Runtime.Register ("getFirstChunk", "()J", "GetGetFirstChunkHandler")]
                get {
                    if (id_getFirstChunk == IntPtr.Zero)
                        id_getFirstChunk = JNIEnv.GetMethodID (class_ref, "getFirstChunk", "()J");
                    try {

                        // An exact Entry makes a virtual getFirstChunk call; a managed subclass
                        // makes a non-virtual call on ThresholdClass so that its own override is
                        // not re-entered.
                        if (GetType () == ThresholdType)
                            return JNIEnv.CallLongMethod (Handle, id_getFirstChunk);
                        else
                            return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFirstChunk", "()J"));
                    } finally {
                    }
                }
            	// Writes value through setFirstChunk using the getter's dispatch rule; the JValue
            	// carries the 64-bit value unchanged.
            	[Register ("setFirstChunk", "(J)V", "GetSetFirstChunk_JHandler")]
            	set {
            		if (id_setFirstChunk_J == IntPtr.Zero)
            			id_setFirstChunk_J = JNIEnv.GetMethodID (class_ref, "setFirstChunk", "(J)V");
            		try {
            			if (GetType () == ThresholdType)
            				JNIEnv.CallVoidMethod (Handle, id_setFirstChunk_J, new JValue (value));
            			else
            				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFirstChunk", "(J)V"), new JValue (value));
            		} finally {
            		}
            	}
            }

            static Delegate cb_getSampleDescriptionIndex;
#pragma warning disable 0169
            static Delegate GetGetSampleDescriptionIndexHandler ()
            {
                if (cb_getSampleDescriptionIndex == null)
                    cb_getSampleDescriptionIndex = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetSampleDescriptionIndex);
                return cb_getSampleDescriptionIndex;
            }

            static long n_GetSampleDescriptionIndex (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Coremedia.Iso.Boxes.SampleToChunkBox.Entry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleToChunkBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.SampleDescriptionIndex;
            }
#pragma warning restore 0169

            static Delegate cb_setSampleDescriptionIndex_J;
#pragma warning disable 0169
            static Delegate GetSetSampleDescriptionIndex_JHandler ()
            {
                if (cb_setSampleDescriptionIndex_J == null)
                    cb_setSampleDescriptionIndex_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetSampleDescriptionIndex_J);
                return cb_setSampleDescriptionIndex_J;
            }

            static void n_SetSampleDescriptionIndex_J (IntPtr jnienv, IntPtr native__this, long p0)
            {
                global::Com.Coremedia.Iso.Boxes.SampleToChunkBox.Entry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleToChunkBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.SampleDescriptionIndex = p0;
            }
#pragma warning restore 0169

            static IntPtr id_getSampleDescriptionIndex;
            static IntPtr id_setSampleDescriptionIndex_J;
            /// <summary>
            /// Same get and set pattern as FirstChunk, against getSampleDescriptionIndex and
            /// setSampleDescriptionIndex.
            /// </summary>
            public virtual unsafe long SampleDescriptionIndex {
                [global::Android.Runtime.Register ("getSampleDescriptionIndex", "()J", "GetGetSampleDescriptionIndexHandler")]
                get {
                    if (id_getSampleDescriptionIndex == IntPtr.Zero)
                        id_getSampleDescriptionIndex = JNIEnv.GetMethodID (class_ref, "getSampleDescriptionIndex", "()J");
                    try {

                        if (GetType () == ThresholdType)
                            return JNIEnv.CallLongMethod (Handle, id_getSampleDescriptionIndex);
                        else
                            return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleDescriptionIndex", "()J"));
                    } finally {
                    }
                }
            	[Register ("setSampleDescriptionIndex", "(J)V", "GetSetSampleDescriptionIndex_JHandler")]
            	set {
            		if (id_setSampleDescriptionIndex_J == IntPtr.Zero)
            			id_setSampleDescriptionIndex_J = JNIEnv.GetMethodID (class_ref, "setSampleDescriptionIndex", "(J)V");
            		try {
            			if (GetType () == ThresholdType)
            				JNIEnv.CallVoidMethod (Handle, id_setSampleDescriptionIndex_J, new JValue (value));
            			else
            				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSampleDescriptionIndex", "(J)V"), new JValue (value));
            		} finally {
            		}
            	}
            }

            static Delegate cb_getSamplesPerChunk;
#pragma warning disable 0169
            static Delegate GetGetSamplesPerChunkHandler ()
            {
                if (cb_getSamplesPerChunk == null)
                    cb_getSamplesPerChunk = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetSamplesPerChunk);
                return cb_getSamplesPerChunk;
            }

            static long n_GetSamplesPerChunk (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Coremedia.Iso.Boxes.SampleToChunkBox.Entry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleToChunkBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.SamplesPerChunk;
            }
#pragma warning restore 0169

            static Delegate cb_setSamplesPerChunk_J;
#pragma warning disable 0169
            static Delegate GetSetSamplesPerChunk_JHandler ()
            {
                if (cb_setSamplesPerChunk_J == null)
                    cb_setSamplesPerChunk_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetSamplesPerChunk_J);
                return cb_setSamplesPerChunk_J;
            }

            static void n_SetSamplesPerChunk_J (IntPtr jnienv, IntPtr native__this, long p0)
            {
                global::Com.Coremedia.Iso.Boxes.SampleToChunkBox.Entry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleToChunkBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.SamplesPerChunk = p0;
            }
#pragma warning restore 0169

            static IntPtr id_getSamplesPerChunk;
            static IntPtr id_setSamplesPerChunk_J;
            /// <summary>
            /// Same pattern again for getSamplesPerChunk and setSamplesPerChunk, with method IDs
            /// cached separately for each property and each direction.
            /// </summary>
            public virtual unsafe long SamplesPerChunk {
                [global::Android.Runtime.Register ("getSamplesPerChunk", "()J", "GetGetSamplesPerChunkHandler")]
                get {
                    if (id_getSamplesPerChunk == IntPtr.Zero)
                        id_getSamplesPerChunk = JNIEnv.GetMethodID (class_ref, "getSamplesPerChunk", "()J");
                    try {

                        if (GetType () == ThresholdType)
                            return JNIEnv.CallLongMethod (Handle, id_getSamplesPerChunk);
                        else
                            return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSamplesPerChunk", "()J"));
                    } finally {
                    }
                }
            	[Register ("setSamplesPerChunk", "(J)V", "GetSetSamplesPerChunk_JHandler")]
            	set {
            		if (id_setSamplesPerChunk_J == IntPtr.Zero)
            			id_setSamplesPerChunk_J = JNIEnv.GetMethodID (class_ref, "setSamplesPerChunk", "(J)V");
            		try {
            			if (GetType () == ThresholdType)
            				JNIEnv.CallVoidMethod (Handle, id_setSamplesPerChunk_J, new JValue (value));
            			else
            				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSamplesPerChunk", "(J)V"), new JValue (value));
            		} finally {
            		}
            	}
            }
        }
    }
}
