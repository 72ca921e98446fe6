/*
 * Wraps a Java box object so C# code can read and write its performer and language strings and
 * read its content size. Calls go out through JNI. Each accessor looks up its Java method ID once
 * and keeps it in a static field. It then calls the Java method on Handle: virtually when the
 * runtime type is exactly this class, and nonvirtually on ThresholdClass when it is a managed
 * subclass. Calls also come in the other way. The Get...Handler methods build delegates around the
 * static n_ callbacks, and those callbacks let Java calls to the registered methods reach C#
 * overrides. Every ID lookup uses class_ref, so the Java class must resolve before any member can
 * be reached.
 */
using System;
using Android.Runtime;

namespace Com.Coremedia.Iso.Boxes
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='PerformerBox']"
    [global::Android.Runtime.Register("com/coremedia/iso/boxes/PerformerBox", DoNotGenerateAcw=true)]
    public partial class PerformerBox : global::Com.Googlecode.Mp4parser.AbstractFullBox
    {
        /// <summary>
        /// Holds the JNI class reference for this Java class. It is zero until class_ref first
        /// runs, and after that it is reused instead of searching for the class again.
        /// </summary>
        internal static new IntPtr java_class_handle;
        /// <summary>
        /// Passes java_class_handle by ref so the class is found once and the same reference is
        /// returned on later calls. The new modifier hides the base box's class reference, so
        /// method lookups here resolve against this Java class.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/coremedia/iso/boxes/PerformerBox", ref java_class_handle);
            }
        }

        /// <summary>
        /// Used with ThresholdType in every accessor. When the object is a managed subclass, Java
        /// methods are called nonvirtually against this class, so this class's Java code runs
        /// instead of a Java override that would forward back into C#.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        /// <summary>
        /// Every accessor compares this with GetType(). If they are equal, no managed subclass is
        /// involved and the cached method ID can be called virtually.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (PerformerBox); }
        }

        /// <summary>
        /// Wraps a Java object that already exists. The transfer value tells the base whether this
        /// wrapper takes over the given reference.
        /// </summary>
        protected PerformerBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Holds the JNI ID of the Java no-argument constructor. It is filled on the first
        /// construction of this exact type and reused afterwards.
        /// </summary>
        static IntPtr id_ctor;
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public PerformerBox ()
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero Handle means a Java object is already attached to this wrapper, so no
            // second Java object is created.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // Handles a managed subclass, for example class MyBox : PerformerBox. The Java
                // object is created from the Java type registered for MyBox with signature ()V, so
                // the Java side matches the C# type rather than being a plain PerformerBox.
                if (GetType () != typeof (PerformerBox)) {
                    // TransferLocalRef makes the wrapper take ownership of the new local reference
                    // and keep it as its Handle.
                    SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                    // Runs the ()V constructor on the object whose Handle was just set. The return
                    // then skips the direct-construction path below.
                    JNIEnv.FinishCreateInstance (Handle, "()V");
                    return;
                }
                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
                // Allocates an instance of exactly this Java class using the cached constructor
                // ID. Ownership of the reference passes to the wrapper, as in the subclass path.
                SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor),
                    JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
            } finally {
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Holds the delegate for n_GetContentSize in a static field, so one instance is reused and
        /// stays reachable while Java may call through it.
        /// </summary>
        static Delegate cb_getContentSize;
#pragma warning restore 0169

        static IntPtr id_getContentSize;
        /// <summary>
        /// Named as the handler in the Register attribute on ContentSize. It creates the wrapping
        /// delegate on the first request and returns the cached one after that.
        /// </summary>
        static Delegate GetGetContentSizeHandler ()
        {
            if (cb_getContentSize == null)
                cb_getContentSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContentSize);
            return cb_getContentSize;
        }

        /// <summary>
        /// Runs when Java calls getContentSize on an object backed by a C# wrapper. GetObject finds
        /// the wrapper for native__this without taking the caller's reference. The property value,
        /// which may come from a C# override, is returned as the Java long.
        /// </summary>
        static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Coremedia.Iso.Boxes.PerformerBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.PerformerBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ContentSize;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='PerformerBox']/method[@name='getContentSize' and count(parameter)=0]"
        [global::Android.Runtime.Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
        protected override long ContentSize
        {
            // The ()J signature means a Java method with no arguments that returns a long,
            // matching the C# long here.
            get {
                if (id_getContentSize == IntPtr.Zero)
                    id_getContentSize = JNIEnv.GetMethodID (class_ref, "getContentSize", "()J");
                try {

                    // For a subclass, a virtual call would reach the Java override that forwards
                    // to n_GetContentSize and back into the C# override. That would recurse, so
                    // the nonvirtual call on ThresholdClass is used instead.
                    if (GetType () == ThresholdType)
                        return JNIEnv.CallLongMethod  (Handle, id_getContentSize);
                    else
                        return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContentSize", "()J"));
                } finally {
                }
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Holds the cached delegate for n_GetLanguage, which Java reaches through
        /// GetGetLanguageHandler.
        /// </summary>
        static Delegate cb_getLanguage;
#pragma warning restore 0169

        static Delegate GetGetLanguageHandler ()
        {
            if (cb_getLanguage == null)
                cb_getLanguage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLanguage);
            return cb_getLanguage;
        }

        /// <summary>
        /// Returns the C# Language value to Java as a new Java string reference created by
        /// NewString.
        /// </summary>
        static IntPtr n_GetLanguage (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Coremedia.Iso.Boxes.PerformerBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.PerformerBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.Language);
        }

#pragma warning disable 0169
        static Delegate cb_setLanguage_Ljava_lang_String_;
#pragma warning restore 0169

        static Delegate GetSetLanguage_Ljava_lang_String_Handler ()
        {
            if (cb_setLanguage_Ljava_lang_String_ == null)
                cb_setLanguage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLanguage_Ljava_lang_String_);
            return cb_setLanguage_Ljava_lang_String_;
        }

        /// <summary>
        /// Java still owns the incoming string reference. GetString copies it with DoNotTransfer,
        /// so the property setter receives an ordinary C# string.
        /// </summary>
        static void n_SetLanguage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Coremedia.Iso.Boxes.PerformerBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.PerformerBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Language = p0;
        }

        static IntPtr id_getLanguage;
        static IntPtr id_setLanguage_Ljava_lang_String_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='PerformerBox']/method[@name='getLanguage' and count(parameter)=0]"
        [global::Android.Runtime.Register ("getLanguage", "()Ljava/lang/String;", "GetGetLanguageHandler")]
        public virtual unsafe string Language {
            get {
                if (id_getLanguage == IntPtr.Zero)
                    id_getLanguage = JNIEnv.GetMethodID (class_ref, "getLanguage", "()Ljava/lang/String;");
                try {

                    // CallObjectMethod yields a local reference. TransferLocalRef lets GetString
                    // release it after copying the characters into the returned C# string.
                    if (GetType () == ThresholdType)
                        return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getLanguage), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLanguage", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            // This Register attribute is on the setter, so Java's setLanguage maps to the same C#
            // property as getLanguage.
            [Register ("setLanguage", "(Ljava/lang/String;)V", "GetSetLanguage_Ljava_lang_String_Handler")]
            set {
                if (id_setLanguage_Ljava_lang_String_ == IntPtr.Zero)
                    id_setLanguage_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setLanguage", "(Ljava/lang/String;)V");
                // Converts value into a Java string local reference before the call. That
                // reference is released in the finally block below.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    if (GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_setLanguage_Ljava_lang_String_, new JValue (native_value));
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLanguage", "(Ljava/lang/String;)V"), new JValue (native_value));
                } finally {
                    // Runs even if the Java call throws, so the local reference made for value
                    // does not stay in the JNI local frame.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Holds the cached delegate for n_GetPerformer. It follows the same pattern as the
        /// Language callbacks.
        /// </summary>
        static Delegate cb_getPerformer;
#pragma warning restore 0169

        static Delegate GetGetPerformerHandler ()
        {
            if (cb_getPerformer == null)
                cb_getPerformer = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPerformer);
            return cb_getPerformer;
        }

        static IntPtr n_GetPerformer (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Coremedia.Iso.Boxes.PerformerBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.PerformerBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Hands the C# Performer value back to Java as a newly created Java string reference.
            return JNIEnv.NewString (__this.Performer);
        }

#pragma warning disable 0169
        static Delegate cb_setPerformer_Ljava_lang_String_;
#pragma warning restore 0169

        static Delegate GetSetPerformer_Ljava_lang_String_Handler ()
        {
            if (cb_setPerformer_Ljava_lang_String_ == null)
                cb_setPerformer_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPerformer_Ljava_lang_String_);
            return cb_setPerformer_Ljava_lang_String_;
        }

        static void n_SetPerformer_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Coremedia.Iso.Boxes.PerformerBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.PerformerBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            // Assigns through the property, so a C# override of the Performer setter receives the
            // string Java passed.
            __this.Performer = p0;
        }

        static IntPtr id_getPerformer;
        static IntPtr id_setPerformer_Ljava_lang_String_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='PerformerBox']/method[@name='getPerformer' and count(parameter)=0]"
        [global::Android.Runtime.Register ("getPerformer", "()Ljava/lang/String;", "GetGetPerformerHandler")]
        public virtual unsafe string Performer {
            get {
                if (id_getPerformer == IntPtr.Zero)
                    id_getPerformer = JNIEnv.GetMethodID (class_ref, "getPerformer", "()Ljava/lang/String;");
                try {

                    // Uses the same dispatch rule as Language: a virtual call for this exact type,
                    // a nonvirtual call on ThresholdClass for a managed subclass.
                    if (GetType () == ThresholdType)
                        return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getPerformer), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPerformer", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            [Register ("setPerformer", "(Ljava/lang/String;)V", "GetSetPerformer_Ljava_lang_String_Handler")]
            set {
                if (id_setPerformer_Ljava_lang_String_ == IntPtr.Zero)
                    id_setPerformer_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setPerformer", "(Ljava/lang/String;)V");
                // The string becomes a local JNI reference here. The finally block deletes it
                // whichever branch runs.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    if (GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_setPerformer_Ljava_lang_String_, new JValue (native_value));
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPerformer", "(Ljava/lang/String;)V"), new JValue (native_value));
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

#pragma warning disable 0169
        static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
#pragma warning restore 0169

        /// <summary>
        /// Builds the delegate Java uses to reach _parseDetails once, then returns the cached
        /// instance.
        /// </summary>
        static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
        {
            if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
                cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n__parseDetails_Ljava_nio_ByteBuffer_);
            return cb__parseDetails_Ljava_nio_ByteBuffer_;
        }

        /// <summary>
        /// Forwards a Java _parseDetails call to the C# _parseDetails member. The buffer is wrapped
        /// as Java.Nio.ByteBuffer without taking over Java's reference.
        /// </summary>
        static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Coremedia.Iso.Boxes.PerformerBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.PerformerBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this._parseDetails (p0);
        }

#pragma warning disable 0169
        static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
#pragma warning restore 0169

        static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
        {
            if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
                cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetContent_Ljava_nio_ByteBuffer_);
            return cb_getContent_Ljava_nio_ByteBuffer_;
        }

        /// <summary>
        /// Forwards a Java getContent call to the C# GetContent member, passing the buffer wrapped
        /// in the same way without taking ownership.
        /// </summary>
        static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Coremedia.Iso.Boxes.PerformerBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.PerformerBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.GetContent (p0);
        }

        /// <summary>
        /// These static slots hold the method IDs for _parseDetails and getContent.
        /// </summary>
        static IntPtr id__parseDetails_Ljava_nio_ByteBuffer_;
        static IntPtr id_getContent_Ljava_nio_ByteBuffer_;
    }
}
