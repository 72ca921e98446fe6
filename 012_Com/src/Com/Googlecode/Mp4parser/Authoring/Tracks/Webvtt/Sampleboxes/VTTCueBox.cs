/*
 * Wraps a Java class through JNI so managed code can create it, get and set its object-valued
 * properties, read its size and hand it a writable byte channel. Each accessor looks up its Java
 * method ID on first use and keeps it in a static field, then calls the Java object behind Handle.
 * Calls also run the other way: when Java invokes one of these methods on an object whose managed
 * type overrides it, the static n_ callbacks receive the call. The Get...Handler methods named in
 * each Register attribute create and cache the delegates for those callbacks. ThresholdType and
 * ThresholdClass decide, per call, whether the Java method is invoked virtually or nonvirtually.
 */
using System;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes
{
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/VTTCueBox", DoNotGenerateAcw=true)]
	public partial class VTTCueBox : global::Com.Mp4parser.Streaming.WriteOnlyBox
	{
		/// <summary>
		/// Cache slot for the JNI class reference. FindClass fills it through the ref argument, so
		/// it stays IntPtr.Zero until class_ref is first read.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every method ID lookup below and the ThresholdClass override read this, so the Java
		/// class is resolved once and then served from java_class_handle.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/VTTCueBox", ref java_class_handle);
			}
		}

		/// <summary>
		/// Used by the nonvirtual branches below as the class whose own Java implementation runs
		/// when the instance is a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each accessor compares this with GetType(). If they are equal, the object is exactly
		/// VTTCueBox and a plain virtual JNI call is enough. If they differ, the object is a
		/// managed subclass, and the call switches to the nonvirtual path on ThresholdClass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (VTTCueBox); }
		}

/// <summary>
/// Wraps a Java object that already exists, either taking over or sharing its reference as transfer
/// says. The GetObject calls in the getters and n_ callbacks build wrappers for references that
/// arrive from Java.
/// </summary>
protected VTTCueBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the Java no-argument constructor. It is looked up on the first direct
		/// construction and shared by all later ones.
		/// </summary>
		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public unsafe VTTCueBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java peer is already attached to this wrapper, so returning
			// here avoids creating a second Java instance.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the object must be created from the Java class
				// registered for GetType(), not from class_ref. Creation therefore goes by the
				// runtime type and the "()V" signature instead of the cached constructor ID.
				if (GetType () != typeof (VTTCueBox)) {
					// TransferLocalRef hands the local reference returned by StartCreateInstance
					// to this wrapper, which owns it from then on.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// FinishCreateInstance runs the Java no-argument constructor on the object
					// that was just allocated.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					// Returning here keeps the direct path below from creating another Java object
					// for the same wrapper.
					return;
				}

				// The constructor ID is resolved only the first time an exact VTTCueBox is built.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Direct construction follows the same two steps as the subclass path: allocate
				// through class_ref and adopt the reference, then run the constructor. Handle is
				// nonzero only once SetHandle has run.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to getCueIDBox. It stays null until the handler named in
		/// the getter's Register attribute is first requested.
		/// </summary>
		static Delegate cb_getCueIDBox;
#pragma warning disable 0169
		static Delegate GetGetCueIDBoxHandler ()
		{
			// The delegate is created once and then reused, so every request returns the same
			// instance. Holding it in a static field also keeps it reachable for as long as the
			// type is loaded. JNINativeWrapper.CreateDelegate wraps n_GetCueIDBox with the
			// runtime's exception handling for the native transition.
			if (cb_getCueIDBox == null)
				cb_getCueIDBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCueIDBox);
			return cb_getCueIDBox;
		}

		/// <summary>
		/// Receives Java calls to getCueIDBox. It finds the managed wrapper for native__this
		/// without taking over that reference, then reads CueIDBox virtually so that a managed
		/// override runs. The result goes back to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetCueIDBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.VTTCueBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.VTTCueBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CueIDBox);
		}
#pragma warning restore 0169

		/// <summary>
		/// Getter and setter method IDs, each cached on the first use of its accessor. The
		/// nonvirtual branches do not use them and instead look the method up on ThresholdClass
		/// every time.
		/// </summary>
		static IntPtr id_getCueIDBox;
		static IntPtr id_setCueIDBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueIDBox_;

		static Delegate cb_setCueIDBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueIDBox_;
