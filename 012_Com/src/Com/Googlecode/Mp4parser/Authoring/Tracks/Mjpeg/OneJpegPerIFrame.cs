/*
 * Wraps the Java OneJpegPerIframe track, built from a string array, a java.io.File and another
 * ITrack, and presents it to managed code as an AbstractTrack. Construction marshals the string
 * array into a Java array, builds the Java object by the runtime type or by a cached constructor
 * ID, and frees the temporary array afterward. The Handler, SampleDescriptionBox, Samples,
 * TrackMetaData, Close and GetSampleDurations overrides each cache a Java method ID and call the
 * Java method virtually for this exact type or non-virtually for a subclass. Matching delegate and
 * n_ method pairs let Java call managed overrides of the same members.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Authoring.Tracks.Mjpeg {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.mjpeg']/class[@name='OneJpegPerIframe']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/tracks/mjpeg/OneJpegPerIframe", DoNotGenerateAcw=true)]
	public class OneJpegPerIframe : global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack {

		/// <summary>
		/// Separate from the base class's cached handle, because `new` hides it. FindClass fills it
		/// on the first read of class_ref.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/googlecode/mp4parser/authoring/tracks/mjpeg/OneJpegPerIframe", ref java_class_handle);
			}
		}

		/// <summary>
		/// Together with ThresholdType, this decides whether a member call dispatches virtually or
		/// goes straight to OneJpegPerIframe's Java implementation.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (OneJpegPerIframe); }
		}

		/// <summary>
		/// Wraps an existing Java object handle without running any Java constructor.
		/// </summary>
		protected OneJpegPerIframe (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached ID for the (String[], File, Track) Java constructor, used only when the exact
		/// type is constructed.
		/// </summary>
		static IntPtr id_ctor_Ljava_lang_String_arrayLjava_io_File_Lcom_googlecode_mp4parser_authoring_Track_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.mjpeg']/class[@name='OneJpegPerIframe']/constructor[@name='OneJpegPerIframe' and count(parameter)=3 and parameter[1][@type='java.lang.String[]'] and parameter[2][@type='java.io.File'] and parameter[3][@type='com.googlecode.mp4parser.authoring.Track']]"
		[global::Android.Runtime.Register (".ctor", "([Ljava/lang/String;Ljava/io/File;Lcom/googlecode/mp4parser/authoring/Track;)V", "")]
		public unsafe OneJpegPerIframe (string[] p0, global::Java.IO.File p1, global::Com.Googlecode.Mp4parser.Authoring.ITrack p2)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A wrapper that already has a handle is left as is; creating another Java object
			// would orphan the first.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The managed string[] is turned into a Java String[] first. Its local reference is
			// released by the outer finally, which covers the whole construction.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			try {
				// Declared const because the signature never changes. It must match the order p0,
				// p1, p2 in the argument array below.
				const string __id = "([Ljava/lang/String;Ljava/io/File;Lcom/googlecode/mp4parser/authoring/Track;)V";
				try {
					JValue* __args = stackalloc JValue [3];
					__args [0] = new JValue (native_p0);
					__args [1] = new JValue (p1);
					__args [2] = new JValue (p2);
					// When this is a managed subclass, creation goes by its runtime type, so the
					// Java peer is the subclass's own class instead of OneJpegPerIframe.
					if (((object) this).GetType () != typeof (OneJpegPerIframe)) {
						SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (((object) this).GetType (), __id, __args), JniHandleOwnership.TransferLocalRef);
						global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, __id, __args);
					} else {
						// The constructor ID is resolved only on the first exact-type
						// construction. Later ones reuse the static value.
						if (id_ctor_Ljava_lang_String_arrayLjava_io_File_Lcom_googlecode_mp4parser_authoring_Track_ == IntPtr.Zero)
							id_ctor_Ljava_lang_String_arrayLjava_io_File_Lcom_googlecode_mp4parser_authoring_Track_ = JNIEnv.GetMethodID (class_ref, "<init>", __id);
						SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_arrayLjava_io_File_Lcom_googlecode_mp4parser_authoring_Track_, __args), JniHandleOwnership.TransferLocalRef);
						global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor_Ljava_lang_String_arrayLjava_io_File_Lcom_googlecode_mp4parser_authoring_Track_, __args);
					}
				} finally {
				}
			} finally {
				// Deleting the array reference here keeps the number of live local references from
				// growing with each construction, and it runs even when the constructor throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_getHandler;
#pragma warning disable 0169
		/// <summary>
		/// Supplies Java with a delegate to n_GetHandler. The delegate is built once and stored in
		/// cb_getHandler.
		/// </summary>
		static Delegate GetGetHandlerHandler ()
		{
			if (cb_getHandler == null)
				cb_getHandler = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHandler);
			return cb_getHandler;
		}

		/// <summary>
		/// Wraps the incoming this handle without taking ownership and returns the managed Handler
		/// value as a fresh Java string.
		/// </summary>
		static IntPtr n_GetHandler (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Tracks.Mjpeg.OneJpegPerIframe> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Handler);
		}
#pragma warning restore 0169

		static IntPtr id_getHandler;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.mjpeg']/class[@name='OneJpegPerIframe']/method[@name='getHandler' and count(parameter)=0]"
		public override string Handler {
			[Register ("getHandler", "()Ljava/lang/String;", "GetGetHandlerHandler")]
			get {
				// The getHandler ID is resolved on the first read of the property and reused
				// afterwards.
				if (id_getHandler == IntPtr.Zero)
					id_getHandler = JNIEnv.GetMethodID (class_ref, "getHandler", "()Ljava/lang/String;");
				try {
					// An exact OneJpegPerIframe instance calls getHandler virtually. A subclass
					// calls this class's Java version non-virtually, which keeps a base call from
					// an override from recursing.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getHandler), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_getHandler), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getSampleDescriptionBox;
#pragma warning disable 0169
		static Delegate GetGetSampleDescriptionBoxHandler ()
		{
			if (cb_getSampleDescriptionBox == null)
				cb_getSampleDescriptionBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSampleDescriptionBox);
			return cb_getSampleDescriptionBox;
		}

		/// <summary>
		/// Exposes a managed SampleDescriptionBox override to Java by returning its Java object as
		/// a local JNI handle.
		/// </summary>
		static IntPtr n_GetSampleDescriptionBox (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Tracks.Mjpeg.OneJpegPerIframe> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SampleDescriptionBox);
		}
#pragma warning restore 0169

		static IntPtr id_getSampleDescriptionBox;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.mjpeg']/class[@name='OneJpegPerIframe']/method[@name='getSampleDescriptionBox' and count(parameter)=0]"
		public override global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox SampleDescriptionBox {
			[Register ("getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", "GetGetSampleDescriptionBoxHandler")]
			get {
				if (id_getSampleDescriptionBox == IntPtr.Zero)
					id_getSampleDescriptionBox = JNIEnv.GetMethodID (class_ref, "getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;");
				try {
					// The returned box reference is passed to GetObject with TransferLocalRef,
					// giving the managed wrapper ownership.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.SampleDescriptionBox> (JNIEnv.CallObjectMethod  (Handle, id_getSampleDescriptionBox), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.SampleDescriptionBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_getSampleDescriptionBox), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getSamples;
#pragma warning disable 0169
		static Delegate GetGetSamplesHandler ()
		{
			if (cb_getSamples == null)
				cb_getSamples = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSamples);
			return cb_getSamples;
		}

		/// <summary>
		/// Java reaches the managed Samples list through this method; JavaList.ToLocalJniHandle
		/// converts that IList into a Java list reference.
		/// </summary>
		static IntPtr n_GetSamples (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Tracks.Mjpeg.OneJpegPerIframe> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.ToLocalJniHandle (__this.Samples);
		}
#pragma warning restore 0169

		static IntPtr id_getSamples;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.mjpeg']/class[@name='OneJpegPerIframe']/method[@name='getSamples' and count(parameter)=0]"
		public override global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Authoring.ISample> Samples {
			[Register ("getSamples", "()Ljava/util/List;", "GetGetSamplesHandler")]
			get {
				if (id_getSamples == IntPtr.Zero)
					id_getSamples = JNIEnv.GetMethodID (class_ref, "getSamples", "()Ljava/util/List;");
				try {
					// FromJniHandle presents the Java list as an IList of ISample. The list
					// wrapper takes the local reference over.
					if (GetType () == ThresholdType)
						return JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getSamples), JniHandleOwnership.TransferLocalRef);
					else
						return JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_getSamples), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getTrackMetaData;
#pragma warning disable 0169
		static Delegate GetGetTrackMetaDataHandler ()
		{
			if (cb_getTrackMetaData == null)
				cb_getTrackMetaData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTrackMetaData);
			return cb_getTrackMetaData;
		}

		/// <summary>
		/// Hands the managed TrackMetaData result back to Java as a local JNI handle.
		/// </summary>
		static IntPtr n_GetTrackMetaData (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Tracks.Mjpeg.OneJpegPerIframe> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TrackMetaData);
		}
#pragma warning restore 0169

		static IntPtr id_getTrackMetaData;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.mjpeg']/class[@name='OneJpegPerIframe']/method[@name='getTrackMetaData' and count(parameter)=0]"
		public override global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData TrackMetaData {
			[Register ("getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;", "GetGetTrackMetaDataHandler")]
			get {
				if (id_getTrackMetaData == IntPtr.Zero)
					id_getTrackMetaData = JNIEnv.GetMethodID (class_ref, "getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;");
				try {
					// Uses the method ID cached above. The subclass branch passes ThresholdClass
					// so that OneJpegPerIframe's own Java getter runs.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (JNIEnv.CallObjectMethod  (Handle, id_getTrackMetaData), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_getTrackMetaData), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_close;
#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Forwards a Java close call to the managed Close method, which a subclass may override.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Tracks.Mjpeg.OneJpegPerIframe> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}
#pragma warning restore 0169

		static IntPtr id_close;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.mjpeg']/class[@name='OneJpegPerIframe']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public override void Close ()
		{
			// The close ID is resolved once. No value comes back, so there is nothing to convert
			// or release.
			if (id_close == IntPtr.Zero)
				id_close = JNIEnv.GetMethodID (class_ref, "close", "()V"); 
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_close);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_close);
			} finally {
			}
		}

		static Delegate cb_getSampleDurations;
#pragma warning disable 0169
		static Delegate GetGetSampleDurationsHandler ()
		{
			if (cb_getSampleDurations == null)
				cb_getSampleDurations = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSampleDurations);
			return cb_getSampleDurations;
		}

		/// <summary>
		/// Converts the managed long[] from GetSampleDurations into a new Java long array that is
		/// returned to Java.
		/// </summary>
		static IntPtr n_GetSampleDurations (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Tracks.Mjpeg.OneJpegPerIframe> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetSampleDurations ());
		}
#pragma warning restore 0169

		static IntPtr id_getSampleDurations;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.mjpeg']/class[@name='OneJpegPerIframe']/method[@name='getSampleDurations' and count(parameter)=0]"
		[Register ("getSampleDurations", "()[J", "GetGetSampleDurationsHandler")]
		public override long[] GetSampleDurations ()
		{
			if (id_getSampleDurations == IntPtr.Zero)
				id_getSampleDurations = JNIEnv.GetMethodID (class_ref, "getSampleDurations", "()[J");
			try {
				// The Java long[] reference goes to GetArray with TransferLocalRef, which produces
				// a managed long[] and releases the reference.
				if (GetType () == ThresholdType)
					return (long[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getSampleDurations), JniHandleOwnership.TransferLocalRef, typeof (long));
				else
					return (long[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_getSampleDurations), JniHandleOwnership.TransferLocalRef, typeof (long));
			} finally {
			}
		}
	}
}
