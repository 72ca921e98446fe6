/*
 * Gives managed code access to a Java MP4 track object: its handler string, sample description
 * box, sample list, track metadata and per-sample durations, plus closing it. It extends
 * AbstractTrack and overrides each of these members, and every member follows one pattern. It
 * caches the Java method ID on first use, then calls virtually when the object is exactly
 * Mp4TrackImpl, or nonvirtually on this class for a managed subclass. The n_ callbacks, bound
 * through the handler methods named in each Register attribute, let Java reach a managed
 * subclass's overrides. Only the wrapping constructor is declared, so instances come from existing
 * Java references.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Authoring
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='Mp4TrackImpl']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/Mp4TrackImpl", DoNotGenerateAcw=true)]
	public class Mp4TrackImpl : global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack {
		/// <summary>
		/// Global reference to the Java Mp4TrackImpl class, filled on the first read of class_ref
		/// and reused after that.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/googlecode/mp4parser/authoring/Mp4TrackImpl", ref java_class_handle);
			}
		}

		/// <summary>
		/// Overrides the base threshold so that dispatch checks and nonvirtual calls target
		/// Mp4TrackImpl, not AbstractTrack.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// GetType() differs from this value for a managed subclass, which switches every member
		/// here to nonvirtual calls.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (Mp4TrackImpl); }
		}

		/// <summary>
		/// The only constructor declared here. It wraps a Java object reference, taking ownership
		/// of it or not as transfer says.
		/// </summary>
		protected Mp4TrackImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Ljava_lang_String_Lcom_coremedia_iso_boxes_TrackBox_arrayLcom_coremedia_iso_IsoFile_;

		static Delegate cb_getHandler;
#pragma warning disable 0169
		/// <summary>
		/// Returns the cached delegate that Java's getHandler invokes when a managed subclass
		/// overrides Handler.
		/// </summary>
		static Delegate GetGetHandlerHandler ()
		{
			if (cb_getHandler == null)
				cb_getHandler = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHandler);
			return cb_getHandler;
		}

		/// <summary>
		/// Returns the managed Handler string to Java as a newly created Java string reference.
		/// </summary>
		static IntPtr n_GetHandler (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Mp4TrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Mp4TrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Handler);
		}
#pragma warning restore 0169

		static Delegate cb_getSampleDescriptionBox;
#pragma warning disable 0169
		static Delegate GetGetSampleDescriptionBoxHandler ()
		{
			if (cb_getSampleDescriptionBox == null)
				cb_getSampleDescriptionBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSampleDescriptionBox);
			return cb_getSampleDescriptionBox;
		}

		/// <summary>
		/// Hands the managed box back to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetSampleDescriptionBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Mp4TrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Mp4TrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SampleDescriptionBox);
		}
#pragma warning restore 0169

		static Delegate cb_getSamples;
#pragma warning disable 0169
		static Delegate GetGetSamplesHandler ()
		{
			if (cb_getSamples == null)
				cb_getSamples = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSamples);
			return cb_getSamples;
		}

		/// <summary>
		/// Converts the managed sample list into a Java list local reference that Java receives as
		/// the return value.
		/// </summary>
		static IntPtr n_GetSamples (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Mp4TrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Mp4TrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.ToLocalJniHandle (__this.Samples);
		}
#pragma warning restore 0169

		static Delegate cb_getTrackMetaData;
#pragma warning disable 0169
		static Delegate GetGetTrackMetaDataHandler ()
		{
			if (cb_getTrackMetaData == null)
				cb_getTrackMetaData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTrackMetaData);
			return cb_getTrackMetaData;
		}

		static IntPtr n_GetTrackMetaData (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the managed peer without taking the Java-owned this-reference, then reads
			// the possibly overridden property.
			global::Com.Googlecode.Mp4parser.Authoring.Mp4TrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Mp4TrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TrackMetaData);
		}
#pragma warning restore 0169

		static IntPtr id_getHandler;
		/// <summary>
		/// JNIEnv.GetString turns the returned Java string into a managed string. TransferLocalRef
		/// releases the local reference once the conversion is done.
		/// </summary>
		public override unsafe string Handler {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='Mp4TrackImpl']/method[@name='getHandler' and count(parameter)=0]"
			[Register ("getHandler", "()Ljava/lang/String;", "GetGetHandlerHandler")]
			get {
				if (id_getHandler == IntPtr.Zero)
					id_getHandler = JNIEnv.GetMethodID (class_ref, "getHandler", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getHandler), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHandler", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_getSampleDescriptionBox;
		/// <summary>
		/// The returned reference is wrapped with GetObject, and the wrapper takes over the local
		/// reference.
		/// </summary>
		public override unsafe global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox SampleDescriptionBox {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='Mp4TrackImpl']/method[@name='getSampleDescriptionBox' and count(parameter)=0]"
			[Register ("getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", "GetGetSampleDescriptionBoxHandler")]
			get {
				if (id_getSampleDescriptionBox == IntPtr.Zero)
					id_getSampleDescriptionBox = JNIEnv.GetMethodID (class_ref, "getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;");
				try {

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox> (JNIEnv.CallObjectMethod  (Handle, id_getSampleDescriptionBox), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_getSamples;
		/// <summary>
		/// The Java List comes back wrapped as IList&lt;ISample&gt; through JavaList, with the
		/// local reference handed to that wrapper.
		/// </summary>
		public override unsafe IList<global::Com.Googlecode.Mp4parser.Authoring.ISample> Samples {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='Mp4TrackImpl']/method[@name='getSamples' and count(parameter)=0]"
			[Register ("getSamples", "()Ljava/util/List;", "GetGetSamplesHandler")]
			get {
				if (id_getSamples == IntPtr.Zero)
					id_getSamples = JNIEnv.GetMethodID (class_ref, "getSamples", "()Ljava/util/List;");
				try {

					if (GetType () == ThresholdType)
						return JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getSamples), JniHandleOwnership.TransferLocalRef);
					else
						return JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSamples", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_getTrackMetaData;
		/// <summary>
		/// Same pattern as the box getter, for TrackMetaData. On a subclass, the ID is looked up on
		/// ThresholdClass on every call.
		/// </summary>
		public override unsafe global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData TrackMetaData {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='Mp4TrackImpl']/method[@name='getTrackMetaData' and count(parameter)=0]"
			[Register ("getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;", "GetGetTrackMetaDataHandler")]
			get {
				if (id_getTrackMetaData == IntPtr.Zero)
					id_getTrackMetaData = JNIEnv.GetMethodID (class_ref, "getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;");
				try {

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (JNIEnv.CallObjectMethod  (Handle, id_getTrackMetaData), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for the Java-to-managed close callback, created the first time registration
		/// asks for it.
		/// </summary>
		static Delegate cb_close;
#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Lets a Java call to close() reach a managed override of Close on this peer.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Mp4TrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Mp4TrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}
#pragma warning restore 0169

		static IntPtr id_close;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='Mp4TrackImpl']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public override unsafe void Close ()
		{
			// There are no arguments or result here, so only the dispatch choice matters. A
			// subclass calling base reaches Java's Mp4TrackImpl close.
			if (id_close == IntPtr.Zero)
				id_close = JNIEnv.GetMethodID (class_ref, "close", "()V");
			try {

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_close);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "close", "()V"));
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
		/// NewArray builds a Java long[] from the managed result so Java receives an array
		/// reference.
		/// </summary>
		static IntPtr n_GetSampleDurations (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Mp4TrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Mp4TrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetSampleDurations ());
		}
#pragma warning restore 0169

		static IntPtr id_getSampleDurations;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='Mp4TrackImpl']/method[@name='getSampleDurations' and count(parameter)=0]"
		[Register ("getSampleDurations", "()[J", "GetGetSampleDurationsHandler")]
		public override unsafe long[] GetSampleDurations ()
		{
			// The signature ()[J returns a Java long[]. GetArray, given element type long, turns
			// it into a managed array, the cast gives long[], and TransferLocalRef releases the
			// Java reference.
			if (id_getSampleDurations == IntPtr.Zero)
				id_getSampleDurations = JNIEnv.GetMethodID (class_ref, "getSampleDurations", "()[J");
			try {

				if (GetType () == ThresholdType)
					return (long[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getSampleDurations), JniHandleOwnership.TransferLocalRef, typeof (long));
				else
					return (long[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleDurations", "()[J")), JniHandleOwnership.TransferLocalRef, typeof (long));
			} finally {
			}
		}

	}
}
