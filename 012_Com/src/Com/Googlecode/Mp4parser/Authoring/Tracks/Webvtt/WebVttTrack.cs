/*
 * Exposes a Java WebVTT subtitle track class and its nested sample class to managed code through
 * JNI. Each member works in two directions. Managed callers use a property or method that looks up
 * and caches a Java method ID, then calls into Java. Java callers reach managed overrides through
 * a static n_ callback, whose delegate is built once by the Get...Handler method named in the
 * member's Register attribute. Every outgoing call compares the runtime type with ThresholdType to
 * choose between virtual dispatch and a nonvirtual call bound to ThresholdClass. Class handles and
 * method IDs are static caches filled on first use and shared by all instances.
 */
using System;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt {
	/// <summary>
	/// The Register attribute ties this type to the named Java class. DoNotGenerateAcw tells the
	/// build not to emit a Java wrapper class for it, so the existing Java class is used as is.
	/// </summary>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/tracks/webvtt/WebVttTrack", DoNotGenerateAcw=true)]
	public class WebVttTrack : global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack {
		/// <summary>
		/// Holds the Java class reference once class_ref has looked it up. The new modifier hides
		/// the base class's field of the same name, so this type caches its own Java class rather
		/// than AbstractTrack's.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				// FindClass receives the field by ref, so the lookup happens on first access and
				// later reads return the stored handle.
				return JNIEnv.FindClass ("com/googlecode/mp4parser/authoring/tracks/webvtt/WebVttTrack", ref java_class_handle);
			}
		}

		/// <summary>
		/// Used by the nonvirtual branches: when a managed subclass wraps the object, calls are
		/// bound to this Java class so its own implementation runs.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each accessor compares this with GetType(). Equality means the instance is exactly this
		/// wrapper type, so ordinary virtual dispatch in Java reaches the intended method.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (WebVttTrack); }
		}

		/// <summary>
		/// The runtime calls this to wrap an existing Java object. The transfer value says whether
		/// the wrapper takes over the JNI reference or only borrows it.
		/// </summary>
		protected WebVttTrack (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Ljava_io_InputStream_Ljava_lang_String_Ljava_util_Locale_;

		/// <summary>
		/// Caches the delegate so the same instance is handed to the runtime whenever Java's
		/// getHandler is routed into managed code.
		/// </summary>
		static Delegate cb_getHandler;
		#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on Handler. The runtime calls it when binding natives
		/// for a managed subclass, and the null check builds the delegate only on the first call.
		/// </summary>
		static Delegate GetGetHandlerHandler ()
		{
			if (cb_getHandler == null)
				cb_getHandler = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHandler);
			return cb_getHandler;
		}

		/// <summary>
		/// Runs when Java calls getHandler on an object whose managed type overrides Handler. It
		/// finds the managed wrapper for native__this without taking ownership of the reference,
		/// reads the managed property, and returns the result as a new Java string handle.
		/// </summary>
		static IntPtr n_GetHandler (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.WebVttTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.WebVttTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Handler);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Method ID for getHandler, resolved against class_ref. IntPtr.Zero means it has not been
		/// looked up yet.
		/// </summary>
		static IntPtr id_getHandler;
		public override unsafe string Handler {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.webvtt']/class[@name='WebVttTrack']/method[@name='getHandler' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getHandler", "()Ljava/lang/String;", "GetGetHandlerHandler")]
			get {
				// The lookup runs only on the first read. Later reads reuse the stored ID for the
				// virtual call.
				if (id_getHandler == IntPtr.Zero)
					id_getHandler = JNIEnv.GetMethodID (class_ref, "getHandler", "()Ljava/lang/String;");
				try {

					// A plain WebVttTrack wrapper uses the cached ID with a virtual call. For a
					// managed subclass that overrides Handler and calls base, a virtual call would
					// dispatch back into that override and recurse. The else branch avoids this by
					// fetching the ID from ThresholdClass and calling this class's Java
					// implementation nonvirtually. GetString receives TransferLocalRef, so it
					// releases the local reference after converting it.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getHandler), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHandler", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Caches the delegate for Java's getSampleDescriptionBox, built once by the handler method
		/// below.
		/// </summary>
		static Delegate cb_getSampleDescriptionBox;
		#pragma warning disable 0169
		static Delegate GetGetSampleDescriptionBoxHandler ()
		{
			if (cb_getSampleDescriptionBox == null)
				cb_getSampleDescriptionBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSampleDescriptionBox);
			return cb_getSampleDescriptionBox;
		}

		/// <summary>
		/// Borrows the Java this reference to find the managed wrapper. ToLocalJniHandle then gives
		/// Java a local reference to the Java object behind the returned managed box.
		/// </summary>
		static IntPtr n_GetSampleDescriptionBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.WebVttTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.WebVttTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SampleDescriptionBox);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Method ID for getSampleDescriptionBox, zero until the first read.
		/// </summary>
		static IntPtr id_getSampleDescriptionBox;
		public override unsafe global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox SampleDescriptionBox {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.webvtt']/class[@name='WebVttTrack']/method[@name='getSampleDescriptionBox' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", "GetGetSampleDescriptionBoxHandler")]
			get {
				if (id_getSampleDescriptionBox == IntPtr.Zero)
					id_getSampleDescriptionBox = JNIEnv.GetMethodID (class_ref, "getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;");
				try {

					// GetObject receives TransferLocalRef, so the managed wrapper takes charge of
					// the local reference returned by the call.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox> (JNIEnv.CallObjectMethod  (Handle, id_getSampleDescriptionBox), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Caches the delegate for Java's getSamples, created once by the handler method.
		/// </summary>
		static Delegate cb_getSamples;
		#pragma warning disable 0169
		static Delegate GetGetSamplesHandler ()
		{
			if (cb_getSamples == null)
				cb_getSamples = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSamples);
			return cb_getSamples;
		}

		/// <summary>
		/// Converts the managed IList of ISample produced by an override into a Java List handle.
		/// This matches the "()Ljava/util/List;" signature Java expects.
		/// </summary>
		static IntPtr n_GetSamples (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.WebVttTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.WebVttTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.ToLocalJniHandle (__this.Samples);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Method ID for getSamples, zero until the first read.
		/// </summary>
		static IntPtr id_getSamples;
		public override unsafe global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Authoring.ISample> Samples {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.webvtt']/class[@name='WebVttTrack']/method[@name='getSamples' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getSamples", "()Ljava/util/List;", "GetGetSamplesHandler")]
			get {
				if (id_getSamples == IntPtr.Zero)
					id_getSamples = JNIEnv.GetMethodID (class_ref, "getSamples", "()Ljava/util/List;");
				try {

					// FromJniHandle turns the returned java.util.List into the managed IList of
					// ISample that the property type requires, taking over the local reference.
					if (GetType () == ThresholdType)
						return JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getSamples), JniHandleOwnership.TransferLocalRef);
					else
						return JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSamples", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Caches the delegate for Java's getTrackMetaData, created once by the handler method.
		/// </summary>
		static Delegate cb_getTrackMetaData;
		#pragma warning disable 0169
		static Delegate GetGetTrackMetaDataHandler ()
		{
			if (cb_getTrackMetaData == null)
				cb_getTrackMetaData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTrackMetaData);
			return cb_getTrackMetaData;
		}

		/// <summary>
		/// Finds the managed wrapper without taking ownership and returns a local reference to the
		/// Java object behind its TrackMetaData.
		/// </summary>
		static IntPtr n_GetTrackMetaData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.WebVttTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.WebVttTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TrackMetaData);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Method ID for getTrackMetaData, zero until the first read.
		/// </summary>
		static IntPtr id_getTrackMetaData;
		public override unsafe global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData TrackMetaData {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.webvtt']/class[@name='WebVttTrack']/method[@name='getTrackMetaData' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;", "GetGetTrackMetaDataHandler")]
			get {
				if (id_getTrackMetaData == IntPtr.Zero)
					id_getTrackMetaData = JNIEnv.GetMethodID (class_ref, "getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;");
				try {

					// The chosen call returns a local reference. GetObject wraps it as
					// TrackMetaData and takes ownership through TransferLocalRef.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (JNIEnv.CallObjectMethod  (Handle, id_getTrackMetaData), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Close returns nothing, so its delegate is an Action taking only the JNI environment and
		/// this.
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
		/// Runs when Java calls close on an object with a managed override. It looks up the wrapper
		/// and forwards to the managed Close.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.WebVttTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.WebVttTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}
		#pragma warning restore 0169

		/// <summary>
		/// Method ID for the "()V" close method, zero until first use.
		/// </summary>
		static IntPtr id_close;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.webvtt']/class[@name='WebVttTrack']/method[@name='close' and count(parameter)=0]"
		[global::Android.Runtime.Register ("close", "()V", "GetCloseHandler")]
		public override unsafe void Close ()
		{
			if (id_close == IntPtr.Zero)
				id_close = JNIEnv.GetMethodID (class_ref, "close", "()V");
			try {

				// Same dispatch rule as the properties. The nonvirtual branch keeps a managed
				// override that calls base.Close() from looping back into itself.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_close);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "close", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Caches the delegate for Java's getSampleDurations, created once by the handler method.
		/// </summary>
		static Delegate cb_getSampleDurations;
		#pragma warning disable 0169
		static Delegate GetGetSampleDurationsHandler ()
		{
			if (cb_getSampleDurations == null)
				cb_getSampleDurations = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSampleDurations);
			return cb_getSampleDurations;
		}

		/// <summary>
		/// NewArray builds a Java long[] from the managed array returned by an override, matching
		/// the "()[J" signature.
		/// </summary>
		static IntPtr n_GetSampleDurations (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.WebVttTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.WebVttTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetSampleDurations ());
		}
		#pragma warning restore 0169

		/// <summary>
		/// Method ID for getSampleDurations, zero until first use.
		/// </summary>
		static IntPtr id_getSampleDurations;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.webvtt']/class[@name='WebVttTrack']/method[@name='getSampleDurations' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getSampleDurations", "()[J", "GetGetSampleDurationsHandler")]
		public override unsafe long[] GetSampleDurations ()
		{
			if (id_getSampleDurations == IntPtr.Zero)
				id_getSampleDurations = JNIEnv.GetMethodID (class_ref, "getSampleDurations", "()[J");
			try {

				// GetArray converts the returned Java long[] using typeof(long) as the element
				// type. The cast is needed because GetArray returns a general Array.
				if (GetType () == ThresholdType)
					return (long[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getSampleDurations), JniHandleOwnership.TransferLocalRef, typeof (long));
				else
					return (long[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleDurations", "()[J")), JniHandleOwnership.TransferLocalRef, typeof (long));
			} finally {
			}
		}

		[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/tracks/webvtt/WebVttTrack$BoxBearingSample", DoNotGenerateAcw=true)]
		public partial class BoxBearingSample : global::Java.Lang.Object, global::Com.Googlecode.Mp4parser.Authoring.ISample {

			/// <summary>
			/// The nested class keeps its own class cache. The new modifier hides the inherited
			/// field, so lookups here resolve WebVttTrack$BoxBearingSample.
			/// </summary>
			internal static new IntPtr java_class_handle;
			/// <summary>
			/// The Java name uses '$' because nested classes are named that way in JNI.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/googlecode/mp4parser/authoring/tracks/webvtt/WebVttTrack$BoxBearingSample", ref java_class_handle);
				}
			}

			/// <summary>
			/// Gives nonvirtual calls on a managed subclass of BoxBearingSample this Java class as
			/// their target.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Compared with GetType() in each member to decide between virtual and nonvirtual
			/// calls.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (WebVttTrack.BoxBearingSample); }
			}

			/// <summary>
			/// Lets the runtime wrap an existing Java BoxBearingSample, with transfer stating who
			/// owns the reference.
			/// </summary>
			protected BoxBearingSample (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static IntPtr id_ctor_Ljava_util_List_;

			/// <summary>
			/// Caches the delegate for Java's getSize. Its Func returns long directly because the
			/// value is a primitive.
			/// </summary>
			static Delegate cb_getSize;
			#pragma warning disable 0169
			static Delegate GetGetSizeHandler ()
			{
				if (cb_getSize == null)
					cb_getSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetSize);
				return cb_getSize;
			}

			/// <summary>
			/// Returns the managed Size unchanged. A long needs no JNI handle conversion.
			/// </summary>
			static long n_GetSize (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.WebVttTrack.BoxBearingSample __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.WebVttTrack.BoxBearingSample> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Size;
			}
			#pragma warning restore 0169

			/// <summary>
			/// Method ID for the "()J" getSize method, zero until first use.
			/// </summary>
			static IntPtr id_getSize;
			public virtual unsafe long Size {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.webvtt']/class[@name='WebVttTrack.BoxBearingSample']/method[@name='getSize' and count(parameter)=0]"
				[global::Android.Runtime.Register ("getSize", "()J", "GetGetSizeHandler")]
				get {
					if (id_getSize == IntPtr.Zero)
						id_getSize = JNIEnv.GetMethodID (class_ref, "getSize", "()J");
					try {

						// CallLongMethod returns a primitive, so unlike the object-returning
						// members there is no local reference to take over.
						if (GetType () == ThresholdType)
							return JNIEnv.CallLongMethod  (Handle, id_getSize);
						else
							return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSize", "()J"));
					} finally {
					}
				}
			}

			/// <summary>
			/// Caches the delegate for Java's asByteBuffer, created once by the handler method.
			/// </summary>
			static Delegate cb_asByteBuffer;
			#pragma warning disable 0169
			static Delegate GetAsByteBufferHandler ()
			{
				if (cb_asByteBuffer == null)
					cb_asByteBuffer = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_AsByteBuffer);
				return cb_asByteBuffer;
			}

			/// <summary>
			/// Hands Java a local reference to the ByteBuffer returned by a managed override.
			/// </summary>
			static IntPtr n_AsByteBuffer (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.WebVttTrack.BoxBearingSample __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.WebVttTrack.BoxBearingSample> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.AsByteBuffer ());
			}
			#pragma warning restore 0169

			/// <summary>
			/// Method ID for asByteBuffer, zero until first use.
			/// </summary>
			static IntPtr id_asByteBuffer;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.webvtt']/class[@name='WebVttTrack.BoxBearingSample']/method[@name='asByteBuffer' and count(parameter)=0]"
			[global::Android.Runtime.Register ("asByteBuffer", "()Ljava/nio/ByteBuffer;", "GetAsByteBufferHandler")]
			public virtual unsafe global::Java.Nio.ByteBuffer AsByteBuffer ()
			{
				if (id_asByteBuffer == IntPtr.Zero)
					id_asByteBuffer = JNIEnv.GetMethodID (class_ref, "asByteBuffer", "()Ljava/nio/ByteBuffer;");
				try {

					// The returned buffer's local reference is taken over by the managed
					// ByteBuffer wrapper through TransferLocalRef.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (JNIEnv.CallObjectMethod  (Handle, id_asByteBuffer), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "asByteBuffer", "()Ljava/nio/ByteBuffer;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Caches the delegate for Java's writeTo. It takes an extra IntPtr for the channel
			/// argument and returns nothing.
			/// </summary>
			static Delegate cb_writeTo_Ljava_nio_channels_WritableByteChannel_;
			#pragma warning disable 0169
			static Delegate GetWriteTo_Ljava_nio_channels_WritableByteChannel_Handler ()
			{
				if (cb_writeTo_Ljava_nio_channels_WritableByteChannel_ == null)
					cb_writeTo_Ljava_nio_channels_WritableByteChannel_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_WriteTo_Ljava_nio_channels_WritableByteChannel_);
				return cb_writeTo_Ljava_nio_channels_WritableByteChannel_;
			}

			/// <summary>
			/// Two references arrive from Java, this and the channel. Both are wrapped with
			/// DoNotTransfer because Java still owns them.
			/// </summary>
			static void n_WriteTo_Ljava_nio_channels_WritableByteChannel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.WebVttTrack.BoxBearingSample __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.WebVttTrack.BoxBearingSample> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Java.Nio.Channels.IWritableByteChannel p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.Channels.IWritableByteChannel> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.WriteTo (p0);
			}
			#pragma warning restore 0169

			/// <summary>
			/// Method ID for writeTo with a WritableByteChannel parameter, zero until first use.
			/// </summary>
			static IntPtr id_writeTo_Ljava_nio_channels_WritableByteChannel_;
			[Register ("writeTo", "(Ljava/nio/channels/WritableByteChannel;)V", "GetWriteTo_Ljava_nio_channels_WritableByteChannel_Handler")]
			public virtual unsafe void WriteTo (global::Java.Nio.Channels.IWritableByteChannel p0)
			{
				if (id_writeTo_Ljava_nio_channels_WritableByteChannel_ == IntPtr.Zero)
					id_writeTo_Ljava_nio_channels_WritableByteChannel_ = JNIEnv.GetMethodID (class_ref, "writeTo", "(Ljava/nio/channels/WritableByteChannel;)V");
				// The channel is passed to Java inside a JValue holding its JNI handle. The same
				// virtual or nonvirtual rule as the other members applies.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_writeTo_Ljava_nio_channels_WritableByteChannel_, new JValue (p0));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "writeTo", "(Ljava/nio/channels/WritableByteChannel;)V"), new JValue (p0));
			}
		}
	}
}
