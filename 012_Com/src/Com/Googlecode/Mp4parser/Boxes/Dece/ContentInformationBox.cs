/*
 * Exposes the Java ContentInformationBox to C# as a subclass of AbstractFullBox, forwarding each
 * property read or write over JNI to the matching Java getter or setter. Each accessor looks up
 * its Java method ID on first use and caches it in a static field, so later calls skip the lookup.
 * The static n_ methods run the other way: when Java calls a method that a managed subclass
 * overrides, they find the managed peer, convert the arguments and invoke the C# member. The class
 * reference in class_ref, together with ThresholdClass and ThresholdType, decides whether a call
 * dispatches virtually or goes straight to the Java implementation.
 */
using Android.Runtime;
using System;
using System.Collections.Generic;

namespace Com.Googlecode.Mp4parser.Boxes.Dece
{
    [Register("com/googlecode/mp4parser/boxes/dece/ContentInformationBox", DoNotGenerateAcw = true)]
    public partial class ContentInformationBox : AbstractFullBox
    {
        /// <summary>
        /// Wraps a Java object that already exists; transfer states whether this wrapper takes over
        /// the given JNI reference. GetObject, as used in the n_ callbacks, can build wrappers
        /// through this constructor.
        /// </summary>
        protected ContentInformationBox(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java ContentInformationBox through its no-argument constructor and binds
        /// it to this wrapper. The base call passes a zero handle, so the Java object is made here
        /// and not in the base class.
        /// </summary>
        [Register(".ctor", "()V", "")]
        public unsafe ContentInformationBox() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle already present means a Java peer is bound to this instance, so building
            // another would leave two Java objects behind one wrapper.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // For a managed subclass, the Java type registered for GetType() is created
                // instead of this class, so the Java object is the subclass and its overridden
                // methods call back into C# through the n_ handlers.
                if (GetType() != typeof(ContentInformationBox))
                {
                    SetHandle(Android.Runtime.JNIEnv.StartCreateInstance(GetType(), "()V"), JniHandleOwnership.TransferLocalRef);
                    Android.Runtime.JNIEnv.FinishCreateInstance(Handle, "()V");
                    return;
                }

                // The constructor ID is looked up only on the first construction and reused by
                // every later one.
                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
                // Allocation and the Java constructor call are split: SetHandle takes ownership of
                // the new local reference before FinishCreateInstance runs the constructor, so the
                // wrapper already holds its handle while that constructor runs.
                SetHandle(Android.Runtime.JNIEnv.StartCreateInstance(class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
                Android.Runtime.JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Holds the cached JNI class reference; it stays zero until class_ref is first read.
        /// </summary>
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref
        {
            get
            {
                // FindClass resolves the class only while java_class_handle is zero and stores the
                // result there, so every later read returns the same handle.
                return JNIEnv.FindClass("com/googlecode/mp4parser/boxes/dece/ContentInformationBox", ref java_class_handle);
            }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType name the Java class and the managed type this wrapper
        /// binds; the accessors below compare GetType() with ThresholdType to choose between
        /// virtual and nonvirtual Java calls.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return typeof(ContentInformationBox); }
        }

        /// <summary>
        /// Delegate for the getBrandEntries callback, built once and held in a static field so it
        /// stays alive while Java may call through it.
        /// </summary>
        static Delegate cb_getBrandEntries;
#pragma warning disable 0169
        static Delegate GetGetBrandEntriesHandler()
        {
            if (cb_getBrandEntries == null)
                cb_getBrandEntries = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetBrandEntries);
            return cb_getBrandEntries;
        }

        /// <summary>
        /// Runs when Java calls getBrandEntries on an object whose managed class overrides
        /// BrandEntries. GetObject finds the C# peer for native__this without taking ownership of
        /// the caller's reference, and ToLocalJniHandle turns the managed dictionary into a new
        /// local reference that is returned to Java.
        /// </summary>
        static IntPtr n_GetBrandEntries(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.Boxes.Dece.ContentInformationBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Dece.ContentInformationBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle(__this.BrandEntries);
        }
#pragma warning restore 0169

        /// <summary>
        /// Delegate for setBrandEntries callbacks, created once in the same way as
        /// cb_getBrandEntries.
        /// </summary>
        static Delegate cb_setBrandEntries_Ljava_util_Map_;
#pragma warning disable 0169
        static Delegate GetSetBrandEntries_Ljava_util_Map_Handler()
        {
            if (cb_setBrandEntries_Ljava_util_Map_ == null)
                cb_setBrandEntries_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetBrandEntries_Ljava_util_Map_);
            return cb_setBrandEntries_Ljava_util_Map_;
        }

        /// <summary>
        /// Java-to-C# path for setBrandEntries: the incoming map reference belongs to the caller,
        /// so it is read with DoNotTransfer and not released here before the converted dictionary
        /// is assigned to BrandEntries.
        /// </summary>
        static void n_SetBrandEntries_Ljava_util_Map_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Googlecode.Mp4parser.Boxes.Dece.ContentInformationBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Dece.ContentInformationBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::System.Collections.Generic.IDictionary<string, string> p0 = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.BrandEntries = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads and writes the Java object's brand-entry map as a string-to-string dictionary.
        /// Each access crosses JNI, and a fresh FromJniHandle conversion runs on every get.
        /// </summary>
        public virtual global::System.Collections.Generic.IDictionary<string, string> BrandEntries
        {
            [Register("getBrandEntries", "()Ljava/util/Map;", "GetGetBrandEntriesHandler")]
            get
            {
                // The method ID is resolved on the first get and cached in id_getBrandEntries for
                // every later call on any instance.
                if (id_getBrandEntries == IntPtr.Zero)
                    id_getBrandEntries = JNIEnv.GetMethodID(class_ref, "getBrandEntries", "()Ljava/util/Map;");
                try
                {
                    // When the runtime type is exactly this class, a normal virtual Java call is
                    // made so any Java override runs. For a managed subclass, a virtual call would
                    // reach the subclass's Java wrapper and come back into its C# override, which
                    // would loop if that override calls base; the nonvirtual call on
                    // ThresholdClass runs the Java implementation itself. That branch looks up its
                    // method ID on every call instead of caching it. TransferLocalRef lets
                    // FromJniHandle release the returned reference.
                    if (GetType() == ThresholdType)
                        return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle(JNIEnv.CallObjectMethod(Handle, id_getBrandEntries), JniHandleOwnership.TransferLocalRef);
                    else
                        return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getBrandEntries", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        	// Converts the dictionary to a Java map, passes it to setBrandEntries with the same
        	// virtual or nonvirtual choice as the getter, then frees the temporary reference.
        	[Register ("setBrandEntries", "(Ljava/util/Map;)V", "GetSetBrandEntries_Ljava_util_Map_Handler")]
        	set {
        		if (id_setBrandEntries_Ljava_util_Map_ == IntPtr.Zero)
        			id_setBrandEntries_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "setBrandEntries", "(Ljava/util/Map;)V");
        		IntPtr native_value = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (value);
        		try {
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setBrandEntries_Ljava_util_Map_, new JValue (native_value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBrandEntries", "(Ljava/util/Map;)V"), new JValue (native_value));
        		} finally {
        			// Runs in finally so the local reference made from value is deleted even if
        			// the Java call throws; without it each set would leave one local reference
        			// behind.
        			JNIEnv.DeleteLocalRef (native_value);
        		}
        	}
        }
        /// <summary>
        /// Cached delegate for Java calls to getCodecs that reach a managed override.
        /// </summary>
        static Delegate cb_getCodecs;
#pragma warning disable 0169
        static Delegate GetGetCodecsHandler()
        {
            if (cb_getCodecs == null)
                cb_getCodecs = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetCodecs);
            return cb_getCodecs;
        }

        /// <summary>
        /// Returns the override's Codecs string to Java as a new local string reference made by
        /// NewString.
        /// </summary>
        static IntPtr n_GetCodecs(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.Boxes.Dece.ContentInformationBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Dece.ContentInformationBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.Codecs);
        }
#pragma warning restore 0169

        static Delegate cb_setCodecs_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetCodecs_Ljava_lang_String_Handler()
        {
            if (cb_setCodecs_Ljava_lang_String_ == null)
                cb_setCodecs_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetCodecs_Ljava_lang_String_);
            return cb_setCodecs_Ljava_lang_String_;
        }

