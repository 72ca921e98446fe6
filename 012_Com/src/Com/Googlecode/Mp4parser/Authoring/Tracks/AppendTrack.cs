/*
 * Wraps a Java track that is built from an array of other tracks, and forwards handler, sample
 * description box, samples, metadata, sample durations and close to the Java object behind Handle.
 * The public constructor turns the managed ITrack array into a Java Track[] and creates the Java
 * object, then copies the array back. The static AppendTracknames passes such an array to a Java
 * static method and returns its string. Instance members cache method IDs on first use and compare
 * GetType() with ThresholdType to pick a virtual or nonvirtual call. The n_ callbacks let Java
 * reach overrides in a managed subclass.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

using Android.Runtime;
using Com.Coremedia.Iso.Boxes;
using Java.Interop;
using Java.Lang;
using Java.Util;

// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AppendTrack']"
namespace Com.Googlecode.Mp4parser.Authoring.Tracks {
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/tracks/AppendTrack", DoNotGenerateAcw=true)]
	public partial class AppendTrack : global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack {
		/// <summary>
		/// Cache for the Java class reference, separate from the base class's cache because of the
		/// new modifier.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Looks up the AppendTrack Java class once and returns the stored reference afterwards.
		/// Constructor, instance and static method IDs are all looked up against it.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/googlecode/mp4parser/authoring/tracks/AppendTrack", ref java_class_handle);
			}
		}

		/// <summary>
		/// Target class for nonvirtual calls when the instance is a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// When GetType() differs from this, the instance is a managed subclass. A virtual call
		/// could then loop back into its overrides, so members call AppendTrack's Java code
		/// nonvirtually.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (AppendTrack); }
		}

		/// <summary>
		/// Attaches the wrapper to an existing Java object, owning or borrowing javaReference as
		/// transfer says.
		/// </summary>
		protected AppendTrack (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Constructor ID for the Track[] constructor. It is filled only on the exact-AppendTrack
		/// path and reused by later constructions.
		/// </summary>
		static IntPtr id_ctor_arrayLcom_googlecode_mp4parser_authoring_Track_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AppendTrack']/constructor[@name='AppendTrack' and count(parameter)=1 and parameter[1][@type='com.googlecode.mp4parser.authoring.Track...']]"
		[Register (".ctor", "([Lcom/googlecode/mp4parser/authoring/Track;)V", "")]
		public unsafe AppendTrack (params global::Com.Googlecode.Mp4parser.Authoring.ITrack[] tracks) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor is given IntPtr.Zero, so a nonzero Handle here means a Java
			// object is already attached to this instance. Returning keeps that object instead of
			// creating a second one.
			if (Handle != IntPtr.Zero)
				return;

			// With params, new AppendTrack(a, b) arrives as a two-element array. That array is
			// turned into a Java Track[], whose local reference is released in finally.
			IntPtr native_tracks = JNIEnv.NewArray (tracks);
			try {
				// A single stack JValue carries the array reference, matching the one-argument
				// Track[] constructor signature.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_tracks);
				// A managed subclass needs an object of its own registered Java type, so that Java
				// calls on it reach the overrides. The instance is therefore created from
				// GetType() rather than class_ref.
				if (GetType () != typeof (AppendTrack)) {
					// StartCreateInstance allocates the Java object and SetHandle takes over its
					// local reference. FinishCreateInstance then runs the constructor with the
					// same arguments.
					SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "([Lcom/googlecode/mp4parser/authoring/Track;)V", __args),
						JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "([Lcom/googlecode/mp4parser/authoring/Track;)V", __args);
					// Leaves before the AppendTrack path. The finally block still copies back and
					// releases the array.
					return;
				}

				// Java constructors are looked up under the name <init>, and the ID is kept for
				// later instances.
				if (id_ctor_arrayLcom_googlecode_mp4parser_authoring_Track_ == IntPtr.Zero)
					id_ctor_arrayLcom_googlecode_mp4parser_authoring_Track_ = JNIEnv.GetMethodID (class_ref, "<init>", "([Lcom/googlecode/mp4parser/authoring/Track;)V");
				// Handle must be set before FinishCreateInstance, because that call runs the
				// constructor on the object Handle refers to.
				SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_arrayLcom_googlecode_mp4parser_authoring_Track_, __args),
					JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_arrayLcom_googlecode_mp4parser_authoring_Track_, __args);
			} finally {
				// Runs whether construction succeeded or threw. CopyArray writes the Java array's
				// elements back into tracks, so the caller sees any element the Java constructor
				// replaced. DeleteLocalRef then frees the temporary array. A null tracks skips
				// both.
				if (tracks != null) {
					JNIEnv.CopyArray (native_tracks, tracks);
					JNIEnv.DeleteLocalRef (native_tracks);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AppendTrack']/method[@name='getHandler' and count(parameter)=0]"
		[Register ("getHandler", "()Ljava/lang/String;", "GetGetHandlerHandler")]
		public override unsafe string Handler {
			get {
				const string __id = "getHandler.()Ljava/lang/String;";
				try {
					// The getHandler ID is looked up once on class_ref and reused by later calls
					// on any instance.
					if (id_getHandler == IntPtr.Zero)
						id_getHandler = JNIEnv.GetMethodID (class_ref, "getHandler", "()Ljava/lang/String;");

					// An exact AppendTrack uses the stored ID. A subclass looks the ID up on
					// ThresholdClass each call and runs AppendTrack's Java getHandler directly.
					// GetString releases the returned local reference.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getHandler), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHandler", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Keeps the callback delegate alive and shared once GetGetHandlerHandler has built it.
		/// </summary>
		static Delegate cb_getHandler;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute on Handler. The delegate it returns routes
		/// Java getHandler calls on a managed subclass to n_GetHandler.
		/// </summary>
		static Delegate GetGetHandlerHandler ()
		{
			if (cb_getHandler == null)
				cb_getHandler = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHandler);
			return cb_getHandler;
		}

		static IntPtr n_GetHandler (IntPtr jnienv, IntPtr native__this)
		{
			// The Java caller keeps ownership of native__this, hence DoNotTransfer. The managed
			// peer found here dispatches Handler to any override.
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.AppendTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.AppendTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Handler);
		}
#pragma warning restore 0169

		static IntPtr id_getHandler;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AppendTrack']/method[@name='getSampleDescriptionBox' and count(parameter)=0]"
		[Register ("getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", "GetGetSampleDescriptionBoxHandler")]
		public override unsafe global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox SampleDescriptionBox {
			get {
				const string __id = "getSampleDescriptionBox.()Lcom/coremedia/iso/boxes/SampleDescriptionBox;";
				try {
					if (id_getSampleDescriptionBox == IntPtr.Zero)
						id_getSampleDescriptionBox = JNIEnv.GetMethodID (class_ref, "getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;");

					// The box comes back as the managed peer of the Java SampleDescriptionBox, and
					// the local reference passes to it.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox> (JNIEnv.CallObjectMethod  (Handle, id_getSampleDescriptionBox), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;")), JniHandleOwnership.TransferLocalRef);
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
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.AppendTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.AppendTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java needs a JNI reference, so the override's box is handed back as a local
			// reference to its Java object.
			return JNIEnv.ToLocalJniHandle (__this.SampleDescriptionBox);
		}
#pragma warning restore 0169

		static IntPtr id_getSampleDescriptionBox;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AppendTrack']/method[@name='getSamples' and count(parameter)=0]"
		[Register ("getSamples", "()Ljava/util/List;", "GetGetSamplesHandler")]
		public override unsafe global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Authoring.ISample> Samples {
			get {
				const string __id = "getSamples.()Ljava/util/List;";
				try {
					if (id_getSamples == IntPtr.Zero)
						id_getSamples = JNIEnv.GetMethodID (class_ref, "getSamples", "()Ljava/util/List;");

					// The Java List becomes an IList of ISample, and the wrapper takes over the
					// local reference.
					if (GetType () == ThresholdType)
						return JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getSamples), JniHandleOwnership.TransferLocalRef);
					else
						return JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSamples", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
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
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.AppendTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.AppendTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Whatever IList the override returns is turned into a Java List reference for the
			// caller.
			return JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.ToLocalJniHandle (__this.Samples);
		}
#pragma warning restore 0169

		static IntPtr id_getSamples;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AppendTrack']/method[@name='getTrackMetaData' and count(parameter)=0]"
		[Register ("getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;", "GetGetTrackMetaDataHandler")]
		public override unsafe global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData TrackMetaData {
			get {
				const string __id = "getTrackMetaData.()Lcom/googlecode/mp4parser/authoring/TrackMetaData;";
				try {
					if (id_getTrackMetaData == IntPtr.Zero)
						id_getTrackMetaData = JNIEnv.GetMethodID (class_ref, "getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;");

					// Metadata is returned as the managed peer of the Java TrackMetaData.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (JNIEnv.CallObjectMethod  (Handle, id_getTrackMetaData), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;")), JniHandleOwnership.TransferLocalRef);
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
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.AppendTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.AppendTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TrackMetaData);
		}
#pragma warning restore 0169

		static IntPtr id_getTrackMetaData;
		/// <summary>
		/// ID of the static appendTracknames, looked up once with GetStaticMethodID because there
		/// is no instance to dispatch on.
		/// </summary>
		static IntPtr id_appendTracknames_arrayLcom_googlecode_mp4parser_authoring_Track_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AppendTrack']/method[@name='appendTracknames' and count(parameter)=1 and parameter[1][@type='com.googlecode.mp4parser.authoring.Track[]']]"
		[Register ("appendTracknames", "([Lcom/googlecode/mp4parser/authoring/Track;)Ljava/lang/String;", "")]
		public static new unsafe string AppendTracknames (global::Com.Googlecode.Mp4parser.Authoring.ITrack[] tracks)
		{
			// No Handle or subclass check is involved, so this can be called without any
			// AppendTrack instance.
			const string __id = "appendTracknames.([Lcom/googlecode/mp4parser/authoring/Track;)Ljava/lang/String;";
			try {
				if (id_appendTracknames_arrayLcom_googlecode_mp4parser_authoring_Track_ == IntPtr.Zero)
					id_appendTracknames_arrayLcom_googlecode_mp4parser_authoring_Track_ = JNIEnv.GetStaticMethodID (class_ref, "appendTracknames", "([Lcom/googlecode/mp4parser/authoring/Track;)Ljava/lang/String;");
				IntPtr native_tracks = JNIEnv.NewArray (tracks);
				// The method is invoked on class_ref itself, with the Java array as its only
				// argument. GetString converts the returned Java string and frees its local
				// reference.
				string __result = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_appendTracknames_arrayLcom_googlecode_mp4parser_authoring_Track_, new JValue (native_tracks)), JniHandleOwnership.TransferLocalRef);
				// The result is read before the array is copied back into tracks and freed, so the
				// managed array reflects changes the Java method made to its elements. A null
				// tracks skips both steps.
				if (tracks != null) {
					JNIEnv.CopyArray (native_tracks, tracks);
					JNIEnv.DeleteLocalRef (native_tracks);
				}
				return __result;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AppendTrack']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public override unsafe void Close ()
		{
			const string __id = "close.()V";
			try {
				if (id_close == IntPtr.Zero)
					id_close = JNIEnv.GetMethodID (class_ref, "close", "()V");

				// Void call, split by the same subclass check so that a subclass runs
				// AppendTrack's own Java close.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_close);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "close", "()V"));
			} finally {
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
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.AppendTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.AppendTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the managed override of Close on the peer; nothing goes back to Java.
			__this.Close ();
		}
#pragma warning restore 0169

		static IntPtr id_close;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AppendTrack']/method[@name='getSampleDurations' and count(parameter)=0]"
		[Register ("getSampleDurations", "()[J", "GetGetSampleDurationsHandler")]
		public override unsafe long[] GetSampleDurations ()
		{
			const string __id = "getSampleDurations.()[J";
			try {
				if (id_getSampleDurations == IntPtr.Zero)
					id_getSampleDurations = JNIEnv.GetMethodID (class_ref, "getSampleDurations", "()[J");

				// GetArray turns the returned Java long[] into a managed array of long, and the
				// cast gives it its static type.
				if (GetType () == ThresholdType)
					return (long[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getSampleDurations), JniHandleOwnership.TransferLocalRef, typeof (long));
				else
					return (long[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleDurations", "()[J")), JniHandleOwnership.TransferLocalRef, typeof (long));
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

		static IntPtr n_GetSampleDurations (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.AppendTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.AppendTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewArray gives Java a real long[] built from the override's durations.
			return JNIEnv.NewArray (__this.GetSampleDurations ());
		}
#pragma warning restore 0169

		static IntPtr id_getSampleDurations;
	}
}
