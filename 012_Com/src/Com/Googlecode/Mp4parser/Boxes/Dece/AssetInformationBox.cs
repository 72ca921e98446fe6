/*
 * Lets managed code use a Java box object and its nested Entry record by holding a JNI handle and
 * forwarding each property access over JNI. For calls into Java, each accessor looks up its class
 * and method IDs on first use and keeps them in static fields. It then makes a virtual or
 * nonvirtual JNI call, depending on whether the runtime type is exactly this class. Calls from
 * Java enter through the static n_ methods, whose delegates are built on first request by the
 * handler methods named in each Register attribute. Entry reads and writes Java instance fields
 * directly instead of calling methods.
 */
using Android.Runtime;
using Java.Interop;
using System;
namespace Com.Googlecode.Mp4parser.Boxes.Dece {
    [global::Android.Runtime.RegisterAttribute ("com/googlecode/mp4parser/boxes/dece/AssetInformationBox", DoNotGenerateAcw=true)]
    public partial class AssetInformationBox : global::Com.Googlecode.Mp4parser.AbstractFullBox {
        /// <summary>
        /// Passed by ref to FindClass inside class_ref, so the first read fills it and later reads
        /// reuse the stored class handle.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Declared with new to hide the base class's class_ref, so method lookups in this type
        /// resolve against this Java class and not the parent's.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/googlecode/mp4parser/boxes/dece/AssetInformationBox", ref java_class_handle);
            }
        }
        /// <summary>
        /// ThresholdClass and ThresholdType mark the line between this binding and managed
        /// subclasses. Each property compares GetType() with ThresholdType to choose its call
        /// style.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }
        protected override global::System.Type ThresholdType {
            get { return typeof (AssetInformationBox); }
        }
        /// <summary>
        /// Wraps a Java object that already exists. transfer says whether the wrapper takes
        /// ownership of the passed reference or leaves it with the caller.
        /// </summary>
        protected AssetInformationBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
        static IntPtr id_ctor;
        /// <summary>
        /// The base call with IntPtr.Zero leaves Handle empty until one of the two paths below
        /// creates a Java object and sets it.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
        public AssetInformationBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a handle is already set when this body runs, the wrapper is already attached to a
            // Java object, so no second instance is created.
            if (Handle != IntPtr.Zero)
                return;
            unsafe {
                try {
                    // A managed subclass has its own Java peer type, so the instance is built from
                    // GetType() with the "()V" signature. Using id_ctor here would build an
                    // instance of this Java class instead of the subclass's peer.
                    if (GetType () != typeof (AssetInformationBox)) {
                        // TransferLocalRef hands the new local reference to the wrapper, which
                        // from then on is responsible for releasing it.
                        SetHandle (
                            JNIEnv.StartCreateInstance (GetType (), "()V"),
                            JniHandleOwnership.TransferLocalRef);
                        // The handle is set by the Start call before Finish runs the Java
                        // constructor, so the wrapper is already attached during construction.
                        JNIEnv.FinishCreateInstance (Handle, "()V");
                        return;
                    }
                    // The constructor ID is looked up once and reused for every later instance of
                    // exactly this type.
                    if (id_ctor == IntPtr.Zero)
                        id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
                    SetHandle (
                        JNIEnv.StartCreateInstance (class_ref, id_ctor),
                        JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
                } finally {
                }
            }
        }
        /// <summary>
        /// Keeps the delegate that Java uses to reach n_GetApid, in a static field so it is built
        /// once and stays referenced.
        /// </summary>
        static Delegate cb_getApid;
#pragma warning disable 0169
        /// <summary>
        /// Reached through the name in the Register attribute on the Apid getter, not through a
        /// direct call. It builds the delegate on first request and returns the same one
        /// afterwards.
        /// </summary>
        static Delegate GetGetApidHandler ()
        {
            if (cb_getApid == null)
                cb_getApid = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetApid);
            return cb_getApid;
        }