        /// <summary>
        /// The string argument is read with DoNotTransfer because its reference stays owned by the
        /// calling Java frame.
        /// </summary>
        static void n_SetCodecs_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Googlecode.Mp4parser.Boxes.Dece.ContentInformationBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Dece.ContentInformationBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Codecs = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Gets and sets the codecs string on the Java object; calls follow the same cached-ID and
        /// threshold dispatch rules as BrandEntries.
        /// </summary>
        public virtual unsafe string Codecs
        {
            [Register("getCodecs", "()Ljava/lang/String;", "GetGetCodecsHandler")]
            get
            {
                if (id_getCodecs == IntPtr.Zero)
                    id_getCodecs = JNIEnv.GetMethodID(class_ref, "getCodecs", "()Ljava/lang/String;");
                try
                {
                    // GetString with TransferLocalRef converts the returned Java string and
                    // releases its local reference.
                    if (GetType() == ThresholdType)
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getCodecs), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getCodecs", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        	[Register ("setCodecs", "(Ljava/lang/String;)V", "GetSetCodecs_Ljava_lang_String_Handler")]
        	set {
        		if (id_setCodecs_Ljava_lang_String_ == IntPtr.Zero)
        			id_setCodecs_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCodecs", "(Ljava/lang/String;)V");
        		// A new Java string is made on each set and deleted in the finally block below,
        		// whichever branch runs.
        		IntPtr native_value = JNIEnv.NewString (value);
        		try {
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setCodecs_Ljava_lang_String_, new JValue (native_value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCodecs", "(Ljava/lang/String;)V"), new JValue (native_value));
        		} finally {
        			JNIEnv.DeleteLocalRef (native_value);
        		}
        	}
        }

        /// <summary>
        /// Delegate for getContentSize callbacks into a managed override of ContentSize.
        /// </summary>
        static Delegate cb_getContentSize;
#pragma warning disable 0169
        static Delegate GetGetContentSizeHandler()
        {
            if (cb_getContentSize == null)
                cb_getContentSize = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, long>)n_GetContentSize);
            return cb_getContentSize;
        }

