/*
 * Exposes the Java class ReplaceSampleTrack and its nested list class ReplaceASingleEntryList to
 * managed code through JNI, so that C# can read a track's handler, samples, sample description,
 * metadata and sample durations, and can close it. Each member pairs a public wrapper with a
 * static callback. The wrapper looks up a Java method ID once, caches it in a static field and
 * calls into Java. The callback lets Java invoke the managed member on an object whose real type
 * is a managed subclass. Both directions resolve the Java class through class_ref, and they pick
 * virtual or nonvirtual dispatch by comparing GetType() with ThresholdType.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Authoring.Tracks {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='ReplaceSampleTrack']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/tracks/ReplaceSampleTrack", DoNotGenerateAcw=true)]
	public class ReplaceSampleTrack : global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack {
		/// <summary>
		/// Java class reference filled in by class_ref on first lookup; the new modifier gives this
		/// class its own slot, separate from the one AbstractTrack uses.
		/// </summary>
		internal static new IntPtr java_class_handle;

		static readonly IntPtr id_ctor_Lcom_googlecode_mp4parser_authoring_Track_JLjava_nio_ByteBuffer_;
		/// <summary>
		/// Passing java_class_handle by ref lets FindClass store the resolved class, so later reads
		/// reuse it instead of searching again.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/googlecode/mp4parser/authoring/tracks/ReplaceSampleTrack", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark the level in the hierarchy where this wrapper's
		/// Java implementation sits; every member below compares GetType() against ThresholdType to
		/// decide how to call Java.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ReplaceSampleTrack); }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer states whether this
		/// wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected ReplaceSampleTrack (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Each Java member has a pair of static fields: the delegate handed to the runtime, and
		/// the cached method ID. Both start as null or zero and are set on first use with no
		/// locking, so concurrent first calls may each compute the same value.
		/// </summary>
		static Delegate cb_getHandler;
		static IntPtr id_getHandler;

		/// <summary>
		/// Named in the Register attribute on Handler, so the runtime calls this to bind the Java
		/// method getHandler to n_GetHandler when a managed subclass is registered with Java.
		/// </summary>
		static Delegate GetGetHandlerHandler ()
		{
			if (cb_getHandler == null)
				cb_getHandler = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHandler);
			return cb_getHandler;
		}

		static IntPtr n_GetHandler (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the reference belongs to the Java caller; this lookup
			// must not release it.
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.ReplaceSampleTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.ReplaceSampleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed string is copied into a new Java string, which is handed back to Java as
			// the return value.
			return JNIEnv.NewString (__this.Handler);
		}

		public override string Handler {
			[global::Android.Runtime.Register ("getHandler", "()Ljava/lang/String;", "GetGetHandlerHandler")]
			get {
				if (id_getHandler == IntPtr.Zero)
					id_getHandler = JNIEnv.GetMethodID (class_ref, "getHandler", "()Ljava/lang/String;");

				try {
					// Example: for a managed subclass that overrides Handler and calls
					// base.Handler, GetType() is the subclass, so the else branch makes a
					// nonvirtual call that runs the Java ReplaceSampleTrack.getHandler. A virtual
					// call would dispatch back to the override and recurse without end.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getHandler), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHandler", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		[Register ("com/googlecode/mp4parser/authoring/tracks/ReplaceSampleTrack$ReplaceASingleEntryList", DoNotGenerateAcw=true)]
		public partial class ReplaceASingleEntryList : global::Java.Util.AbstractList {
			/// <summary>
			/// Same per-class cache as the outer field, here holding the class reference for the
			/// nested Java list type.
			/// </summary>
			internal static new IntPtr java_class_handle;

			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/googlecode/mp4parser/authoring/tracks/ReplaceSampleTrack$ReplaceASingleEntryList", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (ReplaceASingleEntryList); }
			}

			protected ReplaceASingleEntryList (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			static Delegate cb_get_I;
			static IntPtr id_get_I;

			static Delegate GetGet_IHandler ()
			{
				if (cb_get_I == null)
					cb_get_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_Get_I);
				return cb_get_I;
			}

			/// <summary>
			/// Java reaches this when it calls get(int) on a list whose managed type overrides Get;
			/// p0 is the index exactly as Java passed it.
			/// </summary>
			static IntPtr n_Get_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Googlecode.Mp4parser.Authoring.Tracks.ReplaceSampleTrack.ReplaceASingleEntryList __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.ReplaceSampleTrack.ReplaceASingleEntryList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The returned object becomes a local JNI handle for the Java caller.
				return JNIEnv.ToLocalJniHandle (__this.Get (p0));
			}

			/// <summary>
			/// The index travels to Java wrapped in a JValue, and the Java result comes back as a
			/// local reference that GetObject takes ownership of through TransferLocalRef. What
			/// happens for an out-of-range index is decided by the Java side.
			/// </summary>
			[Register ("get", "(I)Ljava/lang/Object;", "GetGet_IHandler")]
			public override unsafe global::Java.Lang.Object Get (int p0)
			{
				if (id_get_I == IntPtr.Zero)
					id_get_I = JNIEnv.GetMethodID (class_ref, "get", "(I)Ljava/lang/Object;");
				// When the instance is exactly ReplaceASingleEntryList, a virtual call reaches
				// whatever get the Java object implements. When it is a managed subclass, the
				// nonvirtual call reaches this class's own get instead.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_get_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "get", "(I)Ljava/lang/Object;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			}

			static Delegate cb_size;
			static IntPtr id_size;

			static Delegate GetSizeHandler ()
			{
				if (cb_size == null)
					cb_size = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_Size);
				return cb_size;
			}

			/// <summary>
			/// Returns the managed Size() result straight to Java as a JNI int, so no reference
			/// conversion is needed.
			/// </summary>
			static int n_Size (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Googlecode.Mp4parser.Authoring.Tracks.ReplaceSampleTrack.ReplaceASingleEntryList __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.ReplaceSampleTrack.ReplaceASingleEntryList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Size ();
			}

			[global::Android.Runtime.Register ("size", "()I", "GetSizeHandler")]
			public override unsafe int Size ()
			{
				if (id_size == IntPtr.Zero)
					id_size = JNIEnv.GetMethodID (class_ref, "size", "()I");
				try {

					// Because size returns a primitive, the int comes back directly and no local
					// reference has to be released.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_size);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "size", "()I"));
				} finally {
				}
			}
		}

		static Delegate cb_getSampleDescriptionBox;
		static IntPtr id_getSampleDescriptionBox;

		static Delegate GetGetSampleDescriptionBoxHandler ()
		{
			if (cb_getSampleDescriptionBox == null)
				cb_getSampleDescriptionBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSampleDescriptionBox);
			return cb_getSampleDescriptionBox;
		}

		static IntPtr n_GetSampleDescriptionBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.ReplaceSampleTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.ReplaceSampleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle hands Java a local reference to the box's Java peer, which is valid
			// for the duration of the callback's return.
			return JNIEnv.ToLocalJniHandle (__this.SampleDescriptionBox);
		}

		public override unsafe global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox SampleDescriptionBox {
			[global::Android.Runtime.Register ("getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", "GetGetSampleDescriptionBoxHandler")]
			get {
				if (id_getSampleDescriptionBox == IntPtr.Zero)
					id_getSampleDescriptionBox = JNIEnv.GetMethodID (class_ref, "getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;");

				try {
					// The returned box reference is wrapped with TransferLocalRef, so the managed
					// wrapper takes over the local reference and no separate release is needed
					// here.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox> (JNIEnv.CallObjectMethod  (Handle, id_getSampleDescriptionBox), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getSamples;
		static IntPtr id_getSamples;

		static Delegate GetGetSamplesHandler ()
		{
			if (cb_getSamples == null)
				cb_getSamples = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSamples);
			return cb_getSamples;
		}

		static IntPtr n_GetSamples (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.ReplaceSampleTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.ReplaceSampleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed list is turned into a Java list handle, so Java callers of getSamples
			// receive a java.util.List even when Samples is overridden in C#.
			return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.ToLocalJniHandle (__this.Samples);
		}

		public override unsafe global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Authoring.ISample> Samples {
			[global::Android.Runtime.Register ("getSamples", "()Ljava/util/List;", "GetGetSamplesHandler")]
			get {
				if (id_getSamples == IntPtr.Zero)
					id_getSamples = JNIEnv.GetMethodID (class_ref, "getSamples", "()Ljava/util/List;");

				try {
					// The java.util.List returned by getSamples is wrapped as an IList of ISample,
					// and TransferLocalRef hands the local reference over to that wrapper.
					if (GetType () == ThresholdType)
						return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getSamples), JniHandleOwnership.TransferLocalRef);
					else
						return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSamples", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getTrackMetaData;
		static IntPtr id_getTrackMetaData;

		static Delegate GetGetTrackMetaDataHandler ()
		{
			if (cb_getTrackMetaData == null)
				cb_getTrackMetaData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTrackMetaData);
			return cb_getTrackMetaData;
		}

		static IntPtr n_GetTrackMetaData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.ReplaceSampleTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.ReplaceSampleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TrackMetaData);
		}

		public override unsafe global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData TrackMetaData {
			[global::Android.Runtime.Register ("getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;", "GetGetTrackMetaDataHandler")]
			get {
				if (id_getTrackMetaData == IntPtr.Zero)
					id_getTrackMetaData = JNIEnv.GetMethodID (class_ref, "getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;");

				try {
					// Same dispatch rule as the other getters, with the Java TrackMetaData result
					// wrapped as its managed peer.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (JNIEnv.CallObjectMethod  (Handle, id_getTrackMetaData), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_close;
		static IntPtr id_close;

		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Close);
			return cb_close;
		}

		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			// The Java caller's reference is looked up without taking ownership before the managed
			// Close runs.
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.ReplaceSampleTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.ReplaceSampleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='ReplaceSampleTrack']/method[@name='close' and count(parameter)=0]"
		[global::Android.Runtime.Register ("close", "()V", "GetCloseHandler")]
		public override unsafe void Close ()
		{
			if (id_close == IntPtr.Zero)
				id_close = JNIEnv.GetMethodID (class_ref, "close", "()V");

			try {

				// close returns nothing, so only the void call variants are needed. Which
				// implementation runs follows the same GetType() comparison as the getters.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_close);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "close", "()V"));
			} finally {
			}
		}

		static Delegate cb_getSampleDurations;
		static IntPtr id_getSampleDurations;

		static Delegate GetGetSampleDurationsHandler ()
		{
			if (cb_getSampleDurations == null)
				cb_getSampleDurations = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSampleDurations);
			return cb_getSampleDurations;
		}

		static IntPtr n_GetSampleDurations (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.ReplaceSampleTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.ReplaceSampleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed long array is copied into a newly created Java array, which becomes the
			// callback's return value.
			return JNIEnv.NewArray (__this.GetSampleDurations ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='ReplaceSampleTrack']/method[@name='getSampleDurations' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getSampleDurations", "()[J", "GetGetSampleDurationsHandler")]
		public override unsafe long[] GetSampleDurations ()
		{
			if (id_getSampleDurations == IntPtr.Zero)
				id_getSampleDurations = JNIEnv.GetMethodID (class_ref, "getSampleDurations", "()[J");

			try {

				// In the descriptor "()[J", [J means a Java long array. GetArray copies it element
				// by element into a managed long[], with typeof(long) choosing the element type,
				// and TransferLocalRef frees the Java reference once it has been read.
				if (GetType () == ThresholdType)
					return (long[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getSampleDurations), JniHandleOwnership.TransferLocalRef, typeof (long));
				else
					return (long[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleDurations", "()[J")), JniHandleOwnership.TransferLocalRef, typeof (long));
			} finally {
			}
		}
	}
}