#pragma warning restore 0169
        /// <summary>
        /// Runs when Java calls getApid on an object backed by managed code. It recovers the
        /// managed wrapper for native__this and reads Apid, which may be overridden.
        /// </summary>
        static IntPtr n_GetApid (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer is used because the jobject belongs to the JNI caller, and the wrapper
            // must not release it.
            var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Dece.AssetInformationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // NewString makes a new Java string local reference, which goes back to Java as the
            // method result.
            return JNIEnv.NewString (__this.Apid);
        }
        static Delegate cb_setApid_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetApid_Ljava_lang_String_Handler ()
        {
            if (cb_setApid_Ljava_lang_String_ == null)
                cb_setApid_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetApid_Ljava_lang_String_);
            return cb_setApid_Ljava_lang_String_;
        }
#pragma warning restore 0169
        static void n_SetApid_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Dece.AssetInformationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the incoming Java string into a managed string. The reference itself stays
            // owned by the caller.
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Apid = p0;
        }
        static IntPtr id_getApid;
        static IntPtr id_setApid_Ljava_lang_String_;
        public unsafe virtual string Apid {
            [Register ("getApid", "()Ljava/lang/String;", "GetGetApidHandler")]
            get {
                // The method ID is resolved against class_ref once and kept for later calls.
                if (id_getApid == IntPtr.Zero)
                    id_getApid = JNIEnv.GetMethodID (class_ref, "getApid", "()Ljava/lang/String;");
                try {
                    // For exactly this type, a normal virtual call is made, so Java-side overrides
                    // still apply. For a managed subclass, the call is nonvirtual on
                    // ThresholdClass, which runs this class's Java method instead of re-entering
                    // the managed override. That branch looks up its method ID on every call.
                    // TransferLocalRef makes GetString release the returned reference after
                    // copying it.
                    if (GetType () == ThresholdType)
                        return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getApid), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getApid", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        	// The setter mirrors the getter's dispatch. It also has to create and free a Java
        	// string for the value.
        	[Register ("setApid", "(Ljava/lang/String;)V", "GetSetApid_Ljava_lang_String_Handler")]
        	set {
        		if (id_setApid_Ljava_lang_String_ == IntPtr.Zero)
        			id_setApid_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setApid", "(Ljava/lang/String;)V");
        		// Turns the managed value into a Java string local reference before either call.
        		// The finally block below frees it.
        		IntPtr native_value = JNIEnv.NewString (value);
        		try {
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setApid_Ljava_lang_String_, new JValue (native_value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setApid", "(Ljava/lang/String;)V"), new JValue (native_value));
        		} finally {
        			// Runs even when the JNI call throws, so repeated sets do not build up local
        			// references in the current frame.
        			JNIEnv.DeleteLocalRef (native_value);
        		}
        	}
        }
        /// <summary>
        /// Uses the same delegate pattern as Apid, here for a protected override, so Java calls to
        /// getContentSize on a managed subclass reach the overridden property.
        /// </summary>
        static Delegate cb_getContentSize;
#pragma warning disable 0169
        static Delegate GetGetContentSizeHandler ()
        {
            if (cb_getContentSize == null)
                cb_getContentSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContentSize);
            return cb_getContentSize;
        }
#pragma warning restore 0169
        static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Dece.AssetInformationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ContentSize;
        }
        static IntPtr id_getContentSize;
        /// <summary>
        /// Overrides the base box's content size. "()J" marks a Java long return, read with
        /// CallLongMethod and passed through unchanged.
        /// </summary>
        protected override unsafe long ContentSize {
            [Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
            get {
                if (id_getContentSize == IntPtr.Zero)
                    id_getContentSize = JNIEnv.GetMethodID (class_ref, "getContentSize", "()J");
                try {
                    // Makes the same virtual or nonvirtual choice as Apid, and the nonvirtual
                    // branch again resolves the ID on each call.
                    if (GetType () == ThresholdType)
                        return JNIEnv.CallLongMethod  (Handle, id_getContentSize);
                    else
                        return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContentSize", "()J"));
                } finally {
                }
            }
        }
        static Delegate cb_isHidden;
#pragma warning disable 0169
        static Delegate GetIsHiddenHandler ()
        {
            if (cb_isHidden == null)
                cb_isHidden = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsHidden);
            return cb_isHidden;
        }