        /// <summary>
        /// The long result crosses JNI as a primitive, so no reference is created or released here.
        /// </summary>
        static long n_GetContentSize(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.Boxes.Dece.ContentInformationBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Dece.ContentInformationBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ContentSize;
        }
#pragma warning restore 0169

        /// <summary>
        /// Protected, read-only override of the base ContentSize, read from Java getContentSize,
        /// whose signature ()J returns a long.
        /// </summary>
        protected override unsafe long ContentSize
        {
            [Register("getContentSize", "()J", "GetGetContentSizeHandler")]
            get
            {
                if (id_getContentSize == IntPtr.Zero)
                    id_getContentSize = JNIEnv.GetMethodID(class_ref, "getContentSize", "()J");
                try
                {
                    // Same dispatch rule as the other getters: virtual for this exact type,
                    // nonvirtual to the Java implementation for managed subclasses.
                    if (GetType() == ThresholdType)
                        return JNIEnv.CallLongMethod(Handle, id_getContentSize);
                    else
                        return JNIEnv.CallNonvirtualLongMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getContentSize", "()J"));
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Cached delegate for the getIdEntries callback.
        /// </summary>
        static Delegate cb_getIdEntries;
#pragma warning disable 0169
        static Delegate GetGetIdEntriesHandler()
        {
            if (cb_getIdEntries == null)
                cb_getIdEntries = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetIdEntries);
            return cb_getIdEntries;
        }

        /// <summary>
        /// Hands Java a new local map reference built from the managed IdEntries of the peer.
        /// </summary>
        static IntPtr n_GetIdEntries(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.Boxes.Dece.ContentInformationBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Dece.ContentInformationBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle(__this.IdEntries);
        }
#pragma warning restore 0169

        static Delegate cb_setIdEntries_Ljava_util_Map_;
#pragma warning disable 0169
        static Delegate GetSetIdEntries_Ljava_util_Map_Handler()
        {
            if (cb_setIdEntries_Ljava_util_Map_ == null)
                cb_setIdEntries_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetIdEntries_Ljava_util_Map_);
            return cb_setIdEntries_Ljava_util_Map_;
        }

        /// <summary>
        /// Converts the incoming Java map without owning its reference and assigns it to IdEntries
        /// on the managed peer.
        /// </summary>
        static void n_SetIdEntries_Ljava_util_Map_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Googlecode.Mp4parser.Boxes.Dece.ContentInformationBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Dece.ContentInformationBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::System.Collections.Generic.IDictionary<string, string> p0 = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.IdEntries = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// String-to-string map bridged to getIdEntries and setIdEntries; it follows the
        /// BrandEntries pattern, including the map conversion in both directions.
        /// </summary>
        public virtual global::System.Collections.Generic.IDictionary<string, string> IdEntries
        {
            [Register("getIdEntries", "()Ljava/util/Map;", "GetGetIdEntriesHandler")]
            get
            {
                if (id_getIdEntries == IntPtr.Zero)
                    id_getIdEntries = JNIEnv.GetMethodID(class_ref, "getIdEntries", "()Ljava/util/Map;");
                try
                {
                    if (GetType() == ThresholdType)
                        return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle(JNIEnv.CallObjectMethod(Handle, id_getIdEntries), JniHandleOwnership.TransferLocalRef);
                    else
                        return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getIdEntries", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        	[Register ("setIdEntries", "(Ljava/util/Map;)V", "GetSetIdEntries_Ljava_util_Map_Handler")]
        	set {
        		if (id_setIdEntries_Ljava_util_Map_ == IntPtr.Zero)
        			id_setIdEntries_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "setIdEntries", "(Ljava/util/Map;)V");
        		// The converted map reference lives only for this call and is deleted in the
        		// finally block.
        		IntPtr native_value = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (value);
        		try {
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setIdEntries_Ljava_util_Map_, new JValue (native_value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setIdEntries", "(Ljava/util/Map;)V"), new JValue (native_value));
        		} finally {
        			JNIEnv.DeleteLocalRef (native_value);
        		}
        	}
        }
        /// <summary>
        /// Delegate for getLanguages callbacks, kept in a static field once created.
        /// </summary>
        static Delegate cb_getLanguages;
#pragma warning disable 0169
        static Delegate GetGetLanguagesHandler()
        {
            if (cb_getLanguages == null)
                cb_getLanguages = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetLanguages);
            return cb_getLanguages;
        }

        static IntPtr n_GetLanguages(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.Boxes.Dece.ContentInformationBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Dece.ContentInformationBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.Languages);
        }
#pragma warning restore 0169

        static Delegate cb_setLanguages_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetLanguages_Ljava_lang_String_Handler()
        {
            if (cb_setLanguages_Ljava_lang_String_ == null)
                cb_setLanguages_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetLanguages_Ljava_lang_String_);
            return cb_setLanguages_Ljava_lang_String_;
        }

