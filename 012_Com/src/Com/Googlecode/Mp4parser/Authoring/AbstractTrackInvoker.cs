/*
 * Lets managed code use a Java AbstractTrack object whose concrete Java class has no managed
 * wrapper of its own, by forwarding each abstract member to the Java method of the same name over
 * JNI. Every member follows the same path: look up and cache the Java method ID on first use, call
 * it virtually on the wrapped handle, then turn the returned reference into a managed value. The
 * method IDs live in static fields shared by all instances, and no member depends on another
 * having been called first.
 */
using System;
using Android.Runtime;
using System.Collections.Generic;
using Com.Coremedia.Iso.Boxes;

namespace Com.Googlecode.Mp4parser.Authoring {
    [global::Android.Runtime.Register("com/googlecode/mp4parser/authoring/AbstractTrack", DoNotGenerateAcw=true)]
    internal class AbstractTrackInvoker : global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack {
        protected override global::System.Type ThresholdType {
            get { return typeof (AbstractTrackInvoker); }
        }

        /// <summary>
        /// Java method IDs, one per forwarded member, resolved on first use; IntPtr.Zero means the
        /// lookup has not happened yet.
        /// </summary>
        static IntPtr id_getHandler;
        static IntPtr id_getSampleDescriptionBox;
        static IntPtr id_getSamples;
        static IntPtr id_getTrackMetaData;
        static IntPtr id_getSampleDurations;
        static IntPtr id_close;

        /// <summary>
        /// Wraps an existing Java object handle; transfer decides whether this wrapper takes over
        /// the given reference or leaves it with the caller.
        /// </summary>
        public AbstractTrackInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) {}

        public override string Handler {
            [global::Android.Runtime.Register("getHandler", "()Ljava/lang/String;", "GetGetHandlerHandler")]
            get {
                if (id_getHandler == IntPtr.Zero)
                    id_getHandler = JNIEnv.GetMethodID (class_ref, "getHandler", "()Ljava/lang/String;");
                try {
                    // CallObjectMethod dispatches virtually, so the concrete Java class's
                    // getHandler runs; TransferLocalRef hands the returned local reference to
                    // GetString, which takes ownership of it after reading the string.
                    return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getHandler), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        public override SampleDescriptionBox SampleDescriptionBox {
            [global::Android.Runtime.Register("getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", "GetGetSampleDescriptionBoxHandler")]
            get {
                if (id_getSampleDescriptionBox == IntPtr.Zero)
                    id_getSampleDescriptionBox = JNIEnv.GetMethodID (class_ref, "getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;");
                try {
                    return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox> (JNIEnv.CallObjectMethod (Handle, id_getSampleDescriptionBox), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        public override global::System.Collections.Generic.IList<ISample> Samples {
            [global::Android.Runtime.Register("getSamples", "()Ljava/util/List;", "GetGetSamplesHandler")]
            get {
                if (id_getSamples == IntPtr.Zero)
                    id_getSamples = JNIEnv.GetMethodID (class_ref, "getSamples", "()Ljava/util/List;");
                try {
                    // The returned java.util.List reference goes to
                    // JavaList<ISample>.FromJniHandle, which takes ownership of the local
                    // reference and exposes the list as IList<ISample>.
                    return JavaList<ISample>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getSamples), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        public override global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData TrackMetaData {
            [global::Android.Runtime.Register("getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;", "GetGetTrackMetaDataHandler")]
            get {
                if (id_getTrackMetaData == IntPtr.Zero)
                    id_getTrackMetaData = JNIEnv.GetMethodID (class_ref, "getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;");
                try {
                    return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (JNIEnv.CallObjectMethod (Handle, id_getTrackMetaData), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        [global::Android.Runtime.Register("getSampleDurations", "()[J", "GetGetSampleDurationsHandler")]
        public override long[] GetSampleDurations() {
            if (id_getSampleDurations == IntPtr.Zero)
                id_getSampleDurations = JNIEnv.GetMethodID (class_ref, "getSampleDurations", "()[J");
            try {
                // The signature ()[J means the Java side returns long[]; GetArray with
                // typeof(long) converts it into a managed long[] of the same length, so a Java
                // array of 3 durations becomes a managed array of 3.
                return (long[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getSampleDurations), JniHandleOwnership.TransferLocalRef, typeof (long));
            } finally {
            }
        }

        [global::Android.Runtime.Register("close", "()V", "GetCloseHandler")]
        public override void Close() {
            if (id_close == IntPtr.Zero)
                id_close = JNIEnv.GetMethodID (class_ref, "close", "()V");
            try {
                // The Java method returns nothing, so there is no result to convert and no
                // returned reference to release.
                JNIEnv.CallVoidMethod (Handle, id_close);
            } finally {
            }
        }

    }
}
