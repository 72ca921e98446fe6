/*
 * Exposes a Java H.264 track class, two of its nested classes and a set of integer constants to
 * managed code through JNI peers on Android. Each managed member of H264TrackImpl looks up and
 * caches a Java method ID. It then invokes that Java method on the object behind Handle and turns
 * the returned Java reference into a managed string, box wrapper or list. The static n_ methods
 * work the other way: when Java calls a registered method, they find the managed peer for the Java
 * this pointer, read the managed member and hand a Java reference back. Class handles, method IDs
 * and callback delegates are static and filled lazily on first use, so every instance shares them,
 * while the constants need no JNI traffic because they are compiled in as literal ints.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Authoring.Tracks.H264
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h264']/class[@name='H264TrackImpl']"
    [global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/tracks/h264/H264TrackImpl", DoNotGenerateAcw=true)]
    public class H264TrackImpl : global::Com.Googlecode.Mp4parser.Authoring.Tracks.AbstractH26XTrack {

        /// <summary>
        /// Holds the Java class reference once FindClass has resolved it; it stays zero until
        /// class_ref is first read.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Every method ID lookup in this class goes through this property, so it must resolve
        /// before any Java call can be made.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                // The field is passed by ref so the lookup runs only while the cached handle is
                // still zero; later reads reuse the stored handle.
                return JNIEnv.FindClass ("com/googlecode/mp4parser/authoring/tracks/h264/H264TrackImpl", ref java_class_handle);
            }
        }

        /// <summary>
        /// Paired with ThresholdType to choose between virtual and nonvirtual Java calls; it names
        /// the Java class whose implementation is used when a managed subclass calls down to the
        /// base.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        /// <summary>
        /// When GetType() equals this type the object is a plain wrapper and a virtual Java call is
        /// correct. Any other result means a managed subclass, and the members below then call the
        /// Java method nonvirtually so that Java dispatch cannot loop back into the managed
        /// override.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (H264TrackImpl); }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists; transfer tells the base
        /// whether the wrapper takes over the given reference or leaves it with the caller.
        /// </summary>
        protected H264TrackImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Cached callback delegate for getHandler; it stays null until GetGetHandlerHandler first
        /// runs.
        /// </summary>
        static Delegate cb_getHandler;
#pragma warning disable 0169
        /// <summary>
        /// Named as the connector in the Register attribute on Handler, so the runtime asks it for
        /// the callback when it binds the Java method to managed code.
        /// </summary>
        static Delegate GetGetHandlerHandler ()
        {
            // The null check makes the delegate get created once; every later binding receives the
            // same instance.
            if (cb_getHandler == null)
                cb_getHandler = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHandler);
            return cb_getHandler;
        }

        /// <summary>
        /// Entry point when Java calls getHandler on an object whose managed type overrides
        /// Handler.
        /// </summary>
        static IntPtr n_GetHandler (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer leaves the incoming this reference owned by the Java caller; the call
            // only looks up the managed peer for it.
            global::Com.Googlecode.Mp4parser.Authoring.Tracks.H264.H264TrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.H264.H264TrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The managed string is copied into a new Java string reference, which becomes the
            // Java method's return value.
            return JNIEnv.NewString (__this.Handler);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID of getHandler, looked up on first use and reused afterwards; zero means it is
        /// not yet resolved.
        /// </summary>
        static IntPtr id_getHandler;
        public override string Handler {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h264']/class[@name='H264TrackImpl']/method[@name='getHandler' and count(parameter)=0]"
            [Register ("getHandler", "()Ljava/lang/String;", "GetGetHandlerHandler")]
            get {
                // The lookup runs on class_ref only the first time; the cached ID then serves
                // every instance.
                if (id_getHandler == IntPtr.Zero)
                    id_getHandler = JNIEnv.GetMethodID (class_ref, "getHandler", "()Ljava/lang/String;");
                try {
                    // On an exact type match the call is virtual through the cached ID. The
                    // nonvirtual branch instead resolves the ID on ThresholdClass on every call
                    // and does not cache it. TransferLocalRef lets GetString release the local
                    // reference once the characters are copied out.
                    if (GetType () == ThresholdType)
                        return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getHandler), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHandler", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached callback delegate for getSampleDescriptionBox, created on the first request and
        /// then reused.
        /// </summary>
        static Delegate cb_getSampleDescriptionBox;
#pragma warning disable 0169
        /// <summary>
        /// Connector named in the Register attribute on SampleDescriptionBox; it follows the same
        /// create-once pattern as the getHandler callback.
        /// </summary>
        static Delegate GetGetSampleDescriptionBoxHandler ()
        {
            if (cb_getSampleDescriptionBox == null)
                cb_getSampleDescriptionBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSampleDescriptionBox);
            return cb_getSampleDescriptionBox;
        }

        /// <summary>
        /// Runs when Java calls getSampleDescriptionBox on an object whose managed type overrides
        /// SampleDescriptionBox.
        /// </summary>
        static IntPtr n_GetSampleDescriptionBox (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.Authoring.Tracks.H264.H264TrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.H264.H264TrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle turns the managed box wrapper back into a local Java reference so
            // Java receives its own object.
            return JNIEnv.ToLocalJniHandle (__this.SampleDescriptionBox);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID of getSampleDescriptionBox; zero until first use.
        /// </summary>
        static IntPtr id_getSampleDescriptionBox;
        public override global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox SampleDescriptionBox {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h264']/class[@name='H264TrackImpl']/method[@name='getSampleDescriptionBox' and count(parameter)=0]"
            [Register ("getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", "GetGetSampleDescriptionBoxHandler")]
            get {
                // The JNI signature here must match the Java method exactly, or GetMethodID fails
                // to find it.
                if (id_getSampleDescriptionBox == IntPtr.Zero)
                    id_getSampleDescriptionBox = JNIEnv.GetMethodID (class_ref, "getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;");
                try {
                    // GetObject with TransferLocalRef hands the returned local reference to the
                    // wrapper it finds or creates, so the caller gets a managed
                    // SampleDescriptionBox and has nothing to release.
                    if (GetType () == ThresholdType)
                        return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox> (JNIEnv.CallObjectMethod (Handle, id_getSampleDescriptionBox), JniHandleOwnership.TransferLocalRef);
                    else
                        return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached callback delegate for getSamples, built on first request.
        /// </summary>
        static Delegate cb_getSamples;
#pragma warning disable 0169
        /// <summary>
        /// Connector named in the Register attribute on Samples; the callback it returns is typed
        /// to take and return raw JNI handles.
        /// </summary>
        static Delegate GetGetSamplesHandler ()
        {
            if (cb_getSamples == null)
                cb_getSamples = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSamples);
            return cb_getSamples;
        }

        /// <summary>
        /// Runs when Java calls getSamples on an object whose managed type overrides Samples.
        /// </summary>
        static IntPtr n_GetSamples (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.Authoring.Tracks.H264.H264TrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.H264.H264TrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The managed list of ISample is converted to a Java list handle, so the Java caller
            // receives a java.util.List.
            return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.ToLocalJniHandle (__this.Samples);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID of getSamples; its Java signature returns a raw java.util.List, and the
        /// element type is supplied only on the managed side.
        /// </summary>
        static IntPtr id_getSamples;
        public override global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Authoring.ISample> Samples {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h264']/class[@name='H264TrackImpl']/method[@name='getSamples' and count(parameter)=0]"
            [Register ("getSamples", "()Ljava/util/List;", "GetGetSamplesHandler")]
            get {
                // Resolved lazily against class_ref like the other IDs.
                if (id_getSamples == IntPtr.Zero)
                    id_getSamples = JNIEnv.GetMethodID (class_ref, "getSamples", "()Ljava/util/List;");
                try {
                    // FromJniHandle wraps the returned java.util.List as a managed IList of
                    // ISample and takes over the local reference. The list's contents and order
                    // are whatever the Java getSamples returns.
                    if (GetType () == ThresholdType)
                        return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getSamples), JniHandleOwnership.TransferLocalRef);
                    else
                        return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSamples", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached callback for calcCtts; it uses an Action delegate because the Java signature ()V
        /// returns nothing.
        /// </summary>
        static Delegate cb_calcCtts;
#pragma warning disable 0169
        /// <summary>
        /// Connector named in the Register attribute on CalcCtts; it builds the delegate once and
        /// returns the same instance afterwards.
        /// </summary>
        static Delegate GetCalcCttsHandler ()
        {
            if (cb_calcCtts == null)
                cb_calcCtts = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CalcCtts);
            return cb_calcCtts;
        }

        /// <summary>
        /// Runs the managed CalcCtts when Java invokes calcCtts on an object whose managed type
        /// overrides it.
        /// </summary>
        static void n_CalcCtts (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.Authoring.Tracks.H264.H264TrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.H264.H264TrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.CalcCtts ();
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID of calcCtts, resolved on the first call.
        /// </summary>
        static IntPtr id_calcCtts;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h264']/class[@name='H264TrackImpl']/method[@name='calcCtts' and count(parameter)=0]"
        [Register ("calcCtts", "()V", "GetCalcCttsHandler")]
        public virtual void CalcCtts ()
        {
            // Lazily resolved like the getters above; it is zero until CalcCtts is first called.
            if (id_calcCtts == IntPtr.Zero)
                id_calcCtts = JNIEnv.GetMethodID (class_ref, "calcCtts", "()V");
            try {
                // The same virtual-or-nonvirtual choice applies. The call returns nothing, so its
                // result can only be observed through other members of the track.
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_calcCtts);
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "calcCtts", "()V"));
            } finally {
            }
        }

        // Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h264']/class[@name='H264TrackImpl.ByteBufferBackedInputStream']"
        [global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/tracks/h264/H264TrackImpl$ByteBufferBackedInputStream", DoNotGenerateAcw=true)]
        public class ByteBufferBackedInputStream : global::Java.IO.InputStream {

            /// <summary>
            /// Class handle for the nested Java class, whose JNI name carries the outer class and a
            /// $ separator; it is cached apart from the outer class handle.
            /// </summary>
            internal static IntPtr java_class_handle;
            /// <summary>
            /// Resolves the nested class on first read and then returns the cached handle, just as
            /// the outer class_ref does.
            /// </summary>
            internal static IntPtr class_ref {
                get {
                    return JNIEnv.FindClass ("com/googlecode/mp4parser/authoring/tracks/h264/H264TrackImpl$ByteBufferBackedInputStream", ref java_class_handle);
                }
            }

            /// <summary>
            /// Decides nonvirtual dispatch for subclasses of this stream, in the same way as on the
            /// outer class.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            /// <summary>
            /// Compared with GetType() in Read to tell a plain wrapper from a managed subclass.
            /// </summary>
            protected override global::System.Type ThresholdType {
                get { return typeof (ByteBufferBackedInputStream); }
            }

            /// <summary>
            /// Runtime wrapping constructor; managed code only gets this stream from an existing
            /// Java object.
            /// </summary>
            protected ByteBufferBackedInputStream (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

            /// <summary>
            /// Cached callback delegate for read(), created once by GetReadHandler.
            /// </summary>
            static Delegate cb_read;
#pragma warning disable 0169
            /// <summary>
            /// Connector named in the Register attribute on Read; the delegate returns an int,
            /// matching the Java signature ()I.
            /// </summary>
            static Delegate GetReadHandler ()
            {
                if (cb_read == null)
                    cb_read = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_Read);
                return cb_read;
            }

            /// <summary>
            /// Runs when Java calls read() on an object whose managed type overrides Read, and
            /// returns the managed result to Java unchanged.
            /// </summary>
            static int n_Read (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Googlecode.Mp4parser.Authoring.Tracks.H264.H264TrackImpl.ByteBufferBackedInputStream __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.H264.H264TrackImpl.ByteBufferBackedInputStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.Read ();
            }
#pragma warning restore 0169

            /// <summary>
            /// Method ID of the no-argument read; other read overloads of the base InputStream are
            /// not bound here.
            /// </summary>
            static IntPtr id_read;
            // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h264']/class[@name='H264TrackImpl.ByteBufferBackedInputStream']/method[@name='read' and count(parameter)=0]"
            [Register ("read", "()I", "GetReadHandler")]
            public override int Read ()
            {
                // Resolved against this nested class's own class_ref, not the outer class's.
                if (id_read == IntPtr.Zero)
                    id_read = JNIEnv.GetMethodID (class_ref, "read", "()I");
                try {
                    // CallIntMethod returns the Java int as is; under the InputStream contract a
                    // value from 0 to 255 is the next byte and -1 marks end of stream.
                    if (GetType () == ThresholdType)
                        return JNIEnv.CallIntMethod (Handle, id_read);
                    else
                        return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "read", "()I"));
                } finally {
                }
            }
        }

        // Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h264']/class[@name='H264TrackImpl.SEIMessage']"
        [global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/tracks/h264/H264TrackImpl$SEIMessage", DoNotGenerateAcw=true)]
        public class SEIMessage : global::Java.Lang.Object {

            /// <summary>
            /// Class handle for the nested SEIMessage Java class, filled on first read of
            /// class_ref.
            /// </summary>
            internal static IntPtr java_class_handle;
            internal static IntPtr class_ref {
                get {
                    return JNIEnv.FindClass ("com/googlecode/mp4parser/authoring/tracks/h264/H264TrackImpl$SEIMessage", ref java_class_handle);
                }
            }

            /// <summary>
            /// Used only by the base peer machinery, since SEIMessage binds no methods of its own.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            /// <summary>
            /// Type compared against GetType() by the base class when it picks the dispatch mode.
            /// </summary>
            protected override global::System.Type ThresholdType {
                get { return typeof (SEIMessage); }
            }

            /// <summary>
            /// SEIMessage exposes no members beyond this peer plumbing, so managed code can only
            /// hold it and pass it back to Java.
            /// </summary>
            protected SEIMessage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
        }
    }

    // Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h264']/class[@name='H264NalUnitTypes']"
    [global::Android.Runtime.RegisterAttribute ("com/googlecode/mp4parser/authoring/tracks/h264/H264NalUnitTypes", DoNotGenerateAcw=true)]
    public abstract class H264NalUnitTypes : global::Java.Lang.Object {

        // The following are fields from: com.googlecode.mp4parser.authoring.tracks.h264.H264NalUnitTypes

        // Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h264']/class[@name='H264NalUnitTypes']/field[@name='AU_UNIT_DELIMITER']"
        [Register ("AU_UNIT_DELIMITER")]
        public const int AuUnitDelimiter = (int) 9;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h264']/class[@name='H264NalUnitTypes']/field[@name='CODED_SLICE_AUX_PIC']"
        [Register ("CODED_SLICE_AUX_PIC")]
        public const int CodedSliceAuxPic = (int) 19;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h264']/class[@name='H264NalUnitTypes']/field[@name='CODED_SLICE_DATA_PART_A']"
        [Register ("CODED_SLICE_DATA_PART_A")]
        public const int CodedSliceDataPartA = (int) 2;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h264']/class[@name='H264NalUnitTypes']/field[@name='CODED_SLICE_DATA_PART_B']"
        [Register ("CODED_SLICE_DATA_PART_B")]
        public const int CodedSliceDataPartB = (int) 3;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h264']/class[@name='H264NalUnitTypes']/field[@name='CODED_SLICE_DATA_PART_C']"
        [Register ("CODED_SLICE_DATA_PART_C")]
        public const int CodedSliceDataPartC = (int) 4;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h264']/class[@name='H264NalUnitTypes']/field[@name='CODED_SLICE_EXT']"
        [Register ("CODED_SLICE_EXT")]
        public const int CodedSliceExt = (int) 20;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h264']/class[@name='H264NalUnitTypes']/field[@name='CODED_SLICE_IDR']"
        [Register ("CODED_SLICE_IDR")]
        public const int CodedSliceIdr = (int) 5;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h264']/class[@name='H264NalUnitTypes']/field[@name='CODED_SLICE_NON_IDR']"
        [Register ("CODED_SLICE_NON_IDR")]
        public const int CodedSliceNonIdr = (int) 1;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h264']/class[@name='H264NalUnitTypes']/field[@name='END_OF_SEQUENCE']"
        [Register ("END_OF_SEQUENCE")]
        public const int EndOfSequence = (int) 10;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h264']/class[@name='H264NalUnitTypes']/field[@name='END_OF_STREAM']"
        [Register ("END_OF_STREAM")]
        public const int EndOfStream = (int) 11;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h264']/class[@name='H264NalUnitTypes']/field[@name='FILLER_DATA']"
        [Register ("FILLER_DATA")]
        public const int FillerData = (int) 12;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h264']/class[@name='H264NalUnitTypes']/field[@name='PIC_PARAMETER_SET']"
        [Register ("PIC_PARAMETER_SET")]
        public const int PicParameterSet = (int) 8;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h264']/class[@name='H264NalUnitTypes']/field[@name='PREFIX_NAL_UNIT']"
        [Register ("PREFIX_NAL_UNIT")]
        public const int PrefixNalUnit = (int) 14;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h264']/class[@name='H264NalUnitTypes']/field[@name='RESERVED_21']"
        [Register ("RESERVED_21")]
        public const int Reserved21 = (int) 21;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h264']/class[@name='H264NalUnitTypes']/field[@name='RESERVED_22']"
        [Register ("RESERVED_22")]
        public const int Reserved22 = (int) 22;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h264']/class[@name='H264NalUnitTypes']/field[@name='RESERVED_23']"
        [Register ("RESERVED_23")]
        public const int Reserved23 = (int) 23;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h264']/class[@name='H264NalUnitTypes']/field[@name='RESERVERED_16']"
        [Register ("RESERVERED_16")]
        public const int Reservered16 = (int) 16;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h264']/class[@name='H264NalUnitTypes']/field[@name='RESERVERED_17']"
        [Register ("RESERVERED_17")]
        public const int Reservered17 = (int) 17;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h264']/class[@name='H264NalUnitTypes']/field[@name='RESERVERED_18']"
        [Register ("RESERVERED_18")]
        public const int Reservered18 = (int) 18;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h264']/class[@name='H264NalUnitTypes']/field[@name='SEI']"
        [Register ("SEI")]
        public const int Sei = (int) 6;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h264']/class[@name='H264NalUnitTypes']/field[@name='SEQ_PARAMETER_SET']"
        [Register ("SEQ_PARAMETER_SET")]
        public const int SeqParameterSet = (int) 7;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h264']/class[@name='H264NalUnitTypes']/field[@name='SEQ_PARAMETER_SET_EXT']"
        [Register ("SEQ_PARAMETER_SET_EXT")]
        public const int SeqParameterSetExt = (int) 13;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h264']/class[@name='H264NalUnitTypes']/field[@name='SUBSET_SEQ_PARAMETER_SET']"
        [Register ("SUBSET_SEQ_PARAMETER_SET")]
        public const int SubsetSeqParameterSet = (int) 15;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h264']/class[@name='H264NalUnitTypes']/field[@name='UNSPECIFIED']"
        [Register ("UNSPECIFIED")]
        public const int Unspecified = (int) 0;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h264']/class[@name='H264NalUnitTypes']/field[@name='UNSPEC_24']"
        [Register ("UNSPEC_24")]
        public const int Unspec24 = (int) 24;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h264']/class[@name='H264NalUnitTypes']/field[@name='UNSPEC_25']"
        [Register ("UNSPEC_25")]
        public const int Unspec25 = (int) 25;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h264']/class[@name='H264NalUnitTypes']/field[@name='UNSPEC_26']"
        [Register ("UNSPEC_26")]
        public const int Unspec26 = (int) 26;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h264']/class[@name='H264NalUnitTypes']/field[@name='UNSPEC_27']"
        [Register ("UNSPEC_27")]
        public const int Unspec27 = (int) 27;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h264']/class[@name='H264NalUnitTypes']/field[@name='UNSPEC_28']"
        [Register ("UNSPEC_28")]
        public const int Unspec28 = (int) 28;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h264']/class[@name='H264NalUnitTypes']/field[@name='UNSPEC_29']"
        [Register ("UNSPEC_29")]
        public const int Unspec29 = (int) 29;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h264']/class[@name='H264NalUnitTypes']/field[@name='UNSPEC_30']"
        [Register ("UNSPEC_30")]
        public const int Unspec30 = (int) 30;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h264']/class[@name='H264NalUnitTypes']/field[@name='UNSPEC_31']"
        [Register ("UNSPEC_31")]
        public const int Unspec31 = (int) 31;

        /// <summary>
        /// The internal constructor stops code outside this assembly from deriving from the
        /// abstract type, so it serves only as a holder for the constants. Because they are const,
        /// their values are copied into callers at build time, and changing one requires rebuilding
        /// those callers. The 32 constants cover each value from 0 to 31 exactly once.
        /// </summary>
        internal H264NalUnitTypes ()
        {
        }
    }

    // Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h264']/class[@name='H264NalUnitTypesConsts']"
    [Obsolete ("Use the 'H264NalUnitTypes' type. This type will be removed in a future release.")]
    [global::Android.Runtime.RegisterAttribute ("com/googlecode/mp4parser/authoring/tracks/h264/H264NalUnitTypes", DoNotGenerateAcw=true)]
    public abstract class H264NalUnitTypesConsts : global::Com.Googlecode.Mp4parser.Authoring.Tracks.H264.H264NalUnitTypes {

        /// <summary>
        /// This obsolete alias registers the same Java class and inherits the constants, so for
        /// example H264NalUnitTypesConsts.Sei and H264NalUnitTypes.Sei are both 6. The private
        /// constructor means it can never be instantiated or derived from.
        /// </summary>
        private H264NalUnitTypesConsts ()
        {
        }
    }
}
