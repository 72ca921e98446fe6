/*
 * Exposes a Java MP3TrackImpl track, built from a DataSource and a string, to managed code as an
 * AbstractTrack subclass. Its overrides for the handler name, sample description box, sample list,
 * track metadata, sample durations and Close each look up a Java method ID once, store it in a
 * static field and invoke it on the wrapped handle. The returned reference is converted into a
 * managed string, wrapper, list or array. For calls coming from Java, each of these members has a
 * lazily built delegate and an n_ method that wraps the incoming handle and turns the managed
 * result back into a JNI reference. The nested MP3Header type only wraps existing Java handles.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Authoring.Tracks {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='MP3TrackImpl']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/tracks/MP3TrackImpl", DoNotGenerateAcw=true)]
	public class MP3TrackImpl : global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack {

		/// <summary>
		/// Hides the base class's cached class handle, so this type's lookups resolve the
		/// MP3TrackImpl Java class rather than the parent's.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/googlecode/mp4parser/authoring/tracks/MP3TrackImpl", ref java_class_handle);
			}
		}

		/// <summary>
		/// Overridden so that the dispatch checks below compare against MP3TrackImpl and make
		/// non-virtual calls on its Java class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MP3TrackImpl); }
		}

		/// <summary>
		/// Used when a Java MP3TrackImpl reference already exists and only needs a managed wrapper.
		/// </summary>
		protected MP3TrackImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Constructor method ID. It is cached after the first construction of this exact type;
		/// subclasses bypass it.
		/// </summary>
		static IntPtr id_ctor_Lcom_googlecode_mp4parser_DataSource_Ljava_lang_String_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='MP3TrackImpl']/constructor[@name='MP3TrackImpl' and count(parameter)=2 and parameter[1][@type='com.googlecode.mp4parser.DataSource'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/googlecode/mp4parser/DataSource;Ljava/lang/String;)V", "")]
		public unsafe MP3TrackImpl (Com.Googlecode.Mp4parser.IDataSource p0, string p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returning early keeps an already-bound wrapper from creating a second Java object.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			var __id = "(Lcom/googlecode/mp4parser/DataSource;Ljava/lang/String;)V";
			// The managed string must become a Java string before it can go into the JValue
			// argument array. That local reference is owned here and released in the finally
			// block.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// Argument order follows the JNI signature in __id: the DataSource first, then the
				// string.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				// For a managed subclass, the Java instance is created from the subclass type so
				// that its own Java peer class is used. TransferLocalRef passes ownership of the
				// new reference to this wrapper.
				if (((object) this).GetType () != typeof (MP3TrackImpl)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (((object) this).GetType (), __id, __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, __id, __args);
				} else {
					// Lookup of the (DataSource, String) constructor ID happens once and is shared
					// by all later constructions of this exact type.
					if (id_ctor_Lcom_googlecode_mp4parser_DataSource_Ljava_lang_String_ == IntPtr.Zero)
						id_ctor_Lcom_googlecode_mp4parser_DataSource_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", __id);
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_googlecode_mp4parser_DataSource_Ljava_lang_String_, __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor_Lcom_googlecode_mp4parser_DataSource_Ljava_lang_String_, __args);
				}
			} finally {
				// Runs whether or not construction throws, so the temporary Java string never
				// outlives the constructor call.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		static IntPtr id_ctor_Lcom_googlecode_mp4parser_DataSource_;

		static Delegate cb_getHandler;
#pragma warning disable 0169
		/// <summary>
		/// Returns the delegate Java uses to call a managed Handler override. It is created on the
		/// first request only.
		/// </summary>
		static Delegate GetGetHandlerHandler ()
		{
			if (cb_getHandler == null)
				cb_getHandler = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHandler);
			return cb_getHandler;
		}

		/// <summary>
		/// Java calls this with its own handle. The wrapper is looked up without taking ownership,
		/// and the managed string is returned as a new Java string.
		/// </summary>
		static IntPtr n_GetHandler (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Tracks.MP3TrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Handler);
		}
#pragma warning restore 0169

		static IntPtr id_getHandler;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='MP3TrackImpl']/method[@name='getHandler' and count(parameter)=0]"
		public override string Handler {
			[Register ("getHandler", "()Ljava/lang/String;", "GetGetHandlerHandler")]
			get {
				// Resolved once per process and reused by every later read of Handler.
				if (id_getHandler == IntPtr.Zero)
					id_getHandler = JNIEnv.GetMethodID (class_ref, "getHandler", "()Ljava/lang/String;");
				try {
					// Virtual dispatch when this is exactly MP3TrackImpl; otherwise a non-virtual
					// call into this class's Java code, so an override calling base.Handler does
					// not recurse. GetString converts the Java string and releases its local
					// reference.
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
		/// Lets Java read a managed override of SampleDescriptionBox; the wrapper's Java object is
		/// returned as a local handle.
		/// </summary>
		static IntPtr n_GetSampleDescriptionBox (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Tracks.MP3TrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SampleDescriptionBox);
		}
#pragma warning restore 0169

		static IntPtr id_getSampleDescriptionBox;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='MP3TrackImpl']/method[@name='getSampleDescriptionBox' and count(parameter)=0]"
		public override global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox SampleDescriptionBox {
			[Register ("getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", "GetGetSampleDescriptionBoxHandler")]
			get {
				if (id_getSampleDescriptionBox == IntPtr.Zero)
					id_getSampleDescriptionBox = JNIEnv.GetMethodID (class_ref, "getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;");
				try {
					// The box comes back as a local reference that GetObject takes over, yielding
					// a managed SampleDescriptionBox wrapper.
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
		/// JavaList.ToLocalJniHandle converts the managed IList of samples into a Java list
		/// reference that Java can consume.
		/// </summary>
		static IntPtr n_GetSamples (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Tracks.MP3TrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.ToLocalJniHandle (__this.Samples);
		}
#pragma warning restore 0169

		static IntPtr id_getSamples;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='MP3TrackImpl']/method[@name='getSamples' and count(parameter)=0]"
		public override global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Authoring.ISample> Samples {
			[Register ("getSamples", "()Ljava/util/List;", "GetGetSamplesHandler")]
			get {
				if (id_getSamples == IntPtr.Zero)
					id_getSamples = JNIEnv.GetMethodID (class_ref, "getSamples", "()Ljava/util/List;");
				try {
					// FromJniHandle wraps the returned java.util.List as a managed IList of
					// ISample. With TransferLocalRef the list wrapper owns the reference.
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
		/// Forwards a Java call to the managed TrackMetaData property and returns its Java object
		/// as a local handle.
		/// </summary>
		static IntPtr n_GetTrackMetaData (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Tracks.MP3TrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TrackMetaData);
		}
#pragma warning restore 0169

		static IntPtr id_getTrackMetaData;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='MP3TrackImpl']/method[@name='getTrackMetaData' and count(parameter)=0]"
		public override global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData TrackMetaData {
			[Register ("getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;", "GetGetTrackMetaDataHandler")]
			get {
				if (id_getTrackMetaData == IntPtr.Zero)
					id_getTrackMetaData = JNIEnv.GetMethodID (class_ref, "getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;");
				try {
					// Same dispatch rule as the other members: virtual for the exact type,
					// non-virtual against ThresholdClass for subclasses.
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
		/// Java-side close requests end up here and run the managed Close, including any override.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Tracks.MP3TrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}
#pragma warning restore 0169

		static IntPtr id_close;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='MP3TrackImpl']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public override void Close ()
		{
			// Close returns nothing, so no reference needs converting; only the method ID is
			// cached.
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
		/// NewArray copies the managed long[] of durations into a new Java long array for the Java
		/// caller.
		/// </summary>
		static IntPtr n_GetSampleDurations (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Tracks.MP3TrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetSampleDurations ());
		}
#pragma warning restore 0169

		static IntPtr id_getSampleDurations;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='MP3TrackImpl']/method[@name='getSampleDurations' and count(parameter)=0]"
		[Register ("getSampleDurations", "()[J", "GetGetSampleDurationsHandler")]
		public override long[] GetSampleDurations ()
		{
			if (id_getSampleDurations == IntPtr.Zero)
				id_getSampleDurations = JNIEnv.GetMethodID (class_ref, "getSampleDurations", "()[J");
			try {
				// The signature "()[J" names a Java long array. GetArray turns it into a managed
				// long[] and releases the local reference, so a track of N samples yields an
				// N-element array only if the Java side returns that many.
				if (GetType () == ThresholdType)
					return (long[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getSampleDurations), JniHandleOwnership.TransferLocalRef, typeof (long));
				else
					return (long[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_getSampleDurations), JniHandleOwnership.TransferLocalRef, typeof (long));
			} finally {
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='MP3TrackImpl.MP3Header']"
		[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/tracks/MP3TrackImpl$MP3Header", DoNotGenerateAcw=true)]
		public class MP3Header : global::Java.Lang.Object {

			/// <summary>
			/// MP3Header has no public constructor or members here; instances can only come from
			/// wrapping an existing Java handle.
			/// </summary>
			protected MP3Header (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}
}