#pragma warning restore 0169
        /// <summary>
        /// "Z" is the JNI code for boolean, so the flag passes as a plain bool with no reference to
        /// wrap or free.
        /// </summary>
        static bool n_IsHidden (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Dece.AssetInformationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Hidden;
        }
        static Delegate cb_setHidden_Z;
#pragma warning disable 0169
        static Delegate GetSetHidden_ZHandler ()
        {
            if (cb_setHidden_Z == null)
                cb_setHidden_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetHidden_Z);
            return cb_setHidden_Z;
        }
#pragma warning restore 0169
        static void n_SetHidden_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Dece.AssetInformationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Hidden = p0;
        }
        static IntPtr id_isHidden;
        static IntPtr id_setHidden_Z;
        /// <summary>
        /// Maps to the Java pair isHidden and setHidden. Being primitive, neither accessor
        /// allocates or deletes references, unlike the string properties.
        /// </summary>
        public unsafe virtual bool Hidden {
            [Register ("isHidden", "()Z", "GetIsHiddenHandler")]
            get {
                if (id_isHidden == IntPtr.Zero)
                    id_isHidden = JNIEnv.GetMethodID (class_ref, "isHidden", "()Z");
                try {
                    if (GetType () == ThresholdType)
                        return JNIEnv.CallBooleanMethod  (Handle, id_isHidden);
                    else
                        return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isHidden", "()Z"));
                } finally {
                }
            }
        	[Register ("setHidden", "(Z)V", "GetSetHidden_ZHandler")]
        	set {
        		if (id_setHidden_Z == IntPtr.Zero)
        			id_setHidden_Z = JNIEnv.GetMethodID (class_ref, "setHidden", "(Z)V");
        		try {
        			// Example: for a managed class derived from AssetInformationBox, GetType()
        			// differs from ThresholdType, so setting Hidden to true calls setHidden
        			// nonvirtually on this Java class.
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setHidden_Z, new JValue (value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setHidden", "(Z)V"), new JValue (value));
        		} finally {
        		}
        	}
        }
        static Delegate cb_getProfileVersion;
#pragma warning disable 0169
        static Delegate GetGetProfileVersionHandler ()
        {
            if (cb_getProfileVersion == null)
                cb_getProfileVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetProfileVersion);
            return cb_getProfileVersion;
        }
#pragma warning restore 0169
        /// <summary>
        /// ProfileVersion repeats the Apid bridge with getProfileVersion: the wrapper is recovered
        /// without taking ownership and the result is returned as a new Java string.
        /// </summary>
        static IntPtr n_GetProfileVersion (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Dece.AssetInformationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.ProfileVersion);
        }
        static Delegate cb_setProfileVersion_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetProfileVersion_Ljava_lang_String_Handler ()
        {
            if (cb_setProfileVersion_Ljava_lang_String_ == null)
                cb_setProfileVersion_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetProfileVersion_Ljava_lang_String_);
            return cb_setProfileVersion_Ljava_lang_String_;
        }
