/*
 * Exposes the Java class H263TrackImpl, an AbstractH26XTrack, to C# with three overridden track
 * getters: the handler string, the sample description box and the sample list. Each getter calls
 * the Java method through a cached method ID. When the object is a C# subclass, the getter calls
 * Java nonvirtually so that Java dispatch does not loop back into the override. The matching n_
 * callbacks, reached through lazily built Get...Handler delegates, let Java call into such
 * overrides.
 */
using System;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Authoring.Tracks
{
	/// <java-name>com/googlecode/mp4parser/authoring/tracks/H263TrackImpl</java-name>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/tracks/H263TrackImpl", DoNotGenerateAcw=true)]
	public partial class H263TrackImpl : global::Com.Googlecode.Mp4parser.Authoring.Tracks.AbstractH26XTrack {
		/// <summary>
		/// Lazily filled cache for this class's Java class reference. It is separate from the base
		/// type's handle.
		/// </summary>
		internal new static IntPtr java_class_handle;

		/// <summary>
		/// Binds the wrapper to an existing Java object. transfer decides whether the wrapper owns
		/// the passed reference.
		/// </summary>
		protected H263TrackImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Lcom_googlecode_mp4parser_DataSource_;

		internal static new IntPtr class_ref {
			get {
				// The Java class is looked up once and then served from java_class_handle.
				return JNIEnv.FindClass ("com/googlecode/mp4parser/authoring/tracks/H263TrackImpl", ref java_class_handle);
			}
		}

		/// <summary>
		/// Gives the Java class that nonvirtual calls target when the runtime type is a subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (H263TrackImpl); }
		}

		/// <summary>
		/// The delegate and method-ID caches start as null or zero and are filled on first use.
		/// </summary>
		static Delegate cb_getHandler;
		static IntPtr id_getHandler;
		static Delegate cb_getSampleDescriptionBox;
		static IntPtr id_getSampleDescriptionBox;
		static Delegate cb_getSamples;
		static IntPtr id_getSamples;
		static IntPtr id_main1_arrayLjava_lang_String_;
		static IntPtr id_main2_arrayLjava_lang_String_;
		static IntPtr id_main_arrayLjava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the callback delegate once for Java to call when a subclass overrides getHandler.
		/// </summary>
		static Delegate GetGetHandlerHandler ()
		{
			if (cb_getHandler == null)
				cb_getHandler = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHandler);
			return cb_getHandler;
		}

		/// <summary>
		/// Looks up the existing C# wrapper for the Java this without taking ownership of the
		/// reference, then returns its Handler as a new Java string.
		/// </summary>
		static IntPtr n_GetHandler (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.H263TrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.H263TrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Handler);
		}
#pragma warning restore 0169

		/// <summary>
		/// The Register attribute links this getter to the Java method getHandler with signature
		/// ()Ljava/lang/String; and to GetGetHandlerHandler for overrides.
		/// </summary>
		public override unsafe string Handler {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='H263TrackImpl']/method[@name='getHandler' and count(parameter)=0]"
			[Register ("getHandler", "()Ljava/lang/String;", "GetGetHandlerHandler")]
			get {
				if (id_getHandler == IntPtr.Zero)
					id_getHandler = JNIEnv.GetMethodID (class_ref, "getHandler", "()Ljava/lang/String;");
				try {

					// An exact type match calls Java virtually. A subclass such as MyH263 would
					// otherwise re-enter its own override, so the else branch targets
					// H263TrackImpl nonvirtually and looks up the method ID on each call.
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getHandler), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHandler", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		static Delegate GetGetSampleDescriptionBoxHandler ()
		{
			if (cb_getSampleDescriptionBox == null)
				cb_getSampleDescriptionBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSampleDescriptionBox);
			return cb_getSampleDescriptionBox;
		}

		/// <summary>
		/// Returns the override's box to Java as a local reference that the caller owns.
		/// </summary>
		static IntPtr n_GetSampleDescriptionBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.H263TrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.H263TrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SampleDescriptionBox);
		}
#pragma warning restore 0169

		/// <summary>
		/// The box returned by Java is wrapped with TransferLocalRef, so the wrapper owns and later
		/// releases that local reference.
		/// </summary>
		public override unsafe global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox SampleDescriptionBox {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='H263TrackImpl']/method[@name='getSampleDescriptionBox' and count(parameter)=0]"
			[Register ("getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", "GetGetSampleDescriptionBoxHandler")]
			get {
				if (id_getSampleDescriptionBox == IntPtr.Zero)
					id_getSampleDescriptionBox = JNIEnv.GetMethodID (class_ref, "getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;");
				try {

					if (((object) this).GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox> (JNIEnv.CallObjectMethod  (Handle, id_getSampleDescriptionBox), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		static Delegate GetGetSamplesHandler ()
		{
			if (cb_getSamples == null)
				cb_getSamples = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSamples);
			return cb_getSamples;
		}

		/// <summary>
		/// Converts the override's managed sample list into a Java List handle for the Java caller.
		/// </summary>
		static IntPtr n_GetSamples (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.H263TrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.H263TrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.ToLocalJniHandle (__this.Samples);
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the Java list from getSamples wrapped as an IList of ISample.
		/// </summary>
		public override unsafe global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Authoring.ISample> Samples {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='H263TrackImpl']/method[@name='getSamples' and count(parameter)=0]"
			[Register ("getSamples", "()Ljava/util/List;", "GetGetSamplesHandler")]
			get {
				if (id_getSamples == IntPtr.Zero)
					id_getSamples = JNIEnv.GetMethodID (class_ref, "getSamples", "()Ljava/util/List;");
				try {

					// Follows the same rule as Handler: virtual for the exact type, nonvirtual on
					// ThresholdClass for a C# subclass.
					if (((object) this).GetType () == ThresholdType)
						return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getSamples), JniHandleOwnership.TransferLocalRef);
					else
						return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSamples", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	}
}
