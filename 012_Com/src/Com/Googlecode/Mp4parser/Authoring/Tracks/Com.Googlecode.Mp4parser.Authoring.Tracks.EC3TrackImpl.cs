/*
 * Exposes the Java class EC3TrackImpl and its nested BitStreamInfo to C# by forwarding every
 * member over JNI to the underlying Java object. Each overridden track member has two halves that
 * cooperate. The public getter or method calls from C# into Java, choosing between a virtual and a
 * nonvirtual call based on ThresholdType. The static n_ callback, reached through its
 * Get...Handler delegate, lets Java call back into a C# override and converts the result to a JNI
 * handle. Class handles, method IDs, field IDs and delegates are cached lazily in static fields,
 * with zero or null meaning "not looked up yet". BitStreamInfo reads and writes six Java int
 * fields in place on its Java peer.
 */
using System;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Authoring.Tracks
{
	/// <java-name>com/googlecode/mp4parser/authoring/tracks/EC3TrackImpl</java-name>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/tracks/EC3TrackImpl", DoNotGenerateAcw=true)]
	public partial class EC3TrackImpl : global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack {
		/// <summary>
		/// Cache for the Java class reference; class_ref fills it on first use. It is declared new
		/// because the base type keeps a separate handle for its own class.
		/// </summary>
		internal new static IntPtr java_class_handle;

		/// <summary>
		/// Wraps an existing Java object rather than creating one; transfer says whether this
		/// wrapper takes over the JNI reference it is given.
		/// </summary>
		protected EC3TrackImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Lcom_googlecode_mp4parser_DataSource_;

		internal static new IntPtr class_ref {
			get {
				// FindClass resolves the class only while java_class_handle is still zero and then
				// reuses the stored handle, so repeated calls cost no class lookup.
				return JNIEnv.FindClass ("com/googlecode/mp4parser/authoring/tracks/EC3TrackImpl", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java class whose implementation the nonvirtual branches below call directly when the
		/// C# object is a subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with the runtime type in every member. A match means no C# subclass sits in
		/// between, so an ordinary virtual Java call is safe.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (EC3TrackImpl); }
		}

		/// <summary>
		/// Each cb_ delegate wraps an n_ callback for Java, and each id_ holds the matching JNI
		/// method ID. Both stay null or zero until the first use.
		/// </summary>
		static Delegate cb_getHandler;
		static IntPtr id_getHandler;
		static Delegate cb_getSampleDescriptionBox;
		static IntPtr id_getSampleDescriptionBox;
		static Delegate cb_getSamples;
		static IntPtr id_getSamples;
		static Delegate cb_getTrackMetaData;
		static IntPtr id_getTrackMetaData;
		static Delegate cb_close;
		static IntPtr id_close;
		static Delegate cb_getSampleDurations;
		static IntPtr id_getSampleDurations;
#pragma warning disable 0169
		/// <summary>
		/// Named by the third argument of the Register attribute on Handler, so the runtime can
		/// fetch it when binding a C# subclass that overrides getHandler. The delegate is built
		/// once and then reused.
		/// </summary>
		static Delegate GetGetHandlerHandler ()
		{
			if (cb_getHandler == null)
				cb_getHandler = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHandler);
			return cb_getHandler;
		}

		/// <summary>
		/// Runs when Java calls getHandler on an object whose C# type overrides Handler, and
		/// returns that override's string as a new Java string.
		/// </summary>
		static IntPtr n_GetHandler (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the JNI reference to this belongs to the Java caller,
			// so the wrapper must not release it.
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.EC3TrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.EC3TrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Handler);
		}
#pragma warning restore 0169

		public override unsafe string Handler {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='EC3TrackImpl']/method[@name='getHandler' and count(parameter)=0]"
			[Register ("getHandler", "()Ljava/lang/String;", "GetGetHandlerHandler")]
			get {
				// The method ID is looked up from class_ref once. Zero marks it as not fetched
				// yet.
				if (id_getHandler == IntPtr.Zero)
					id_getHandler = JNIEnv.GetMethodID (class_ref, "getHandler", "()Ljava/lang/String;");
				try {

					// If the runtime type is a C# subclass such as MyTrack : EC3TrackImpl, a
					// virtual call would go through Java dispatch back into MyTrack's override and
					// recurse. The else branch calls EC3TrackImpl's Java method nonvirtually
					// instead. In that branch the method ID is looked up on every call.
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

		static IntPtr n_GetSampleDescriptionBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.EC3TrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.EC3TrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands the managed box back to Java as a local reference, which the JNI caller then
			// owns.
			return JNIEnv.ToLocalJniHandle (__this.SampleDescriptionBox);
		}
#pragma warning restore 0169

		public override unsafe global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox SampleDescriptionBox {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='EC3TrackImpl']/method[@name='getSampleDescriptionBox' and count(parameter)=0]"
			[Register ("getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", "GetGetSampleDescriptionBoxHandler")]
			get {
				if (id_getSampleDescriptionBox == IntPtr.Zero)
					id_getSampleDescriptionBox = JNIEnv.GetMethodID (class_ref, "getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;");
				try {

					// TransferLocalRef lets the returned wrapper take the local reference from the
					// call, so the reference is released by the wrapper and not by this getter.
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

		static IntPtr n_GetSamples (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.EC3TrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.EC3TrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed list is turned into a Java java.util.List handle, because getSamples is
			// declared to return a List.
			return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.ToLocalJniHandle (__this.Samples);
		}
#pragma warning restore 0169

		public override unsafe global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Authoring.ISample> Samples {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='EC3TrackImpl']/method[@name='getSamples' and count(parameter)=0]"
			[Register ("getSamples", "()Ljava/util/List;", "GetGetSamplesHandler")]
			get {
				if (id_getSamples == IntPtr.Zero)
					id_getSamples = JNIEnv.GetMethodID (class_ref, "getSamples", "()Ljava/util/List;");
				try {

					// FromJniHandle presents the Java list returned by getSamples as an IList of
					// ISample wrappers.
					if (((object) this).GetType () == ThresholdType)
						return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getSamples), JniHandleOwnership.TransferLocalRef);
					else
						return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSamples", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		static Delegate GetGetTrackMetaDataHandler ()
		{
			if (cb_getTrackMetaData == null)
				cb_getTrackMetaData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTrackMetaData);
			return cb_getTrackMetaData;
		}

		static IntPtr n_GetTrackMetaData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.EC3TrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.EC3TrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's metadata as a local JNI reference for the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.TrackMetaData);
		}
#pragma warning restore 0169

		public override unsafe global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData TrackMetaData {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='EC3TrackImpl']/method[@name='getTrackMetaData' and count(parameter)=0]"
			[Register ("getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;", "GetGetTrackMetaDataHandler")]
			get {
				if (id_getTrackMetaData == IntPtr.Zero)
					id_getTrackMetaData = JNIEnv.GetMethodID (class_ref, "getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;");
				try {

					if (((object) this).GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (JNIEnv.CallObjectMethod  (Handle, id_getTrackMetaData), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Close);
			return cb_close;
		}

		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.EC3TrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.EC3TrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Delegates to the C# Close override, which Java reaches when a managed subclass
			// overrides close.
			__this.Close ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='EC3TrackImpl']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public override unsafe void Close ()
		{
			if (id_close == IntPtr.Zero)
				id_close = JNIEnv.GetMethodID (class_ref, "close", "()V");
			try {

				// Uses the same virtual-versus-nonvirtual choice as the getters. Because the
				// signature is ()V, no result is converted.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_close);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "close", "()V"));
			} finally {
			}
		}

#pragma warning disable 0169
		static Delegate GetGetSampleDurationsHandler ()
		{
			if (cb_getSampleDurations == null)
				cb_getSampleDurations = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSampleDurations);
			return cb_getSampleDurations;
		}

		static IntPtr n_GetSampleDurations (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.EC3TrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.EC3TrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewArray builds a Java long[] from the managed durations so that Java receives a
			// jlongArray.
			return JNIEnv.NewArray (__this.GetSampleDurations ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='EC3TrackImpl']/method[@name='getSampleDurations' and count(parameter)=0]"
		[Register ("getSampleDurations", "()[J", "GetGetSampleDurationsHandler")]
		public override unsafe long[] GetSampleDurations ()
		{
			if (id_getSampleDurations == IntPtr.Zero)
				id_getSampleDurations = JNIEnv.GetMethodID (class_ref, "getSampleDurations", "()[J");
			try {

				// The signature ()[J means a Java long[]. GetArray turns the returned array handle
				// into a managed long[], which is why the result can be cast directly.
				if (((object) this).GetType () == ThresholdType)
					return (long[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getSampleDurations), JniHandleOwnership.TransferLocalRef, typeof (long));
				else
					return (long[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleDurations", "()[J")), JniHandleOwnership.TransferLocalRef, typeof (long));
			} finally {
			}
		}
		/// <java-name>com/googlecode/mp4parser/authoring/tracks/EC3TrackImpl$BitStreamInfo</java-name>
		[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/tracks/EC3TrackImpl$BitStreamInfo", DoNotGenerateAcw=true)]
		public partial class BitStreamInfo : global::Com.Googlecode.Mp4parser.Boxes.EC3SpecificBox.Entry {
			/// <summary>
			/// Field IDs for the six Java int fields. Each one is resolved on first access to its
			/// property and then reused.
			/// </summary>
			static IntPtr bitrate_jfieldId;
			static IntPtr chanmap_jfieldId;
			static IntPtr frameSize_jfieldId;
			static IntPtr samplerate_jfieldId;
			static IntPtr strmtyp_jfieldId;
			static IntPtr substreamid_jfieldId;
			/// <summary>
			/// Class handle for the nested Java class EC3TrackImpl$BitStreamInfo, which is separate
			/// from the outer class's handle.
			/// </summary>
			internal new static IntPtr java_class_handle;
			static IntPtr id_ctor;

			protected BitStreamInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <java-name>
			/// &lt;init&gt;
			/// </java-name>
			/// <java-name>com/googlecode/mp4parser/authoring/tracks/EC3TrackImpl$BitStreamInfo</java-name>
			[Register (".ctor", "()V", "")]
			public unsafe BitStreamInfo ()
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A nonzero Handle means a Java peer is already bound, so no second Java object is
				// created.
				if (Handle != IntPtr.Zero)
					return;


				// For a C# subclass, the Java object is created through that subclass's own Java
				// type, so Java calls reach its overrides. FinishCreateInstance then runs the
				// no-argument constructor.
				if (GetType () != typeof (BitStreamInfo)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}


				// The constructor ID for the no-argument constructor is resolved once and cached
				// like the method IDs.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// StartCreateInstance allocates the Java object, and SetHandle binds it to this
				// wrapper before FinishCreateInstance runs the Java constructor on it.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			}

			/// <java-name>
			/// bitrate
			/// </java-name>
			[Register ("bitrate")]
			public int Bitrate {
				get {
					if (bitrate_jfieldId == IntPtr.Zero)
						bitrate_jfieldId = JNIEnv.GetFieldID (class_ref, "bitrate", "I");
					// Reads the Java field directly from the Java object on each access, so a
					// value changed on the Java side shows up here at once.
					return JNIEnv.GetIntField (Handle, bitrate_jfieldId);
				}
				set {
					if (bitrate_jfieldId == IntPtr.Zero)
						bitrate_jfieldId = JNIEnv.GetFieldID (class_ref, "bitrate", "I");

					try {
						// Writes straight into the Java object's field. No copy is kept on the C#
						// side, so the next get returns this value unless Java changes it in
						// between.
						JNIEnv.SetField (Handle, bitrate_jfieldId, value);
					} finally {
					}
				}
			}

			/// <java-name>
			/// chanmap
			/// </java-name>
			[Register ("chanmap")]
			public int Chanmap {
				get {
					if (chanmap_jfieldId == IntPtr.Zero)
						chanmap_jfieldId = JNIEnv.GetFieldID (class_ref, "chanmap", "I");
					return JNIEnv.GetIntField (Handle, chanmap_jfieldId);
				}
				set {
					if (chanmap_jfieldId == IntPtr.Zero)
						chanmap_jfieldId = JNIEnv.GetFieldID (class_ref, "chanmap", "I");

					try {
						JNIEnv.SetField (Handle, chanmap_jfieldId, value);
					} finally {
					}
				}
			}

			/// <java-name>
			/// frameSize
			/// </java-name>
			[Register ("frameSize")]
			public int FrameSize {
				get {
					if (frameSize_jfieldId == IntPtr.Zero)
						frameSize_jfieldId = JNIEnv.GetFieldID (class_ref, "frameSize", "I");
					return JNIEnv.GetIntField (Handle, frameSize_jfieldId);
				}
				set {
					if (frameSize_jfieldId == IntPtr.Zero)
						frameSize_jfieldId = JNIEnv.GetFieldID (class_ref, "frameSize", "I");

					try {
						JNIEnv.SetField (Handle, frameSize_jfieldId, value);
					} finally {
					}
				}
			}

			/// <java-name>
			/// samplerate
			/// </java-name>
			[Register ("samplerate")]
			public int Samplerate {
				get {
					if (samplerate_jfieldId == IntPtr.Zero)
						samplerate_jfieldId = JNIEnv.GetFieldID (class_ref, "samplerate", "I");
					return JNIEnv.GetIntField (Handle, samplerate_jfieldId);
				}
				set {
					if (samplerate_jfieldId == IntPtr.Zero)
						samplerate_jfieldId = JNIEnv.GetFieldID (class_ref, "samplerate", "I");

					try {
						JNIEnv.SetField (Handle, samplerate_jfieldId, value);
					} finally {
					}
				}
			}

			/// <java-name>
			/// strmtyp
			/// </java-name>
			[Register ("strmtyp")]
			public int Strmtyp {
				get {
					if (strmtyp_jfieldId == IntPtr.Zero)
						strmtyp_jfieldId = JNIEnv.GetFieldID (class_ref, "strmtyp", "I");
					return JNIEnv.GetIntField (Handle, strmtyp_jfieldId);
				}
				set {
					if (strmtyp_jfieldId == IntPtr.Zero)
						strmtyp_jfieldId = JNIEnv.GetFieldID (class_ref, "strmtyp", "I");

					try {
						JNIEnv.SetField (Handle, strmtyp_jfieldId, value);
					} finally {
					}
				}
			}

			/// <java-name>
			/// substreamid
			/// </java-name>
			[Register ("substreamid")]
			public int Substreamid {
				get {
					if (substreamid_jfieldId == IntPtr.Zero)
						substreamid_jfieldId = JNIEnv.GetFieldID (class_ref, "substreamid", "I");
					return JNIEnv.GetIntField (Handle, substreamid_jfieldId);
				}
				set {
					if (substreamid_jfieldId == IntPtr.Zero)
						substreamid_jfieldId = JNIEnv.GetFieldID (class_ref, "substreamid", "I");

					try {
						JNIEnv.SetField (Handle, substreamid_jfieldId, value);
					} finally {
					}
				}
			}
			/// <summary>
			/// Resolved with the $BitStreamInfo name, so field and constructor lookups above refer
			/// to the nested Java class and not to EC3TrackImpl.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/googlecode/mp4parser/authoring/tracks/EC3TrackImpl$BitStreamInfo", ref java_class_handle);
				}
			}

			/// <summary>
			/// Used together with ThresholdType to decide between virtual and nonvirtual calls on
			/// this type.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (BitStreamInfo); }
			}
		}
	}
}