        /// <summary>
        /// Converts the Java string argument to a C# string and stores it through the managed
        /// Languages setter, which a subclass may override.
        /// </summary>
        static void n_SetLanguages_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Googlecode.Mp4parser.Boxes.Dece.ContentInformationBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Dece.ContentInformationBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Languages = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Languages string bridged to getLanguages and setLanguages in the same way as Codecs.
        /// </summary>
        public virtual unsafe string Languages
        {
            [Register("getLanguages", "()Ljava/lang/String;", "GetGetLanguagesHandler")]
            get
            {
                if (id_getLanguages == IntPtr.Zero)
                    id_getLanguages = JNIEnv.GetMethodID(class_ref, "getLanguages", "()Ljava/lang/String;");
                try
                {
                    // Only this virtual branch uses the cached id_getLanguages; the nonvirtual
                    // branch fetches its method ID from ThresholdClass on each call.
                    if (GetType() == ThresholdType)
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getLanguages), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getLanguages", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        	[Register ("setLanguages", "(Ljava/lang/String;)V", "GetSetLanguages_Ljava_lang_String_Handler")]
        	set {
        		if (id_setLanguages_Ljava_lang_String_ == IntPtr.Zero)
        			id_setLanguages_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setLanguages", "(Ljava/lang/String;)V");
        		IntPtr native_value = JNIEnv.NewString (value);
        		try {
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setLanguages_Ljava_lang_String_, new JValue (native_value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLanguages", "(Ljava/lang/String;)V"), new JValue (native_value));
        		} finally {
        			JNIEnv.DeleteLocalRef (native_value);
        		}
        	}
        }

        /// <summary>
        /// Delegate for getMimeSubtypeName callbacks.
        /// </summary>
        static Delegate cb_getMimeSubtypeName;
#pragma warning disable 0169
        static Delegate GetGetMimeSubtypeNameHandler()
        {
            if (cb_getMimeSubtypeName == null)
                cb_getMimeSubtypeName = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetMimeSubtypeName);
            return cb_getMimeSubtypeName;
        }

        /// <summary>
        /// Returns the override's MimeSubtypeName to Java as a new string reference.
        /// </summary>
        static IntPtr n_GetMimeSubtypeName(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.Boxes.Dece.ContentInformationBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Dece.ContentInformationBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.MimeSubtypeName);
        }
#pragma warning restore 0169

