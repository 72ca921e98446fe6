/*
 * Exposes a Java TtmlTrackImpl object to C# in both directions. Managed to Java: each property or
 * method looks up its Java method ID once, invokes it on the wrapped object through JNI, and
 * converts the result into a managed string, list, long array or wrapper object. Java to managed:
 * each Register attribute names a handler getter that builds and caches a delegate to a static n_
 * callback. That callback finds the managed instance for the incoming Java reference and runs the
 * managed member, so C# subclass overrides answer calls made from Java. ThresholdType and
 * ThresholdClass decide, on every call, whether dispatch is virtual or pinned to this Java class.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Authoring.Tracks.Ttml
{
	/// <summary>
	/// Generated C# wrapper for the Java type <c>com.googlecode.mp4parser.authoring.tracks.ttml.TtmlTrackImpl</c>
	/// </summary>
	[Register ("com/googlecode/mp4parser/authoring/tracks/ttml/TtmlTrackImpl", DoNotGenerateAcw=true)]
	public partial class TtmlTrackImpl : global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack
	{
		/// <summary>
		/// Cached JNI class reference for this Java type. It stays zero until class_ref first
		/// resolves it; after that, FindClass reuses it instead of searching for the class again.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every method ID lookup and every non-virtual call in this class goes through this
		/// reference, so it must resolve before any member can reach Java.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/googlecode/mp4parser/authoring/tracks/ttml/TtmlTrackImpl", ref java_class_handle);
			}
		}

		/// <summary>
		/// Java class used for the non-virtual calls made when the instance is a managed subclass.
		/// It works together with ThresholdType below.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Every member compares GetType() with this value. An exact match means no managed
		/// subclass can have overridden the member, so a plain virtual JNI call through the cached
		/// method ID is enough.
		/// </summary>
		protected override Type ThresholdType {
			get { return typeof (TtmlTrackImpl); }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one. The transfer argument
		/// says whether the wrapper takes over and later releases the passed reference, or leaves
		/// it with the caller.
		/// </summary>
		protected TtmlTrackImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Ljava_lang_String_Ljava_util_List_;

		/// <summary>
		/// Cached after the first request, so the bridge delegate to n_GetHandler is normally built
		/// only once.
		/// </summary>
		static Delegate cb_getHandler;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on Handler names this getter. The runtime calls it when it binds
		/// native methods for a managed subclass, so that Java calls to getHandler reach
		/// n_GetHandler.
		/// </summary>
		static Delegate GetGetHandlerHandler ()
		{
			if (cb_getHandler == null)
				cb_getHandler = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHandler);
			return cb_getHandler;
		}

		/// <summary>
		/// Entry point from Java. The incoming this reference stays with the JNI caller, hence
		/// DoNotTransfer. The managed string result goes back to Java as a newly created Java
		/// string.
		/// </summary>
		static IntPtr n_GetHandler (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.Ttml.TtmlTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Ttml.TtmlTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Handler);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getHandler. It is resolved lazily in the getter and reused only on the
		/// virtual path.
		/// </summary>
		static IntPtr id_getHandler;
		public override unsafe string Handler {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.ttml']/class[@name='TtmlTrackImpl']/method[@name='getHandler' and count(parameter)=0]"
			[Register ("getHandler", "()Ljava/lang/String;", "GetGetHandlerHandler")]
			get {
				if (id_getHandler == IntPtr.Zero)
					id_getHandler = JNIEnv.GetMethodID (class_ref, "getHandler", "()Ljava/lang/String;");
				try {

					// An exact type makes a virtual call with the cached ID. A managed subclass
					// instead gets a non-virtual call on this Java class, with the ID looked up
					// again each time. A virtual call there would land in the subclass's Java
					// peer, which forwards back into the managed override and would loop if that
					// override calls base. TransferLocalRef lets GetString release the returned
					// local reference.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getHandler), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHandler", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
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

		static IntPtr n_GetSampleDescriptionBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.Ttml.TtmlTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Ttml.TtmlTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a new local reference to the Java object behind the
			// managed box, and Java receives it as the return value.
			return JNIEnv.ToLocalJniHandle (__this.SampleDescriptionBox);
		}
#pragma warning restore 0169

		static IntPtr id_getSampleDescriptionBox;
		public override unsafe global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox SampleDescriptionBox {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.ttml']/class[@name='TtmlTrackImpl']/method[@name='getSampleDescriptionBox' and count(parameter)=0]"
			[Register ("getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", "GetGetSampleDescriptionBoxHandler")]
			get {
				if (id_getSampleDescriptionBox == IntPtr.Zero)
					id_getSampleDescriptionBox = JNIEnv.GetMethodID (class_ref, "getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;");
				try {

					// Uses the same dispatch rule as Handler. GetObject maps the returned
					// reference to its managed wrapper and takes over the local reference.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox> (JNIEnv.CallObjectMethod (Handle, id_getSampleDescriptionBox), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;")), JniHandleOwnership.TransferLocalRef);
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

		static IntPtr n_GetSamples (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.Ttml.TtmlTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Ttml.TtmlTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Turns the managed sample list returned by the override into a Java list reference
			// for the Java caller.
			return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.ToLocalJniHandle (__this.Samples);
		}
#pragma warning restore 0169

		static IntPtr id_getSamples;
		public override unsafe global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Authoring.ISample> Samples {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.ttml']/class[@name='TtmlTrackImpl']/method[@name='getSamples' and count(parameter)=0]"
			[Register ("getSamples", "()Ljava/util/List;", "GetGetSamplesHandler")]
			get {
				if (id_getSamples == IntPtr.Zero)
					id_getSamples = JNIEnv.GetMethodID (class_ref, "getSamples", "()Ljava/util/List;");
				try {

					// Wraps the returned java.util.List as an IList of ISample. TransferLocalRef
					// hands the local reference to the JavaList wrapper.
					if (GetType () == ThresholdType)
						return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getSamples), JniHandleOwnership.TransferLocalRef);
					else
						return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSamples", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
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

		static IntPtr n_GetTrackMetaData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.Ttml.TtmlTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Ttml.TtmlTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference to the Java object behind the managed metadata, for
			// the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.TrackMetaData);
		}
#pragma warning restore 0169

		static IntPtr id_getTrackMetaData;
		public override unsafe global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData TrackMetaData {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.ttml']/class[@name='TtmlTrackImpl']/method[@name='getTrackMetaData' and count(parameter)=0]"
			[Register ("getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;", "GetGetTrackMetaDataHandler")]
			get {
				if (id_getTrackMetaData == IntPtr.Zero)
					id_getTrackMetaData = JNIEnv.GetMethodID (class_ref, "getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;");
				try {

					// Uses the same dispatch rule. The result is mapped to a TrackMetaData
					// wrapper, which takes over the returned local reference.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (JNIEnv.CallObjectMethod (Handle, id_getTrackMetaData), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;")), JniHandleOwnership.TransferLocalRef);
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

		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.Ttml.TtmlTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Ttml.TtmlTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the managed Close, which a subclass may override, so a Java close() on the peer
			// ends up in C#.
			__this.Close ();
		}
#pragma warning restore 0169

		static IntPtr id_close;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.ttml']/class[@name='TtmlTrackImpl']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public override unsafe void Close ()
		{
			if (id_close == IntPtr.Zero)
				id_close = JNIEnv.GetMethodID (class_ref, "close", "()V");
			try {

				// Close returns nothing, so only the choice between virtual and non-virtual
				// dispatch matters here.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_close);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "close", "()V"));
			} finally {
			}
		}

		static IntPtr id_extractImages_Lorg_w3c_dom_Document_;

		static Delegate cb_extractLanguage_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetExtractLanguage_Ljava_util_List_Handler ()
		{
			if (cb_extractLanguage_Ljava_util_List_ == null)
				cb_extractLanguage_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ExtractLanguage_Ljava_util_List_);
			return cb_extractLanguage_Ljava_util_List_;
		}

		static void n_ExtractLanguage_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.Ttml.TtmlTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Ttml.TtmlTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java list argument stays owned by the caller (DoNotTransfer). FromJniHandle
			// presents it as an IList of IDocument for the managed override.
			global::System.Collections.Generic.IList<global::Org.W3c.Dom.IDocument> p0 = global::Android.Runtime.JavaList<global::Org.W3c.Dom.IDocument>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ExtractLanguage (p0);
		}

		/// <summary>
		/// Protected and virtual so subclasses can replace it. The base version passes the list of
		/// DOM documents to Java's extractLanguage.
		/// </summary>
		[Register ("extractLanguage", "(Ljava/util/List;)V", "GetExtractLanguage_Ljava_util_List_Handler")]
		protected virtual unsafe void ExtractLanguage (global::System.Collections.Generic.IList<global::Org.W3c.Dom.IDocument> p0)
		{
			if (id_extractLanguage_Ljava_util_List_ == IntPtr.Zero)
				id_extractLanguage_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "extractLanguage", "(Ljava/util/List;)V");
			// The managed list becomes a new local Java reference before the call. The finally
			// block deletes it, so the reference is not leaked even when the Java call throws.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Org.W3c.Dom.IDocument>.ToLocalJniHandle (p0);
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_extractLanguage_Ljava_util_List_, new JValue (native_p0));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "extractLanguage", "(Ljava/util/List;)V"), new JValue (native_p0));
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID used by ExtractLanguage above. C# allows a static field to be declared after
		/// the members that use it.
		/// </summary>
		static IntPtr id_extractLanguage_Ljava_util_List_;

		static Delegate cb_extractMimeTypes_Lorg_w3c_dom_Document_;
#pragma warning disable 0169
		static Delegate GetExtractMimeTypes_Lorg_w3c_dom_Document_Handler ()
		{
			if (cb_extractMimeTypes_Lorg_w3c_dom_Document_ == null)
				cb_extractMimeTypes_Lorg_w3c_dom_Document_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ExtractMimeTypes_Lorg_w3c_dom_Document_);
			return cb_extractMimeTypes_Lorg_w3c_dom_Document_;
		}

		static IntPtr n_ExtractMimeTypes_Lorg_w3c_dom_Document_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.Ttml.TtmlTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Ttml.TtmlTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.W3c.Dom.IDocument p0 = global::Java.Lang.Object.GetObject<global::Org.W3c.Dom.IDocument> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Converts the managed list of MIME type strings returned by the override into a Java
			// list reference for Java.
			IntPtr __ret = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (__this.ExtractMimeTypes (p0));
			return __ret;
		}

		[Register ("extractMimeTypes", "(Lorg/w3c/dom/Document;)Ljava/util/List;", "GetExtractMimeTypes_Lorg_w3c_dom_Document_Handler")]
		protected virtual unsafe global::System.Collections.Generic.IList<string> ExtractMimeTypes (global::Org.W3c.Dom.IDocument p0)
		{
			if (id_extractMimeTypes_Lorg_w3c_dom_Document_ == IntPtr.Zero)
				id_extractMimeTypes_Lorg_w3c_dom_Document_ = JNIEnv.GetMethodID (class_ref, "extractMimeTypes", "(Lorg/w3c/dom/Document;)Ljava/util/List;");
			try {
				// JValue is built straight from the document wrapper, so no temporary local
				// reference is created and the finally block has nothing to release. The returned
				// list reference is taken over by the JavaList of strings.
				if (GetType () == ThresholdType)
					return global::Android.Runtime.JavaList<string>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_extractMimeTypes_Lorg_w3c_dom_Document_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Android.Runtime.JavaList<string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "extractMimeTypes", "(Lorg/w3c/dom/Document;)Ljava/util/List;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
#pragma warning restore 0169

		static IntPtr id_extractMimeTypes_Lorg_w3c_dom_Document_;

		static Delegate cb_firstTimestamp_Lorg_w3c_dom_Document_;
#pragma warning disable 0169
		static Delegate GetFirstTimestamp_Lorg_w3c_dom_Document_Handler ()
		{
			if (cb_firstTimestamp_Lorg_w3c_dom_Document_ == null)
				cb_firstTimestamp_Lorg_w3c_dom_Document_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, long>) n_FirstTimestamp_Lorg_w3c_dom_Document_);
			return cb_firstTimestamp_Lorg_w3c_dom_Document_;
		}

		/// <summary>
		/// The long result crosses JNI as a primitive, so neither direction needs any reference
		/// conversion.
		/// </summary>
		static long n_FirstTimestamp_Lorg_w3c_dom_Document_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.Ttml.TtmlTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Ttml.TtmlTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.W3c.Dom.IDocument p0 = global::Java.Lang.Object.GetObject<global::Org.W3c.Dom.IDocument> (native_p0, JniHandleOwnership.DoNotTransfer);
			long __ret = __this.FirstTimestamp (p0);
			return __ret;
		}

		[Register ("firstTimestamp", "(Lorg/w3c/dom/Document;)J", "GetFirstTimestamp_Lorg_w3c_dom_Document_Handler")]
		protected virtual unsafe long FirstTimestamp (global::Org.W3c.Dom.IDocument p0)
		{
			if (id_firstTimestamp_Lorg_w3c_dom_Document_ == IntPtr.Zero)
				id_firstTimestamp_Lorg_w3c_dom_Document_ = JNIEnv.GetMethodID (class_ref, "firstTimestamp", "(Lorg/w3c/dom/Document;)J");
			try {
				// Returns Java's 64-bit value unchanged. The same dispatch rule applies: a virtual
				// call for an exact type, a non-virtual call for a managed subclass.
				if (GetType () == ThresholdType)
					return JNIEnv.CallLongMethod (Handle, id_firstTimestamp_Lorg_w3c_dom_Document_, new JValue (p0));
				else
					return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "firstTimestamp", "(Lorg/w3c/dom/Document;)J"), new JValue (p0));
			} finally {
			}
		}
#pragma warning restore 0169

		static IntPtr id_firstTimestamp_Lorg_w3c_dom_Document_;

		static IntPtr id_getLanguage_Lorg_w3c_dom_Document_;

		static Delegate cb_getSampleDurations;
#pragma warning disable 0169
		static Delegate GetGetSampleDurationsHandler ()
		{
			if (cb_getSampleDurations == null)
				cb_getSampleDurations = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSampleDurations);
			return cb_getSampleDurations;
		}

		static IntPtr n_GetSampleDurations (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.Ttml.TtmlTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Ttml.TtmlTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewArray builds a Java long[] from the managed array returned by the override.
			return JNIEnv.NewArray (__this.GetSampleDurations ());
		}
#pragma warning restore 0169

		static IntPtr id_getSampleDurations;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.ttml']/class[@name='TtmlTrackImpl']/method[@name='getSampleDurations' and count(parameter)=0]"
		[Register ("getSampleDurations", "()[J", "GetGetSampleDurationsHandler")]
		public override unsafe long[] GetSampleDurations ()
		{
			if (id_getSampleDurations == IntPtr.Zero)
				id_getSampleDurations = JNIEnv.GetMethodID (class_ref, "getSampleDurations", "()[J");
			try {

				// GetArray reads the returned Java long[] into a managed long[]. typeof(long)
				// selects the element type, and TransferLocalRef releases the Java reference
				// afterwards.
				if (GetType () == ThresholdType)
					return (long[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getSampleDurations), JniHandleOwnership.TransferLocalRef, typeof (long));
				else
					return (long[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleDurations", "()[J")), JniHandleOwnership.TransferLocalRef, typeof (long));
			} finally {
			}
		}


		static Delegate cb_lastTimestamp_Lorg_w3c_dom_Document_;
#pragma warning disable 0169
		static Delegate GetLastTimestamp_Lorg_w3c_dom_Document_Handler ()
		{
			if (cb_lastTimestamp_Lorg_w3c_dom_Document_ == null)
				cb_lastTimestamp_Lorg_w3c_dom_Document_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, long>) n_LastTimestamp_Lorg_w3c_dom_Document_);
			return cb_lastTimestamp_Lorg_w3c_dom_Document_;
		}

		static long n_LastTimestamp_Lorg_w3c_dom_Document_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.Ttml.TtmlTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Ttml.TtmlTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.W3c.Dom.IDocument p0 = global::Java.Lang.Object.GetObject<global::Org.W3c.Dom.IDocument> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Like FirstTimestamp, the document argument is wrapped without taking ownership and
			// the long is returned directly.
			long __ret = __this.LastTimestamp (p0);
			return __ret;
		}

		[Register ("lastTimestamp", "(Lorg/w3c/dom/Document;)J", "GetLastTimestamp_Lorg_w3c_dom_Document_Handler")]
		protected virtual unsafe long LastTimestamp (global::Org.W3c.Dom.IDocument p0)
		{
			if (id_lastTimestamp_Lorg_w3c_dom_Document_ == IntPtr.Zero)
				id_lastTimestamp_Lorg_w3c_dom_Document_ = JNIEnv.GetMethodID (class_ref, "lastTimestamp", "(Lorg/w3c/dom/Document;)J");
			try {
				// Uses the same dispatch rule as FirstTimestamp, resolving lastTimestamp instead.
				if (GetType () == ThresholdType)
					return JNIEnv.CallLongMethod (Handle, id_lastTimestamp_Lorg_w3c_dom_Document_, new JValue (p0));
				else
					return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "lastTimestamp", "(Lorg/w3c/dom/Document;)J"), new JValue (p0));
			} finally {
			}
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for lastTimestamp. It is filled on the first virtual call and read by
		/// LastTimestamp above.
		/// </summary>
		static IntPtr id_lastTimestamp_Lorg_w3c_dom_Document_;
	}
}