#pragma warning restore 0169
        static void n_SetProfileVersion_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Dece.AssetInformationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The incoming string reference stays with the Java caller; only the managed copy is
            // stored.
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.ProfileVersion = p0;
        }
        static IntPtr id_getProfileVersion;
        static IntPtr id_setProfileVersion_Ljava_lang_String_;
        /// <summary>
        /// Uses the same lazy method-ID lookup and virtual or nonvirtual split as Apid, on the Java
        /// methods getProfileVersion and setProfileVersion.
        /// </summary>
        public unsafe virtual string ProfileVersion {
            [Register ("getProfileVersion", "()Ljava/lang/String;", "GetGetProfileVersionHandler")]
            get {
                if (id_getProfileVersion == IntPtr.Zero)
                    id_getProfileVersion = JNIEnv.GetMethodID (class_ref, "getProfileVersion", "()Ljava/lang/String;");
                try {
                    if (GetType () == ThresholdType)
                        return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getProfileVersion), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getProfileVersion", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        	[Register ("setProfileVersion", "(Ljava/lang/String;)V", "GetSetProfileVersion_Ljava_lang_String_Handler")]
        	set {
        		if (id_setProfileVersion_Ljava_lang_String_ == IntPtr.Zero)
        			id_setProfileVersion_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setProfileVersion", "(Ljava/lang/String;)V");
        		// This Java string is freed in the finally block whichever call branch runs.
        		IntPtr native_value = JNIEnv.NewString (value);
        		try {
        			if (GetType () == ThresholdType)
        				JNIEnv.CallVoidMethod (Handle, id_setProfileVersion_Ljava_lang_String_, new JValue (native_value));
        			else
        				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setProfileVersion", "(Ljava/lang/String;)V"), new JValue (native_value));
        		} finally {
        			JNIEnv.DeleteLocalRef (native_value);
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
#pragma warning restore 0169
        /// <summary>
        /// Runs when Java calls _parseDetails with a ByteBuffer. Both the box and the buffer are
        /// wrapped without taking ownership, and the call goes to the wrapper's _parseDetails
        /// member.
        /// </summary>
        static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Dece.AssetInformationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The buffer is wrapped as a Java.Nio.ByteBuffer so managed code can read it through
            // the same Java object.
            var p0 = global::Java.Lang.Object.GetObject<Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this._parseDetails (p0);
        }
        static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
        static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
        {
            if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
                cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetContent_Ljava_nio_ByteBuffer_);
            return cb_getContent_Ljava_nio_ByteBuffer_;
        }
#pragma warning restore 0169
        /// <summary>
        /// Does the same for getContent: Java passes a buffer, and the managed GetContent receives
        /// a wrapper around that same buffer.
        /// </summary>
        static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Dece.AssetInformationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.GetContent (p0);
        }
        static IntPtr id__parseDetails_Ljava_nio_ByteBuffer_;
        static IntPtr id_getContent_Ljava_nio_ByteBuffer_;
        [global::Android.Runtime.RegisterAttribute ("com/googlecode/mp4parser/boxes/dece/AssetInformationBox$Entry", DoNotGenerateAcw=true)]
        public partial class Entry : global::Java.Lang.Object {
            /// <summary>
            /// Field IDs for Entry's three string fields. Each is looked up on its first get or set
            /// and reused after that.
            /// </summary>
            static IntPtr assetId_jfieldId;
            static IntPtr namespace_jfieldId;
            static IntPtr profileLevelIdc_jfieldId;
            internal static new IntPtr class_ref {
                get {
                    // Inside Entry, java_class_handle means Entry's own static field and not the
                    // outer class's, so the two classes cache their handles separately.
                    return JNIEnv.FindClass ("com/googlecode/mp4parser/boxes/dece/AssetInformationBox$Entry", ref java_class_handle);
                }
            }
            internal static new IntPtr java_class_handle;
            /// <summary>
            /// Entry has its own threshold pair, so Size makes its dispatch choice against the
            /// Entry Java class.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }
            protected override global::System.Type ThresholdType {
                get { return typeof (Entry); }
            }
            static IntPtr id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
            /// <summary>
            /// Wraps an existing Java Entry object, with transfer deciding who owns the passed
            /// reference.
            /// </summary>
            protected Entry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
            static Delegate cb_getSize;
#pragma warning disable 0169
            static Delegate GetGetSizeHandler ()
            {
                if (cb_getSize == null)
                    cb_getSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSize);
                return cb_getSize;
            }
#pragma warning restore 0169
            /// <summary>
            /// Runs when Java calls getSize on a managed-backed Entry, and returns the managed Size
            /// value as a Java int.
            /// </summary>
            static int n_GetSize (IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Dece.AssetInformationBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.Size;
            }
            static IntPtr id_getSize;
            /// <summary>
            /// Size comes from the Java getSize method rather than a field, so it can be overridden
            /// and uses the virtual or nonvirtual split.
            /// </summary>
            public unsafe virtual int Size {
                [Register ("getSize", "()I", "GetGetSizeHandler")]
                get {
                    if (id_getSize == IntPtr.Zero)
                        id_getSize = JNIEnv.GetMethodID (class_ref, "getSize", "()I");
                    try {
                        if (GetType () == ThresholdType)
                            return JNIEnv.CallIntMethod  (Handle, id_getSize);
                        else
                            return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSize", "()I"));
                    } finally {
                    }
                }
            }
            /// <summary>
            /// Reads and writes the Java assetId field directly. Field access has no virtual
            /// dispatch, so there is no ThresholdType check here.
            /// </summary>
            [Register ("assetId")]
            public string AssetId {
                get {
                    if (assetId_jfieldId == IntPtr.Zero)
                        assetId_jfieldId = JNIEnv.GetFieldID (class_ref, "assetId", "Ljava/lang/String;");
                    IntPtr __ret = JNIEnv.GetObjectField (Handle, assetId_jfieldId);
                    // TransferLocalRef releases the local reference returned by GetObjectField
                    // once the string has been copied.
                    return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    if (assetId_jfieldId == IntPtr.Zero)
                        assetId_jfieldId = JNIEnv.GetFieldID (class_ref, "assetId", "Ljava/lang/String;");
                    IntPtr native_value = JNIEnv.NewString (value);
                    try {
                        // Once stored, the field itself keeps the Java string reachable, so the
                        // local reference can be deleted afterwards.
                        JNIEnv.SetField (Handle, assetId_jfieldId, native_value);
                    } finally {
                        JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }
            /// <summary>
            /// Uses the same direct field access as AssetId, on the Java field named namespace.
            /// </summary>
            [Register ("namespace")]
            public string Namespace {
                get {
                    if (namespace_jfieldId == IntPtr.Zero)
                        namespace_jfieldId = JNIEnv.GetFieldID (class_ref, "namespace", "Ljava/lang/String;");
                    IntPtr __ret = JNIEnv.GetObjectField (Handle, namespace_jfieldId);
                    return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    if (namespace_jfieldId == IntPtr.Zero)
                        namespace_jfieldId = JNIEnv.GetFieldID (class_ref, "namespace", "Ljava/lang/String;");
                    IntPtr native_value = JNIEnv.NewString (value);
                    try {
                        JNIEnv.SetField (Handle, namespace_jfieldId, native_value);
                    } finally {
                        JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }
            /// <summary>
            /// Uses the same direct field access as AssetId, on the String field profileLevelIdc.
            /// </summary>
            [Register ("profileLevelIdc")]
            public string ProfileLevelIdc {
                get {
                    if (profileLevelIdc_jfieldId == IntPtr.Zero)
                        profileLevelIdc_jfieldId = JNIEnv.GetFieldID (class_ref, "profileLevelIdc", "Ljava/lang/String;");
                    IntPtr __ret = JNIEnv.GetObjectField (Handle, profileLevelIdc_jfieldId);
                    return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    if (profileLevelIdc_jfieldId == IntPtr.Zero)
                        profileLevelIdc_jfieldId = JNIEnv.GetFieldID (class_ref, "profileLevelIdc", "Ljava/lang/String;");
                    IntPtr native_value = JNIEnv.NewString (value);
                    try {
                        JNIEnv.SetField (Handle, profileLevelIdc_jfieldId, native_value);
                    } finally {
                        JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }
        }
    }
}