        static Delegate cb_setMimeSubtypeName_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetMimeSubtypeName_Ljava_lang_String_Handler()
        {
            if (cb_setMimeSubtypeName_Ljava_lang_String_ == null)
                cb_setMimeSubtypeName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetMimeSubtypeName_Ljava_lang_String_);
            return cb_setMimeSubtypeName_Ljava_lang_String_;
        }

        static void n_SetMimeSubtypeName_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Googlecode.Mp4parser.Boxes.Dece.ContentInformationBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Dece.ContentInformationBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.MimeSubtypeName = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// MIME subtype name string bridged to getMimeSubtypeName and setMimeSubtypeName, following
        /// the Codecs pattern.
        /// </summary>
        public virtual unsafe string MimeSubtypeName
        {
            [Register("getMimeSubtypeName", "()Ljava/lang/String;", "GetGetMimeSubtypeNameHandler")]
            get
            {
                if (id_getMimeSubtypeName == IntPtr.Zero)
                    id_getMimeSubtypeName = JNIEnv.GetMethodID(class_ref, "getMimeSubtypeName", "()Ljava/lang/String;");
                try
                {
                    if (GetType() == ThresholdType)
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getMimeSubtypeName), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getMimeSubtypeName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        	[Register ("setMimeSubtypeName", "(Ljava/lang/String;)V", "GetSetMimeSubtypeName_Ljava_lang_String_Handler")]
        	set {
        		if (id_setMimeSubtypeName_Ljava_lang_String_ == IntPtr.Zero)
        			id_setMimeSubtypeName_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setMimeSubtypeName", "(Ljava/lang/String;)V");
        		// The Java string built from value is released in finally after the setter call.
        		IntPtr native_value = JNIEnv.NewString (value);
        		try {
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setMimeSubtypeName_Ljava_lang_String_, new JValue (native_value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMimeSubtypeName", "(Ljava/lang/String;)V"), new JValue (native_value));
        		} finally {
        			JNIEnv.DeleteLocalRef (native_value);
        		}
        	}
        }

        /// <summary>
        /// Delegate for getProfileLevelIdc callbacks.
        /// </summary>
        static Delegate cb_getProfileLevelIdc;
#pragma warning disable 0169
        static Delegate GetGetProfileLevelIdcHandler()
        {
            if (cb_getProfileLevelIdc == null)
                cb_getProfileLevelIdc = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetProfileLevelIdc);
            return cb_getProfileLevelIdc;
        }

        static IntPtr n_GetProfileLevelIdc(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.Boxes.Dece.ContentInformationBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Dece.ContentInformationBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.ProfileLevelIdc);
        }
#pragma warning restore 0169

