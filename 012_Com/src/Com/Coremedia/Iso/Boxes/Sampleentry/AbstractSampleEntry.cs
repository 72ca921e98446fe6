/*
 * Binds the abstract Java sample-entry class to C#, with an int DataReferenceIndex property that
 * is read and written on the Java object and two abstract operations, GetBox and Parse. Managed
 * subclasses implement those two operations. When Java calls them, the registered handlers route
 * through static n_ callbacks that wrap the raw JNI arguments and invoke the managed override.
 * AbstractSampleEntryInvoker is a concrete subclass whose overrides forward to Java, so a Java
 * object of this abstract type can be wrapped and called from C#. Both types share one class_ref.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace Com.Coremedia.Iso.Boxes.Sampleentry
{
    /// <summary>
    /// <para>Parent class for VisualSampleEntry and AudioSampleEntry.
    /// </para>
    /// </summary>
    [global::Android.Runtime.Register("com/coremedia/iso/boxes/sampleentry/AbstractSampleEntry", DoNotGenerateAcw = true)]
    public abstract class AbstractSampleEntry : global::Com.Googlecode.Mp4parser.AbstractContainerBox, global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry
    {
        /// <summary>
        /// Cached Java class reference, also used by AbstractSampleEntryInvoker, which inherits
        /// class_ref and resolves its own method IDs against it.
        /// </summary>
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref
        {
            get
            {
                return JNIEnv.FindClass("com/coremedia/iso/boxes/sampleentry/AbstractSampleEntry", ref java_class_handle);
            }
        }

        /// <summary>
        /// Class used for non-virtual calls made by managed subclasses whose type differs from
        /// ThresholdType.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return typeof(AbstractSampleEntry); }
        }

        /// <summary>
        /// Wraps an existing Java object; subclasses such as the invoker pass their handle and
        /// ownership flag through here.
        /// </summary>
        protected AbstractSampleEntry(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {}

        static IntPtr id_ctor_Ljava_lang_String_;

        /// <summary>
        /// Delegate cache for Java getDataReferenceIndex calls on a managed subclass, created once
        /// by GetGetDataReferenceIndexHandler.
        /// </summary>
        static Delegate cb_getDataReferenceIndex;
#pragma warning disable 0169
        static Delegate GetGetDataReferenceIndexHandler ()
        {
            if (cb_getDataReferenceIndex == null)
                cb_getDataReferenceIndex = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetDataReferenceIndex);
            return cb_getDataReferenceIndex;
        }

        /// <summary>
        /// Reads DataReferenceIndex from the managed wrapper of native__this, which may be an
        /// override, and returns it to Java as an int.
        /// </summary>
        static int n_GetDataReferenceIndex (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Coremedia.Iso.Boxes.Sampleentry.AbstractSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.AbstractSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.DataReferenceIndex;
        }
#pragma warning restore 0169

        static Delegate cb_setDataReferenceIndex_I;
#pragma warning disable 0169
        static Delegate GetSetDataReferenceIndex_IHandler ()
        {
            if (cb_setDataReferenceIndex_I == null)
                cb_setDataReferenceIndex_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDataReferenceIndex_I);
            return cb_setDataReferenceIndex_I;
        }

        /// <summary>
        /// Java setDataReferenceIndex calls land here and assign the managed property, so a managed
        /// override of the setter sees writes made from Java.
        /// </summary>
        static void n_SetDataReferenceIndex_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Coremedia.Iso.Boxes.Sampleentry.AbstractSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.AbstractSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.DataReferenceIndex = p0;
        }
#pragma warning restore 0169

        static IntPtr id_getDataReferenceIndex;
        static IntPtr id_setDataReferenceIndex_I;
        /// <summary>
        /// Index stored on the Java object as a 32-bit int; the getter and setter method IDs are
        /// cached separately on first use.
        /// </summary>
        public virtual unsafe int DataReferenceIndex {
            [global::Android.Runtime.Register ("getDataReferenceIndex", "()I", "GetGetDataReferenceIndexHandler")]
            get {
                if (id_getDataReferenceIndex == IntPtr.Zero)
                    id_getDataReferenceIndex = JNIEnv.GetMethodID (class_ref, "getDataReferenceIndex", "()I");
                try {

                    // No instance can have exactly this abstract type. The equality therefore
                    // holds only for a subclass that returns its own type from ThresholdType, as
                    // the invoker does; every other subclass takes the non-virtual branch.
                    if (GetType () == ThresholdType)
                        return JNIEnv.CallIntMethod (Handle, id_getDataReferenceIndex);
                    else
                        return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDataReferenceIndex", "()I"));
                } finally {
                }
            }
            [global::Android.Runtime.Register ("setDataReferenceIndex", "(I)V", "GetSetDataReferenceIndex_IHandler")]
            set {
                if (id_setDataReferenceIndex_I == IntPtr.Zero)
                    id_setDataReferenceIndex_I = JNIEnv.GetMethodID (class_ref, "setDataReferenceIndex", "(I)V");
                try {
                    // The setter uses the same dispatch rule as the getter.
                    if (GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_setDataReferenceIndex_I, new JValue (value));
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDataReferenceIndex", "(I)V"), new JValue (value));
                } finally {
                }
            }
        }

        /// <summary>
        /// Handler cache for Java getBox calls, which managed subclasses answer by overriding
        /// GetBox.
        /// </summary>
        static Delegate cb_getBox_Ljava_nio_channels_WritableByteChannel_;
#pragma warning disable 0169
        static Delegate GetGetBox_Ljava_nio_channels_WritableByteChannel_Handler ()
        {
            if (cb_getBox_Ljava_nio_channels_WritableByteChannel_ == null)
                cb_getBox_Ljava_nio_channels_WritableByteChannel_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetBox_Ljava_nio_channels_WritableByteChannel_);
            return cb_getBox_Ljava_nio_channels_WritableByteChannel_;
        }

        /// <summary>
        /// Wraps the incoming WritableByteChannel without taking ownership and hands it to the
        /// managed GetBox that the subclass supplies.
        /// </summary>
        static void n_GetBox_Ljava_nio_channels_WritableByteChannel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Coremedia.Iso.Boxes.Sampleentry.AbstractSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.AbstractSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Nio.Channels.IWritableByteChannel p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.Channels.IWritableByteChannel> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.GetBox (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Handler cache for Java parse calls; the delegate signature carries the four JNI
        /// arguments, with the long passed by value.
        /// </summary>
        static Delegate cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_;
#pragma warning disable 0169
        static Delegate GetParse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_Handler ()
        {
            if (cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ == null)
                cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, long, IntPtr>) n_Parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_);
            return cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_;
        }

        /// <summary>
        /// Converts each object argument to its managed wrapper while the primitive p2 passes
        /// through unchanged, then calls the managed Parse.
        /// </summary>
        static void n_Parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, long p2, IntPtr native_p3)
        {
            global::Com.Coremedia.Iso.Boxes.Sampleentry.AbstractSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.AbstractSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // DoNotTransfer on every argument, because JNI frees these frame-local references when
            // the call returns, not these wrappers.
            global::Com.Googlecode.Mp4parser.IDataSource p0 = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.IDataSource> (native_p0, JniHandleOwnership.DoNotTransfer);
            global::Java.Nio.ByteBuffer p1 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p1, JniHandleOwnership.DoNotTransfer);
            global::Com.Coremedia.Iso.IBoxParser p3 = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.IBoxParser> (native_p3, JniHandleOwnership.DoNotTransfer);
            __this.Parse (p0, p1, p2, p3);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='AbstractSampleEntry']/method[@name='getBox' and count(parameter)=1 and parameter[1][@type='java.nio.channels.WritableByteChannel']]"
        [global::Android.Runtime.Register ("getBox", "(Ljava/nio/channels/WritableByteChannel;)V", "GetGetBox_Ljava_nio_channels_WritableByteChannel_Handler")]
        public abstract void GetBox (global::Java.Nio.Channels.IWritableByteChannel p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='AbstractSampleEntry']/method[@name='parse' and count(parameter)=4 and parameter[1][@type='com.googlecode.mp4parser.DataSource'] and parameter[2][@type='java.nio.ByteBuffer'] and parameter[3][@type='long'] and parameter[4][@type='com.coremedia.iso.BoxParser']]"
        [global::Android.Runtime.Register ("parse", "(Lcom/googlecode/mp4parser/DataSource;Ljava/nio/ByteBuffer;JLcom/coremedia/iso/BoxParser;)V", "GetParse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_Handler")]
        public abstract void Parse (global::Com.Googlecode.Mp4parser.IDataSource p0, global::Java.Nio.ByteBuffer p1, long p2, global::Com.Coremedia.Iso.IBoxParser p3);
    }

    /// <summary>
    /// Concrete class registered under the same Java name as AbstractSampleEntry, used to call Java
    /// objects of this abstract type from C#; its two overrides only forward to Java.
    /// </summary>
    [global::Android.Runtime.Register ("com/coremedia/iso/boxes/sampleentry/AbstractSampleEntry", DoNotGenerateAcw=true)]
    internal class AbstractSampleEntryInvoker : AbstractSampleEntry {

        /// <summary>
        /// Method IDs for the two abstract Java methods, looked up against the inherited class_ref
        /// on the first call.
        /// </summary>
        static IntPtr id_getBox_Ljava_nio_channels_WritableByteChannel_;
        static IntPtr id_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_;

        /// <summary>
        /// Wraps a Java object by handle; transfer decides whether the wrapper owns that reference.
        /// </summary>
        public AbstractSampleEntryInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

        /// <summary>
        /// Returning its own type makes GetType() == ThresholdType true for invoker instances, so
        /// their calls dispatch virtually and reach the Java object's actual implementation.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (AbstractSampleEntryInvoker); }
        }

        /// <summary>
        /// Forwards to Java getBox, with p0 converted to a JNI local reference for the call.
        /// </summary>
        [Register ("getBox", "(Ljava/nio/channels/WritableByteChannel;)V", "GetGetBox_Ljava_nio_channels_WritableByteChannel_Handler")]
        public override unsafe void GetBox (global::Java.Nio.Channels.IWritableByteChannel p0)
        {
            if (id_getBox_Ljava_nio_channels_WritableByteChannel_ == IntPtr.Zero)
                id_getBox_Ljava_nio_channels_WritableByteChannel_ = JNIEnv.GetMethodID (class_ref, "getBox", "(Ljava/nio/channels/WritableByteChannel;)V");
            // ToLocalJniHandle yields a local reference for p0 that this method owns and must
            // delete.
            IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
            try {
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_getBox_Ljava_nio_channels_WritableByteChannel_, new JValue (native_p0));
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBox", "(Ljava/nio/channels/WritableByteChannel;)V"), new JValue (native_p0));
            } finally {
                // Deleting the reference in finally releases it even when getBox throws.
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

        /// <summary>
        /// Forwards to Java parse, passing the object arguments through JValue directly and p2 as a
        /// 64-bit long; this method creates no local references of its own.
        /// </summary>
        [Register ("parse", "(Lcom/googlecode/mp4parser/DataSource;Ljava/nio/ByteBuffer;JLcom/coremedia/iso/BoxParser;)V", "GetParse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_Handler")]
        public override unsafe void Parse (global::Com.Googlecode.Mp4parser.IDataSource p0, global::Java.Nio.ByteBuffer p1, long p2, global::Com.Coremedia.Iso.IBoxParser p3)
        {
            if (id_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ == IntPtr.Zero)
                id_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ = JNIEnv.GetMethodID (class_ref, "parse", "(Lcom/googlecode/mp4parser/DataSource;Ljava/nio/ByteBuffer;JLcom/coremedia/iso/BoxParser;)V");
            // Invoker instances take the virtual branch; the other branch is used only by a type
            // deriving from the invoker.
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3));
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "parse", "(Lcom/googlecode/mp4parser/DataSource;Ljava/nio/ByteBuffer;JLcom/coremedia/iso/BoxParser;)V"), new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3));
        }

    }
}