#pragma warning disable 0169
		static Delegate GetSetCueIDBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueIDBox_Handler ()
		{
			if (cb_setCueIDBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueIDBox_ == null)
				cb_setCueIDBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueIDBox_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCueIDBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueIDBox_);
			return cb_setCueIDBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueIDBox_;
		}

		/// <summary>
		/// Receives Java calls to setCueIDBox on a managed subclass. native_p0 is the argument
		/// object.
		/// </summary>
		static void n_SetCueIDBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueIDBox_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.VTTCueBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.VTTCueBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both the instance and the argument are looked up with DoNotTransfer, because those
			// references belong to the calling Java frame.
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.CueIDBox p0 = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.CueIDBox> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The assignment goes through the virtual property, so a managed override of the
			// setter receives the value.
			__this.CueIDBox = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Nothing is stored on the managed side: each read and each write crosses into Java.
		/// </summary>
		public virtual unsafe global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.CueIDBox CueIDBox {
			[Register ("getCueIDBox", "()Lcom/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CueIDBox;", "GetGetCueIDBoxHandler")]
			get {
				if (id_getCueIDBox == IntPtr.Zero)
					id_getCueIDBox = JNIEnv.GetMethodID (class_ref, "getCueIDBox", "()Lcom/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CueIDBox;");
				try {

					// The virtual branch uses the cached ID. The nonvirtual branch runs
					// ThresholdClass's own getCueIDBox. That way, a managed override that reads
					// base.CueIDBox is not routed back into itself through Java and the n_
					// callback. TransferLocalRef lets GetObject take over the local reference the
					// Java call returned.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.CueIDBox> (JNIEnv.CallObjectMethod  (Handle, id_getCueIDBox), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.CueIDBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCueIDBox", "()Lcom/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CueIDBox;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setCueIDBox", "(Lcom/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CueIDBox;)V", "GetSetCueIDBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueIDBox_Handler")]
			set {
				if (id_setCueIDBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueIDBox_ == IntPtr.Zero)
					id_setCueIDBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueIDBox_ = JNIEnv.GetMethodID (class_ref, "setCueIDBox", "(Lcom/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CueIDBox;)V");
				// A local JNI reference to value is created before the call. The finally block
				// releases it even if the Java call throws; without that release, each assignment
				// would leave one local reference behind.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setCueIDBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueIDBox_, new JValue (native_value));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCueIDBox", "(Lcom/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CueIDBox;)V"), new JValue (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Connector delegate for getCuePayloadBox, created lazily in the same way as the CueIDBox
		/// handler.
		/// </summary>
		static Delegate cb_getCuePayloadBox;
#pragma warning disable 0169
		static Delegate GetGetCuePayloadBoxHandler ()
		{
			if (cb_getCuePayloadBox == null)
				cb_getCuePayloadBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCuePayloadBox);
			return cb_getCuePayloadBox;
		}

		/// <summary>
		/// Java-to-managed entry for getCuePayloadBox. It reads the virtual CuePayloadBox property
		/// and returns it as a local reference.
		/// </summary>
		static IntPtr n_GetCuePayloadBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.VTTCueBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.VTTCueBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CuePayloadBox);
		}
#pragma warning restore 0169

		static IntPtr id_getCuePayloadBox;
		static IntPtr id_setCuePayloadBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CuePayloadBox_;

		static Delegate cb_setCuePayloadBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CuePayloadBox_;
#pragma warning disable 0169
		static Delegate GetSetCuePayloadBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CuePayloadBox_Handler ()
		{
			if (cb_setCuePayloadBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CuePayloadBox_ == null)
				cb_setCuePayloadBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CuePayloadBox_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCuePayloadBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CuePayloadBox_);
			return cb_setCuePayloadBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CuePayloadBox_;
		}

		static void n_SetCuePayloadBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CuePayloadBox_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.VTTCueBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.VTTCueBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.CuePayloadBox p0 = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.CuePayloadBox> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Routes Java's setCuePayloadBox into the virtual setter, so a subclass override sees
			// the new payload object.
			__this.CuePayloadBox = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Maps to the Java getCuePayloadBox/setCuePayloadBox pair. The getter takes ownership of
		/// the returned local reference; the setter frees the reference it creates for the
		/// argument.
		/// </summary>
		public virtual unsafe global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.CuePayloadBox CuePayloadBox {
			[Register ("getCuePayloadBox", "()Lcom/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CuePayloadBox;", "GetGetCuePayloadBoxHandler")]
			get {
				if (id_getCuePayloadBox == IntPtr.Zero)
					id_getCuePayloadBox = JNIEnv.GetMethodID (class_ref, "getCuePayloadBox", "()Lcom/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CuePayloadBox;");
				try {

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.CuePayloadBox> (JNIEnv.CallObjectMethod  (Handle, id_getCuePayloadBox), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.CuePayloadBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCuePayloadBox", "()Lcom/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CuePayloadBox;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setCuePayloadBox", "(Lcom/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CuePayloadBox;)V", "GetSetCuePayloadBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CuePayloadBox_Handler")]
			set {
				if (id_setCuePayloadBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CuePayloadBox_ == IntPtr.Zero)
					id_setCuePayloadBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CuePayloadBox_ = JNIEnv.GetMethodID (class_ref, "setCuePayloadBox", "(Lcom/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CuePayloadBox;)V");
				// The local reference made here lives only for the duration of the Java call and
				// is deleted in the finally block below.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setCuePayloadBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CuePayloadBox_, new JValue (native_value));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCuePayloadBox", "(Lcom/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CuePayloadBox;)V"), new JValue (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to getCueSettingsBox. It is built on the first request
		/// for its handler.
		/// </summary>
		static Delegate cb_getCueSettingsBox;
#pragma warning disable 0169
		static Delegate GetGetCueSettingsBoxHandler ()
		{
			if (cb_getCueSettingsBox == null)
				cb_getCueSettingsBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCueSettingsBox);
			return cb_getCueSettingsBox;
		}

		/// <summary>
		/// Unwraps the Java receiver without owning it and hands back CueSettingsBox as a new local
		/// reference.
		/// </summary>
		static IntPtr n_GetCueSettingsBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.VTTCueBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.VTTCueBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CueSettingsBox);
		}
#pragma warning restore 0169

		static IntPtr id_getCueSettingsBox;
		static IntPtr id_setCueSettingsBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueSettingsBox_;

		static Delegate cb_setCueSettingsBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueSettingsBox_;
#pragma warning disable 0169
		static Delegate GetSetCueSettingsBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueSettingsBox_Handler ()
		{
			if (cb_setCueSettingsBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueSettingsBox_ == null)
				cb_setCueSettingsBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueSettingsBox_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCueSettingsBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueSettingsBox_);
			return cb_setCueSettingsBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueSettingsBox_;
		}

		static void n_SetCueSettingsBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueSettingsBox_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.VTTCueBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.VTTCueBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.CueSettingsBox p0 = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.CueSettingsBox> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Forwards the unwrapped CueSettingsBox argument to the virtual setter.
			__this.CueSettingsBox = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Backed by the Java getCueSettingsBox and setCueSettingsBox methods. Both method IDs are
		/// resolved against class_ref on first use.
		/// </summary>
		public virtual unsafe global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.CueSettingsBox CueSettingsBox {
			[Register ("getCueSettingsBox", "()Lcom/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CueSettingsBox;", "GetGetCueSettingsBoxHandler")]
			get {
				if (id_getCueSettingsBox == IntPtr.Zero)
					id_getCueSettingsBox = JNIEnv.GetMethodID (class_ref, "getCueSettingsBox", "()Lcom/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CueSettingsBox;");
				try {

					// An exact VTTCueBox takes the cached virtual call. Any subclass resolves the
					// ID on ThresholdClass on each read.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.CueSettingsBox> (JNIEnv.CallObjectMethod  (Handle, id_getCueSettingsBox), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.CueSettingsBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCueSettingsBox", "()Lcom/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CueSettingsBox;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setCueSettingsBox", "(Lcom/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CueSettingsBox;)V", "GetSetCueSettingsBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueSettingsBox_Handler")]
			set {
				if (id_setCueSettingsBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueSettingsBox_ == IntPtr.Zero)
					id_setCueSettingsBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueSettingsBox_ = JNIEnv.GetMethodID (class_ref, "setCueSettingsBox", "(Lcom/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CueSettingsBox;)V");
				// The argument's local reference is released in the finally block whichever
				// dispatch branch runs.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setCueSettingsBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueSettingsBox_, new JValue (native_value));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCueSettingsBox", "(Lcom/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CueSettingsBox;)V"), new JValue (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Lazily built connector delegate for getCueSourceIDBox.
		/// </summary>
		static Delegate cb_getCueSourceIDBox;
#pragma warning disable 0169
		static Delegate GetGetCueSourceIDBoxHandler ()
		{
			if (cb_getCueSourceIDBox == null)
				cb_getCueSourceIDBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCueSourceIDBox);
			return cb_getCueSourceIDBox;
		}

		/// <summary>
		/// Java-to-managed entry for getCueSourceIDBox. It reads the managed property and converts
		/// the result to a local reference for the caller.
		/// </summary>
		static IntPtr n_GetCueSourceIDBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.VTTCueBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.VTTCueBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CueSourceIDBox);
		}
#pragma warning restore 0169

		static IntPtr id_getCueSourceIDBox;
		static IntPtr id_setCueSourceIDBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueSourceIDBox_;

		static Delegate cb_setCueSourceIDBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueSourceIDBox_;
#pragma warning disable 0169
		static Delegate GetSetCueSourceIDBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueSourceIDBox_Handler ()
		{
			if (cb_setCueSourceIDBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueSourceIDBox_ == null)
				cb_setCueSourceIDBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueSourceIDBox_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCueSourceIDBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueSourceIDBox_);
			return cb_setCueSourceIDBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueSourceIDBox_;
		}

		static void n_SetCueSourceIDBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueSourceIDBox_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.VTTCueBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.VTTCueBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.CueSourceIDBox p0 = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.CueSourceIDBox> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Passes Java's argument to the virtual CueSourceIDBox setter.
			__this.CueSourceIDBox = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Wraps the Java getCueSourceIDBox/setCueSourceIDBox pair, with the same reference
		/// ownership as the other object-valued properties.
		/// </summary>
		public virtual unsafe global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.CueSourceIDBox CueSourceIDBox {
			[Register ("getCueSourceIDBox", "()Lcom/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CueSourceIDBox;", "GetGetCueSourceIDBoxHandler")]
			get {
				if (id_getCueSourceIDBox == IntPtr.Zero)
					id_getCueSourceIDBox = JNIEnv.GetMethodID (class_ref, "getCueSourceIDBox", "()Lcom/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CueSourceIDBox;");
				try {

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.CueSourceIDBox> (JNIEnv.CallObjectMethod  (Handle, id_getCueSourceIDBox), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.CueSourceIDBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCueSourceIDBox", "()Lcom/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CueSourceIDBox;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setCueSourceIDBox", "(Lcom/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CueSourceIDBox;)V", "GetSetCueSourceIDBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueSourceIDBox_Handler")]
			set {
				if (id_setCueSourceIDBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueSourceIDBox_ == IntPtr.Zero)
					id_setCueSourceIDBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueSourceIDBox_ = JNIEnv.GetMethodID (class_ref, "setCueSourceIDBox", "(Lcom/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CueSourceIDBox;)V");
				// The argument's reference is created here and deleted below after the Java call
				// returns or throws.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setCueSourceIDBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueSourceIDBox_, new JValue (native_value));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCueSourceIDBox", "(Lcom/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CueSourceIDBox;)V"), new JValue (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Connector delegate for getCueTimeBox. It stays null until its handler is first
		/// requested.
		/// </summary>
		static Delegate cb_getCueTimeBox;
#pragma warning disable 0169
		static Delegate GetGetCueTimeBoxHandler ()
		{
			if (cb_getCueTimeBox == null)
				cb_getCueTimeBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCueTimeBox);
			return cb_getCueTimeBox;
		}

		/// <summary>
		/// Turns a Java call to getCueTimeBox into a read of the virtual CueTimeBox property.
		/// </summary>
		static IntPtr n_GetCueTimeBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.VTTCueBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.VTTCueBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CueTimeBox);
		}
#pragma warning restore 0169

		static IntPtr id_getCueTimeBox;
		static IntPtr id_setCueTimeBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueTimeBox_;

		static Delegate cb_setCueTimeBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueTimeBox_;
#pragma warning disable 0169
		static Delegate GetSetCueTimeBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueTimeBox_Handler ()
		{
			if (cb_setCueTimeBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueTimeBox_ == null)
				cb_setCueTimeBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueTimeBox_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCueTimeBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueTimeBox_);
			return cb_setCueTimeBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueTimeBox_;
		}

		static void n_SetCueTimeBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueTimeBox_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.VTTCueBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.VTTCueBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.CueTimeBox p0 = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.CueTimeBox> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Hands the unwrapped CueTimeBox argument to the managed setter.
			__this.CueTimeBox = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Corresponds to the Java getCueTimeBox and setCueTimeBox methods; each access crosses
		/// into Java.
		/// </summary>
		public virtual unsafe global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.CueTimeBox CueTimeBox {
			[Register ("getCueTimeBox", "()Lcom/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CueTimeBox;", "GetGetCueTimeBoxHandler")]
			get {
				if (id_getCueTimeBox == IntPtr.Zero)
					id_getCueTimeBox = JNIEnv.GetMethodID (class_ref, "getCueTimeBox", "()Lcom/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CueTimeBox;");
				try {

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.CueTimeBox> (JNIEnv.CallObjectMethod  (Handle, id_getCueTimeBox), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.CueTimeBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCueTimeBox", "()Lcom/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CueTimeBox;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setCueTimeBox", "(Lcom/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CueTimeBox;)V", "GetSetCueTimeBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueTimeBox_Handler")]
			set {
				if (id_setCueTimeBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueTimeBox_ == IntPtr.Zero)
					id_setCueTimeBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueTimeBox_ = JNIEnv.GetMethodID (class_ref, "setCueTimeBox", "(Lcom/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CueTimeBox;)V");
				// Local reference for the new value, released in finally once the Java setter has
				// run.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setCueTimeBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueTimeBox_, new JValue (native_value));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCueTimeBox", "(Lcom/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CueTimeBox;)V"), new JValue (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Connector delegate for Java calls to getSize. Its Func signature returns long to match
		/// the Java method.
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
		/// Returns the managed Size directly. A primitive long needs no reference conversion,
		/// unlike the object-valued callbacks.
		/// </summary>
		static long n_GetSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.VTTCueBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.VTTCueBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Size;
		}
#pragma warning restore 0169

		static IntPtr id_getSize;
		/// <summary>
		/// Overrides the base Size with the result of the Java getSize method. In the "()J"
		/// signature, there are no arguments and the return type is a Java long, the same 64-bit
		/// width as C# long.
		/// </summary>
		public override unsafe long Size {
			[Register ("getSize", "()J", "GetGetSizeHandler")]
			get {
				if (id_getSize == IntPtr.Zero)
					id_getSize = JNIEnv.GetMethodID (class_ref, "getSize", "()J");
				try {

					// The exact type calls through the cached ID. A subclass calls
					// ThresholdClass's implementation nonvirtually, so that a managed override
					// calling base.Size does not recurse.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getSize);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSize", "()J"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to getBox with a WritableByteChannel argument.
		/// </summary>
		static Delegate cb_getBox_Ljava_nio_channels_WritableByteChannel_;
#pragma warning disable 0169
		static Delegate GetGetBox_Ljava_nio_channels_WritableByteChannel_Handler ()
		{
			if (cb_getBox_Ljava_nio_channels_WritableByteChannel_ == null)
				cb_getBox_Ljava_nio_channels_WritableByteChannel_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetBox_Ljava_nio_channels_WritableByteChannel_);
			return cb_getBox_Ljava_nio_channels_WritableByteChannel_;
		}

		/// <summary>
		/// Receives getBox calls from Java and forwards the channel to the virtual GetBox, so a
		/// managed override handles it.
		/// </summary>
		static void n_GetBox_Ljava_nio_channels_WritableByteChannel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.VTTCueBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.VTTCueBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The channel is looked up as the IWritableByteChannel interface with DoNotTransfer,
			// because the Java caller still owns that reference.
			global::Java.Nio.Channels.IWritableByteChannel p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.Channels.IWritableByteChannel> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetBox (p0);
		}
#pragma warning restore 0169

		static IntPtr id_getBox_Ljava_nio_channels_WritableByteChannel_;
		/// <summary>
		/// Overrides the base GetBox by passing the channel to the Java getBox method. Nothing is
		/// returned, and any output is whatever that Java method does with the channel.
		/// </summary>
		public override unsafe void GetBox (global::Java.Nio.Channels.IWritableByteChannel p0)
		{
			if (id_getBox_Ljava_nio_channels_WritableByteChannel_ == IntPtr.Zero)
				id_getBox_Ljava_nio_channels_WritableByteChannel_ = JNIEnv.GetMethodID (class_ref, "getBox", "(Ljava/nio/channels/WritableByteChannel;)V");
			// A local reference is made for the channel argument for the duration of the call.
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_getBox_Ljava_nio_channels_WritableByteChannel_, new JValue (native_p0));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBox", "(Ljava/nio/channels/WritableByteChannel;)V"), new JValue (native_p0));
			} finally {
				// Releases the channel's local reference whether the Java call completes or
				// throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