        static Delegate cb_setProfileLevelIdc_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetProfileLevelIdc_Ljava_lang_String_Handler()
        {
            if (cb_setProfileLevelIdc_Ljava_lang_String_ == null)
                cb_setProfileLevelIdc_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetProfileLevelIdc_Ljava_lang_String_);
            return cb_setProfileLevelIdc_Ljava_lang_String_;
        }

        /// <summary>
        /// Reads the Java string argument without taking its reference and assigns it to
        /// ProfileLevelIdc on the peer.
        /// </summary>
        static void n_SetProfileLevelIdc_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Googlecode.Mp4parser.Boxes.Dece.ContentInformationBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Dece.ContentInformationBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.ProfileLevelIdc = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// ProfileLevelIdc string bridged to getProfileLevelIdc and setProfileLevelIdc in the same
        /// way as Codecs.
        /// </summary>
        public virtual unsafe string ProfileLevelIdc
        {
            [Register("getProfileLevelIdc", "()Ljava/lang/String;", "GetGetProfileLevelIdcHandler")]
            get
            {
                // Resolved once, then shared by every instance through the static field.
                if (id_getProfileLevelIdc == IntPtr.Zero)
                    id_getProfileLevelIdc = JNIEnv.GetMethodID(class_ref, "getProfileLevelIdc", "()Ljava/lang/String;");
                try
                {
                    if (GetType() == ThresholdType)
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getProfileLevelIdc), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getProfileLevelIdc", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        	[Register ("setProfileLevelIdc", "(Ljava/lang/String;)V", "GetSetProfileLevelIdc_Ljava_lang_String_Handler")]
        	set {
        		if (id_setProfileLevelIdc_Ljava_lang_String_ == IntPtr.Zero)
        			id_setProfileLevelIdc_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setProfileLevelIdc", "(Ljava/lang/String;)V");
        		IntPtr native_value = JNIEnv.NewString (value);
        		try {
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setProfileLevelIdc_Ljava_lang_String_, new JValue (native_value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setProfileLevelIdc", "(Ljava/lang/String;)V"), new JValue (native_value));
        		} finally {
        			JNIEnv.DeleteLocalRef (native_value);
        		}
        	}
        }

        /// <summary>
        /// Delegate for getProtection callbacks.
        /// </summary>
        static Delegate cb_getProtection;
#pragma warning disable 0169
        static Delegate GetGetProtectionHandler()
        {
            if (cb_getProtection == null)
                cb_getProtection = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetProtection);
            return cb_getProtection;
        }

        /// <summary>
        /// Returns Protection from the managed peer to Java as a new string reference.
        /// </summary>
        static IntPtr n_GetProtection(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.Boxes.Dece.ContentInformationBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Dece.ContentInformationBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.Protection);
        }
