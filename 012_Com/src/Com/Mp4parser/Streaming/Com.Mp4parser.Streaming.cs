/*
 * Exposes the Java streaming track base class to managed code over JNI, and lets managed
 * subclasses supply its behaviour back to Java. Each Java member gets two things: a field or
 * method ID that is looked up against class_ref on first use and then cached, and a static
 * callback delegate that Java reaches when a managed subclass overrides the member. Calls made
 * from managed code pick virtual or nonvirtual dispatch by comparing the runtime type with
 * ThresholdType, so a managed override that calls base reaches the Java implementation. The
 * abstract getters Handler, Language and Timescale have no Java-calling body in the base class;
 * AbstractStreamingTrackInvoker supplies them for Java instances wrapped without a managed
 * subclass. Returned Java references are wrapped with TransferLocalRef, and the local references
 * that setters create are deleted after use.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Java.Interop;
using Com.Mp4parser.Streaming;
using Java.Util;

namespace Com.Mp4parser.Streaming
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.mp4parser.streaming']/class[@name='AbstractStreamingTrack']"
    [global::Android.Runtime.Register("com/mp4parser/streaming/AbstractStreamingTrack", DoNotGenerateAcw = true)]
    public abstract partial class AbstractStreamingTrack : global::Java.Lang.Object, global::Com.Mp4parser.Streaming.IStreamingTrack
    {


        // Metadata.xml XPath field reference: path="/api/package[@name='com.mp4parser.streaming']/class[@name='AbstractStreamingTrack']/field[@name='stsd']"
        [Register("stsd")]
        protected global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox Stsd
        {
            // The field ID is resolved once and kept in the static stsd_jfieldId. GetObjectField
            // returns a new local reference. GetObject takes ownership of it through
            // TransferLocalRef, so the caller must not delete it as well.
            get
            {
                // The signature string must match the Java field's declared type exactly, or the
                // lookup fails and no ID is cached.
                if (stsd_jfieldId == IntPtr.Zero)
                    stsd_jfieldId = JNIEnv.GetFieldID(class_ref, "stsd", "Lcom/coremedia/iso/boxes/SampleDescriptionBox;");
                IntPtr __ret = JNIEnv.GetObjectField(Handle, stsd_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox>(__ret, JniHandleOwnership.TransferLocalRef);
            }
            // ToLocalJniHandle creates a local reference for the value. The finally block deletes
            // it even if SetField throws, so repeated assignments do not pile up local references
            // in the current native frame.
            set
            {
                if (stsd_jfieldId == IntPtr.Zero)
                    stsd_jfieldId = JNIEnv.GetFieldID(class_ref, "stsd", "Lcom/coremedia/iso/boxes/SampleDescriptionBox;");
                IntPtr native_value = JNIEnv.ToLocalJniHandle(value);
                try
                {
                    JNIEnv.SetField(Handle, stsd_jfieldId, native_value);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// This ID is shared by the getter and setter and by every instance, because JNI field IDs
        /// belong to the class. Zero means it has not been looked up yet.
        /// </summary>
        static IntPtr stsd_jfieldId;
        // Metadata.xml XPath field reference: path="/api/package[@name='com.mp4parser.streaming']/class[@name='AbstractStreamingTrack']/field[@name='tkhd']"
        [Register("tkhd")]
        protected global::Com.Coremedia.Iso.Boxes.TrackHeaderBox Tkhd
        {
            // This uses the same lazy-ID and ownership pattern as Stsd, but for the Java tkhd
            // field.
            get
            {
                if (tkhd_jfieldId == IntPtr.Zero)
                    tkhd_jfieldId = JNIEnv.GetFieldID(class_ref, "tkhd", "Lcom/coremedia/iso/boxes/TrackHeaderBox;");
                IntPtr __ret = JNIEnv.GetObjectField(Handle, tkhd_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.TrackHeaderBox>(__ret, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                if (tkhd_jfieldId == IntPtr.Zero)
                    tkhd_jfieldId = JNIEnv.GetFieldID(class_ref, "tkhd", "Lcom/coremedia/iso/boxes/TrackHeaderBox;");
                IntPtr native_value = JNIEnv.ToLocalJniHandle(value);
                try
                {
                    JNIEnv.SetField(Handle, tkhd_jfieldId, native_value);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        static IntPtr tkhd_jfieldId;
        // Metadata.xml XPath field reference: path="/api/package[@name='com.mp4parser.streaming']/class[@name='AbstractStreamingTrack']/field[@name='trackExtensions']"
        [Register("trackExtensions")]
        protected global::System.Collections.IDictionary TrackExtensions
        {
            // The Java field is declared as HashMap. JavaDictionary.FromJniHandle wraps the
            // returned map reference so it can be used through the non-generic IDictionary
            // interface.
            get
            {
                if (trackExtensions_jfieldId == IntPtr.Zero)
                    trackExtensions_jfieldId = JNIEnv.GetFieldID(class_ref, "trackExtensions", "Ljava/util/HashMap;");
                IntPtr __ret = JNIEnv.GetObjectField(Handle, trackExtensions_jfieldId);
                return Android.Runtime.JavaDictionary.FromJniHandle(__ret, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                if (trackExtensions_jfieldId == IntPtr.Zero)
                    trackExtensions_jfieldId = JNIEnv.GetFieldID(class_ref, "trackExtensions", "Ljava/util/HashMap;");
                // JavaDictionary.ToLocalJniHandle turns the managed dictionary into a Java map
                // local reference. That reference is stored in the field and then deleted in the
                // finally block.
                IntPtr native_value = Android.Runtime.JavaDictionary.ToLocalJniHandle(value);
                try
                {
                    JNIEnv.SetField(Handle, trackExtensions_jfieldId, native_value);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        static IntPtr trackExtensions_jfieldId;

        /// <summary>
        /// FindClass fills this through its ref parameter. The new modifier hides the base class
        /// member of the same name, so this class keeps its own cached class reference.
        /// </summary>
        internal static new IntPtr java_class_handle;
        internal static new IntPtr class_ref
        {
            get
            {
                // The class is looked up only while java_class_handle is zero. After that, the
                // cached reference is returned.
                return JNIEnv.FindClass("com/mp4parser/streaming/AbstractStreamingTrack", ref java_class_handle);
            }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType are read by every bound member below to decide between
        /// virtual and nonvirtual dispatch.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return typeof(AbstractStreamingTrack); }
        }

        /// <summary>
        /// This wraps an already existing Java object. It is used by the runtime and by
        /// AbstractStreamingTrackInvoker.
        /// </summary>
        protected AbstractStreamingTrack(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {}

        static IntPtr id_ctor;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.mp4parser.streaming']/class[@name='AbstractStreamingTrack']/constructor[@name='AbstractStreamingTrack' and count(parameter)=0]"
        [Register(".ctor", "()V", "")]
        public AbstractStreamingTrack() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The base call passes IntPtr.Zero, so a non-zero Handle here means the Java peer
            // already exists. In that case the constructor returns without creating a second Java
            // object.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // For a managed subclass, StartCreateInstance(GetType(), ...) creates the Java
                // peer class registered for that subclass. Java calls to overridden members then
                // come back through the n_ callbacks. FinishCreateInstance runs the "()V"
                // constructor.
                if (GetType() != typeof(AbstractStreamingTrack))
                {
                    SetHandle(
                        JNIEnv.StartCreateInstance(GetType(), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance(Handle, "()V");
                    return;
                }
                // When the exact type is AbstractStreamingTrack, the Java no-argument constructor
                // is called through the cached "<init>" method ID.
                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
                SetHandle(
                    JNIEnv.StartCreateInstance(class_ref, id_ctor),
                    JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor);
            }
            finally
            {
            }
        }

        /// <summary>
        /// The delegate is created once and kept in a static field so it stays referenced for as
        /// long as Java may call it.
        /// </summary>
        static Delegate cb_hasMoreSamples;
#pragma warning disable 0169
        /// <summary>
        /// The runtime finds this method through the name given in the Register attribute on the
        /// HasMoreSamples getter. It does so when it registers native methods for a managed
        /// subclass.
        /// </summary>
        static Delegate GetHasMoreSamplesHandler()
        {
            if (cb_hasMoreSamples == null)
                cb_hasMoreSamples = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_HasMoreSamples);
            return cb_hasMoreSamples;
        }

        /// <summary>
        /// Java calls this when it invokes hasMoreSamples on a managed subclass. DoNotTransfer is
        /// used because the this reference belongs to the Java caller. The value returned is
        /// whatever the managed override of HasMoreSamples returns.
        /// </summary>
        static bool n_HasMoreSamples(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mp4parser.Streaming.AbstractStreamingTrack __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.AbstractStreamingTrack>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.HasMoreSamples;
        }
#pragma warning restore 0169

        static IntPtr id_hasMoreSamples;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.streaming']/class[@name='AbstractStreamingTrack']/method[@name='hasMoreSamples' and count(parameter)=0]"
        public virtual bool HasMoreSamples
        {
            [Register("hasMoreSamples", "()Z", "GetHasMoreSamplesHandler")]
            get
            {
                // The virtual-call ID is cached against class_ref. The nonvirtual branch below
                // looks its ID up on every call.
                if (id_hasMoreSamples == IntPtr.Zero)
                    id_hasMoreSamples = JNIEnv.GetMethodID(class_ref, "hasMoreSamples", "()Z");
                try {

                    // For a plain wrapper, GetType() equals ThresholdType, so a virtual call lets
                    // Java pick the most derived implementation. For a managed subclass, for
                    // example class MyTrack, GetType() is MyTrack and differs from ThresholdType.
                    // The Java base method is then called nonvirtually. A virtual call would land
                    // in MyTrack's Java peer, return through n_HasMoreSamples into MyTrack's
                    // override, and if that override called base, loop again.
                    if (GetType () == ThresholdType)
                        return JNIEnv.CallBooleanMethod(Handle, id_hasMoreSamples);
                    else
                        return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "hasMoreSamples", "()Z"));
                } finally {
                }
            }
        }

        static Delegate cb_getSampleDescriptionBox;
#pragma warning disable 0169
        static Delegate GetGetSampleDescriptionBoxHandler()
        {
            if (cb_getSampleDescriptionBox == null)
                cb_getSampleDescriptionBox = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetSampleDescriptionBox);
            return cb_getSampleDescriptionBox;
        }

        /// <summary>
        /// ToLocalJniHandle gives Java a local reference to the box returned by the managed
        /// override.
        /// </summary>
        static IntPtr n_GetSampleDescriptionBox(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mp4parser.Streaming.AbstractStreamingTrack __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.AbstractStreamingTrack>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.SampleDescriptionBox);
        }
#pragma warning restore 0169

        static IntPtr id_getSampleDescriptionBox;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.streaming']/class[@name='AbstractStreamingTrack']/method[@name='getSampleDescriptionBox' and count(parameter)=0]"
        public virtual unsafe global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox SampleDescriptionBox
        {
            [Register("getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", "GetGetSampleDescriptionBoxHandler")]
            get
            {
                if (id_getSampleDescriptionBox == IntPtr.Zero)
                    id_getSampleDescriptionBox = JNIEnv.GetMethodID(class_ref, "getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;");
                try {

                    // This uses the same dispatch choice as HasMoreSamples. Both branches wrap the
                    // returned box with TransferLocalRef.
                    if (GetType () == ThresholdType)
                        return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox>(JNIEnv.CallObjectMethod(Handle, id_getSampleDescriptionBox), JniHandleOwnership.TransferLocalRef);
                    else
                        return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        static Delegate cb_getSamples;
#pragma warning disable 0169
        static Delegate GetGetSamplesHandler()
        {
            if (cb_getSamples == null)
                cb_getSamples = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetSamples);
            return cb_getSamples;
        }

        static IntPtr n_GetSamples(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mp4parser.Streaming.AbstractStreamingTrack __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.AbstractStreamingTrack>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The managed queue is converted to a Java reference so the Java caller receives the
            // BlockingQueue object itself.
            return JNIEnv.ToLocalJniHandle(__this.Samples);
        }
#pragma warning restore 0169

        static IntPtr id_getSamples;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.streaming']/class[@name='AbstractStreamingTrack']/method[@name='getSamples' and count(parameter)=0]"
        public virtual unsafe global::Java.Util.Concurrent.IBlockingQueue Samples
        {
            [Register("getSamples", "()Ljava/util/concurrent/BlockingQueue;", "GetGetSamplesHandler")]
            get
            {
                if (id_getSamples == IntPtr.Zero)
                    id_getSamples = JNIEnv.GetMethodID(class_ref, "getSamples", "()Ljava/util/concurrent/BlockingQueue;");
                try {

                    // The Java method returns a BlockingQueue, so GetObject produces a wrapper
                    // typed as the IBlockingQueue interface rather than a concrete class.
                    if (GetType () == ThresholdType)
                        return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.IBlockingQueue>(JNIEnv.CallObjectMethod(Handle, id_getSamples), JniHandleOwnership.TransferLocalRef);
                    else
                        return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.IBlockingQueue>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getSamples", "()Ljava/util/concurrent/BlockingQueue;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        static Delegate cb_getTrackHeaderBox;
#pragma warning disable 0169
        static Delegate GetGetTrackHeaderBoxHandler()
        {
            if (cb_getTrackHeaderBox == null)
                cb_getTrackHeaderBox = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetTrackHeaderBox);
            return cb_getTrackHeaderBox;
        }

        static IntPtr n_GetTrackHeaderBox(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mp4parser.Streaming.AbstractStreamingTrack __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.AbstractStreamingTrack>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.TrackHeaderBox);
        }
#pragma warning restore 0169

        static IntPtr id_getTrackHeaderBox;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.streaming']/class[@name='AbstractStreamingTrack']/method[@name='getTrackHeaderBox' and count(parameter)=0]"
        public virtual unsafe global::Com.Coremedia.Iso.Boxes.TrackHeaderBox TrackHeaderBox
        {
            [Register("getTrackHeaderBox", "()Lcom/coremedia/iso/boxes/TrackHeaderBox;", "GetGetTrackHeaderBoxHandler")]
            get
            {
                if (id_getTrackHeaderBox == IntPtr.Zero)
                    id_getTrackHeaderBox = JNIEnv.GetMethodID(class_ref, "getTrackHeaderBox", "()Lcom/coremedia/iso/boxes/TrackHeaderBox;");
                try {

                    // This follows the same virtual-or-nonvirtual rule as the other bound getters,
                    // with the result wrapped through TransferLocalRef.
                    if (GetType () == ThresholdType)
                        return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.TrackHeaderBox>(JNIEnv.CallObjectMethod(Handle, id_getTrackHeaderBox), JniHandleOwnership.TransferLocalRef);
                    else
                        return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.TrackHeaderBox>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getTrackHeaderBox", "()Lcom/coremedia/iso/boxes/TrackHeaderBox;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        static Delegate cb_addTrackExtension_Lcom_mp4parser_streaming_TrackExtension_;
#pragma warning disable 0169
        static Delegate GetAddTrackExtension_Lcom_mp4parser_streaming_TrackExtension_Handler()
        {
            if (cb_addTrackExtension_Lcom_mp4parser_streaming_TrackExtension_ == null)
                cb_addTrackExtension_Lcom_mp4parser_streaming_TrackExtension_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_AddTrackExtension_Lcom_mp4parser_streaming_TrackExtension_);
            return cb_addTrackExtension_Lcom_mp4parser_streaming_TrackExtension_;
        }

        /// <summary>
        /// Both the this reference and the extension argument are wrapped with DoNotTransfer,
        /// because Java owns those references for the duration of the call.
        /// </summary>
        static void n_AddTrackExtension_Lcom_mp4parser_streaming_TrackExtension_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Mp4parser.Streaming.AbstractStreamingTrack __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.AbstractStreamingTrack>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Mp4parser.Streaming.ITrackExtension p0 = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.ITrackExtension>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.AddTrackExtension(p0);
        }
#pragma warning restore 0169

        static IntPtr id_addTrackExtension_Lcom_mp4parser_streaming_TrackExtension_;
        /// <summary>
        /// The extension is passed as a JValue holding its JNI reference. Dispatch follows the same
        /// threshold rule as the properties, so an override in a managed subclass that calls base
        /// reaches the Java method.
        /// </summary>
        [Register ("addTrackExtension", "(Lcom/mp4parser/streaming/TrackExtension;)V", "GetAddTrackExtension_Lcom_mp4parser_streaming_TrackExtension_Handler")]
        public virtual unsafe void AddTrackExtension (global::Com.Mp4parser.Streaming.ITrackExtension p0)
        {
        	if (id_addTrackExtension_Lcom_mp4parser_streaming_TrackExtension_ == IntPtr.Zero)
        		id_addTrackExtension_Lcom_mp4parser_streaming_TrackExtension_ = JNIEnv.GetMethodID (class_ref, "addTrackExtension", "(Lcom/mp4parser/streaming/TrackExtension;)V");
        	if (GetType () == ThresholdType)
        		JNIEnv.CallVoidMethod (Handle, id_addTrackExtension_Lcom_mp4parser_streaming_TrackExtension_, new JValue (p0));
        	else
        		JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addTrackExtension", "(Lcom/mp4parser/streaming/TrackExtension;)V"), new JValue (p0));
        }

        static Delegate cb_getTrackExtension_Ljava_lang_Class_;
#pragma warning disable 0169
        static Delegate GetGetTrackExtension_Ljava_lang_Class_Handler()
        {
            if (cb_getTrackExtension_Ljava_lang_Class_ == null)
                cb_getTrackExtension_Ljava_lang_Class_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_GetTrackExtension_Ljava_lang_Class_);
            return cb_getTrackExtension_Ljava_lang_Class_;
        }

        static IntPtr n_GetTrackExtension_Ljava_lang_Class_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Mp4parser.Streaming.AbstractStreamingTrack __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.AbstractStreamingTrack>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Class p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Class>(native_p0, JniHandleOwnership.DoNotTransfer);
            // The managed override's return value is converted to a local reference that Java
            // receives as the method result.
            IntPtr __ret = JNIEnv.ToLocalJniHandle(__this.GetTrackExtension(p0));
            return __ret;
        }
#pragma warning restore 0169

        static IntPtr id_getTrackExtension_Ljava_lang_Class_;
        /// <summary>
        /// The Java method is generic, and JavaTypeParameters records its bound T extends
        /// TrackExtension. The C# signature returns Java.Lang.Object, so callers must cast the
        /// result themselves.
        /// </summary>
        [Register ("getTrackExtension", "(Ljava/lang/Class;)Lcom/mp4parser/streaming/TrackExtension;", "GetGetTrackExtension_Ljava_lang_Class_Handler")]
        [global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.mp4parser.streaming.TrackExtension"})]
        public virtual unsafe global::Java.Lang.Object GetTrackExtension (global::Java.Lang.Class p0)
        {
        	if (id_getTrackExtension_Ljava_lang_Class_ == IntPtr.Zero)
        		id_getTrackExtension_Ljava_lang_Class_ = JNIEnv.GetMethodID (class_ref, "getTrackExtension", "(Ljava/lang/Class;)Lcom/mp4parser/streaming/TrackExtension;");
        	if (GetType () == ThresholdType)
        		return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_getTrackExtension_Ljava_lang_Class_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
        	else
        		return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTrackExtension", "(Ljava/lang/Class;)Lcom/mp4parser/streaming/TrackExtension;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
        }

        static Delegate cb_removeTrackExtension_Ljava_lang_Class_;
#pragma warning disable 0169
        static Delegate GetRemoveTrackExtension_Ljava_lang_Class_Handler()
        {
            if (cb_removeTrackExtension_Ljava_lang_Class_ == null)
                cb_removeTrackExtension_Ljava_lang_Class_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_RemoveTrackExtension_Ljava_lang_Class_);
            return cb_removeTrackExtension_Ljava_lang_Class_;
        }

        static void n_RemoveTrackExtension_Ljava_lang_Class_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Mp4parser.Streaming.AbstractStreamingTrack __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.AbstractStreamingTrack>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Class p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Class>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.RemoveTrackExtension(p0);
        }
#pragma warning restore 0169

        static IntPtr id_removeTrackExtension_Ljava_lang_Class_;
        /// <summary>
        /// This takes a Java Class object rather than an extension instance, and forwards it with
        /// the same dispatch rule as AddTrackExtension.
        /// </summary>
        [Register ("removeTrackExtension", "(Ljava/lang/Class;)V", "GetRemoveTrackExtension_Ljava_lang_Class_Handler")]
        public virtual unsafe void RemoveTrackExtension (global::Java.Lang.Class p0)
        {
        	if (id_removeTrackExtension_Ljava_lang_Class_ == IntPtr.Zero)
        		id_removeTrackExtension_Ljava_lang_Class_ = JNIEnv.GetMethodID (class_ref, "removeTrackExtension", "(Ljava/lang/Class;)V");
        	if (GetType () == ThresholdType)
        		JNIEnv.CallVoidMethod (Handle, id_removeTrackExtension_Ljava_lang_Class_, new JValue (p0));
        	else
        		JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removeTrackExtension", "(Ljava/lang/Class;)V"), new JValue (p0));
        }

        static Delegate cb_getHandler;
#pragma warning disable 0169
        static Delegate GetGetHandlerHandler()
        {
            if (cb_getHandler == null)
                cb_getHandler = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetHandler);
            return cb_getHandler;
        }

        static IntPtr n_GetHandler(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mp4parser.Streaming.AbstractStreamingTrack __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.AbstractStreamingTrack>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // NewString converts the managed string from the Handler implementation into a new
            // Java string local reference, which is returned to Java.
            return JNIEnv.NewString(__this.Handler);
        }
#pragma warning restore 0169

        static Delegate cb_getLanguage;
#pragma warning disable 0169
        static Delegate GetGetLanguageHandler()
        {
            if (cb_getLanguage == null)
                cb_getLanguage = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetLanguage);
            return cb_getLanguage;
        }

        static IntPtr n_GetLanguage(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mp4parser.Streaming.AbstractStreamingTrack __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.AbstractStreamingTrack>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The string from the managed Language implementation is converted with NewString in
            // the same way as Handler.
            return JNIEnv.NewString(__this.Language);
        }
#pragma warning restore 0169

        static Delegate cb_getTimescale;
#pragma warning disable 0169
        static Delegate GetGetTimescaleHandler()
        {
            if (cb_getTimescale == null)
                cb_getTimescale = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, long>)n_GetTimescale);
            return cb_getTimescale;
        }

        static long n_GetTimescale(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mp4parser.Streaming.AbstractStreamingTrack __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.AbstractStreamingTrack>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A C# long maps directly to the Java "J" return type, so no conversion is needed.
            return __this.Timescale;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.streaming']/class[@name='AbstractStreamingTrack']/method[@name='getHandler' and count(parameter)=0]"
        public abstract string Handler
        {
            // These getters have no body. The Register attributes link them to the Java getters
            // and their callback handlers. A managed subclass must implement them, while wrapped
            // Java instances get their implementations from AbstractStreamingTrackInvoker.
            [Register("getHandler", "()Ljava/lang/String;", "GetGetHandlerHandler")] get;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.streaming']/class[@name='AbstractStreamingTrack']/method[@name='getLanguage' and count(parameter)=0]"
        public abstract string Language
        {
            [Register("getLanguage", "()Ljava/lang/String;", "GetGetLanguageHandler")] get;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.streaming']/class[@name='AbstractStreamingTrack']/method[@name='getTimescale' and count(parameter)=0]"
        public abstract long Timescale
        {
            [Register("getTimescale", "()J", "GetGetTimescaleHandler")] get;
        }
    }

    // Metadata.xml XPath class reference: path="/api/package[@name='com.mp4parser.streaming']/class[@name='AbstractStreamingTrack']"
    [global::Android.Runtime.Register("com/mp4parser/streaming/AbstractStreamingTrack", DoNotGenerateAcw = true)]
    internal class AbstractStreamingTrackInvoker : AbstractStreamingTrack
    {

        /// <summary>
        /// This wraps an existing Java instance given by handle. It goes straight to the base
        /// handle constructor and never creates a Java object.
        /// </summary>
        public AbstractStreamingTrackInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) {
        }

        /// <summary>
        /// Returning the invoker type makes GetType() equal ThresholdType for invoker instances.
        /// The inherited members such as HasMoreSamples therefore take the virtual branch and reach
        /// the Java object's own implementation.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (AbstractStreamingTrackInvoker); }
        }

        /// <summary>
        /// This is a separate cache from any base class ID. It is resolved against class_ref on the
        /// first Handler read.
        /// </summary>
        static IntPtr id_getHandler;
        public override unsafe string Handler {
            [Register ("getHandler", "()Ljava/lang/String;", "GetGetHandlerHandler")]
            get {
                if (id_getHandler == IntPtr.Zero)
                    id_getHandler = JNIEnv.GetMethodID (class_ref, "getHandler", "()Ljava/lang/String;");
                try {
                    // The call is always virtual, with no threshold check. GetString converts the
                    // returned Java string to a managed string and takes over its local reference.
                    return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getHandler), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        static IntPtr id_getLanguage;
        public override unsafe string Language {
            [Register ("getLanguage", "()Ljava/lang/String;", "GetGetLanguageHandler")]
            get {
                if (id_getLanguage == IntPtr.Zero)
                    id_getLanguage = JNIEnv.GetMethodID (class_ref, "getLanguage", "()Ljava/lang/String;");
                try {
                    // Language reads the Java string the same way as Handler, through a virtual
                    // call and GetString.
                    return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getLanguage), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        static IntPtr id_getTimescale;
        public override unsafe long Timescale {
            [Register ("getTimescale", "()J", "GetGetTimescaleHandler")]
            get {
                if (id_getTimescale == IntPtr.Zero)
                    id_getTimescale = JNIEnv.GetMethodID (class_ref, "getTimescale", "()J");
                try {
                    // Timescale is a direct virtual call returning a Java long, so no reference
                    // handling is involved.
                    return JNIEnv.CallLongMethod  (Handle, id_getTimescale);
                } finally {
                }
            }
        }
    }

}