#pragma warning restore 0169

        static Delegate cb_setProtection_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetProtection_Ljava_lang_String_Handler()
        {
            if (cb_setProtection_Ljava_lang_String_ == null)
                cb_setProtection_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetProtection_Ljava_lang_String_);
            return cb_setProtection_Ljava_lang_String_;
        }

        static void n_SetProtection_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Googlecode.Mp4parser.Boxes.Dece.ContentInformationBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Dece.ContentInformationBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Protection = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Protection string bridged to getProtection and setProtection, again following the Codecs
        /// pattern.
        /// </summary>
        public virtual unsafe string Protection
        {
            [Register("getProtection", "()Ljava/lang/String;", "GetGetProtectionHandler")]
            get
            {
                if (id_getProtection == IntPtr.Zero)
                    id_getProtection = JNIEnv.GetMethodID(class_ref, "getProtection", "()Ljava/lang/String;");
                try
                {
                    if (GetType() == ThresholdType)
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getProtection), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getProtection", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        	[Register ("setProtection", "(Ljava/lang/String;)V", "GetSetProtection_Ljava_lang_String_Handler")]
        	set {
        		if (id_setProtection_Ljava_lang_String_ == IntPtr.Zero)
        			id_setProtection_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setProtection", "(Ljava/lang/String;)V");
        		IntPtr native_value = JNIEnv.NewString (value);
        		try {
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setProtection_Ljava_lang_String_, new JValue (native_value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setProtection", "(Ljava/lang/String;)V"), new JValue (native_value));
        		} finally {
        			// Deleting here keeps the JNI local-reference table from filling when many
        			// sets run within one native frame.
        			JNIEnv.DeleteLocalRef (native_value);
        		}
        	}
        }
        /// <summary>
        /// Delegate used when Java calls _parseDetails(ByteBuffer) on an object whose managed class
        /// overrides it.
        /// </summary>
        static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
        static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler()
        {
            if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
                cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n__parseDetails_Ljava_nio_ByteBuffer_);
            return cb__parseDetails_Ljava_nio_ByteBuffer_;
        }

        /// <summary>
        /// Wraps the ByteBuffer reference as a managed ByteBuffer without owning it and passes it
        /// to the managed _parseDetails of the peer.
        /// </summary>
        static void n__parseDetails_Ljava_nio_ByteBuffer_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Googlecode.Mp4parser.Boxes.Dece.ContentInformationBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Dece.ContentInformationBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this._parseDetails(p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Delegate for getContent(ByteBuffer) callbacks.
        /// </summary>
        static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
        static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler()
        {
            if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
                cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_GetContent_Ljava_nio_ByteBuffer_);
            return cb_getContent_Ljava_nio_ByteBuffer_;
        }

        /// <summary>
        /// Forwards the Java ByteBuffer argument to GetContent on the managed peer, reading it with
        /// DoNotTransfer like the other callbacks.
        /// </summary>
        static void n_GetContent_Ljava_nio_ByteBuffer_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Googlecode.Mp4parser.Boxes.Dece.ContentInformationBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Dece.ContentInformationBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.GetContent(p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached JNI method IDs, one per Java method; each is zero until its first lookup and then
        /// shared by all instances.
        /// </summary>
        static IntPtr id_ctor;
        static IntPtr id_getBrandEntries;
        static IntPtr id_setBrandEntries_Ljava_util_Map_;
        static IntPtr id_getCodecs;
        static IntPtr id_setCodecs_Ljava_lang_String_;
        static IntPtr id_getContentSize;
        static IntPtr id_getIdEntries;
        static IntPtr id_setIdEntries_Ljava_util_Map_;
        static IntPtr id_getLanguages;
        static IntPtr id_setLanguages_Ljava_lang_String_;
        static IntPtr id_getMimeSubtypeName;
        static IntPtr id_setMimeSubtypeName_Ljava_lang_String_;
        static IntPtr id_getProfileLevelIdc;
        static IntPtr id_setProfileLevelIdc_Ljava_lang_String_;
        static IntPtr id_getProtection;
        static IntPtr id_setProtection_Ljava_lang_String_;
        static IntPtr id__parseDetails_Ljava_nio_ByteBuffer_;
        static IntPtr id_getContent_Ljava_nio_ByteBuffer_;
    }
}
