/*
 * Wraps a Java VideoParameterSet object so managed code can build it from a java.nio.ByteBuffer,
 * run its profile_tier_level routine with an int and a CAVLCReader, and read it back as a
 * ByteBuffer. The Java class handle and method IDs are looked up on first use and kept in static
 * fields. Later calls go through JNI on the wrapped handle. Java can also call managed overrides:
 * the handler methods named in the Register attributes return cached delegates, whose n_ methods
 * unwrap the raw handles and forward to the virtual members.
 */
using System;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Authoring.Tracks.H265
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='VideoParameterSet']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/tracks/h265/VideoParameterSet", DoNotGenerateAcw=true)]
	public partial class VideoParameterSet : global::Java.Lang.Object {

		/// <summary>
		/// Cached JNI class handle. FindClass fills it on the first read of class_ref, and later
		/// reads reuse it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/googlecode/mp4parser/authoring/tracks/h265/VideoParameterSet", ref java_class_handle);
			}
		}

		/// <summary>
		/// The class used for non-virtual calls when the runtime type is a managed subclass.
		/// ThresholdType is the type compared against GetType() to choose between virtual and
		/// non-virtual dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (VideoParameterSet); }
		}

		/// <summary>
		/// Binds this wrapper to an existing Java object handle. The transfer value decides whether
		/// the wrapper takes over that reference.
		/// </summary>
		protected VideoParameterSet (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the Java (ByteBuffer) constructor. It is resolved only when this exact type
		/// is constructed, then reused.
		/// </summary>
		static IntPtr id_ctor_Ljava_nio_ByteBuffer_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='VideoParameterSet']/constructor[@name='VideoParameterSet' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/nio/ByteBuffer;)V", "")]
		public unsafe VideoParameterSet (global::Java.Nio.ByteBuffer p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means this object is already bound to a Java instance, so no
			// second Java object is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			var __id = "(Ljava/nio/ByteBuffer;)V";
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// A managed subclass needs a Java peer of its own runtime type, so creation goes
				// by that type instead of this class's cached constructor ID. TransferLocalRef
				// makes the wrapper the owner of the local reference that StartCreateInstance
				// returns.
				if (((object) this).GetType () != typeof (VideoParameterSet)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (((object) this).GetType (), __id, __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, __id, __args);
				} else {
					if (id_ctor_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
						id_ctor_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "<init>", __id);
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_nio_ByteBuffer_, __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor_Ljava_nio_ByteBuffer_, __args);
				}
			} finally {
			}
		}

		/// <summary>
		/// Delegate built on the first request and then reused, so that Java calls to
		/// profile_tier_level can reach a managed override.
		/// </summary>
		static Delegate cb_profile_tier_level_ILcom_googlecode_mp4parser_h264_read_CAVLCReader_;
#pragma warning disable 0169
		static Delegate GetProfile_tier_level_ILcom_googlecode_mp4parser_h264_read_CAVLCReader_Handler ()
		{
			if (cb_profile_tier_level_ILcom_googlecode_mp4parser_h264_read_CAVLCReader_ == null)
				cb_profile_tier_level_ILcom_googlecode_mp4parser_h264_read_CAVLCReader_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_Profile_tier_level_ILcom_googlecode_mp4parser_h264_read_CAVLCReader_);
			return cb_profile_tier_level_ILcom_googlecode_mp4parser_h264_read_CAVLCReader_;
		}

		/// <summary>
		/// Turns the raw this and reader handles into managed wrappers without taking ownership of
		/// them, then runs the virtual method, which may be a subclass override.
		/// </summary>
		static void n_Profile_tier_level_ILcom_googlecode_mp4parser_h264_read_CAVLCReader_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Tracks.H265.VideoParameterSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Read.CAVLCReader> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Profile_tier_level (p0, p1);
		}

		/// <summary>
		/// Calls the Java profile_tier_level with p0 and p1. For this exact type the call
		/// dispatches virtually. For a subclass it calls this class's Java implementation
		/// non-virtually, so an override that calls base does not loop back into itself; in that
		/// branch the method ID is looked up on every call.
		/// </summary>
		[Register ("profile_tier_level", "(ILcom/googlecode/mp4parser/h264/read/CAVLCReader;)V", "GetProfile_tier_level_ILcom_googlecode_mp4parser_h264_read_CAVLCReader_Handler")]
		public virtual unsafe void Profile_tier_level (int p0, global::Com.Googlecode.Mp4parser.H264.Read.CAVLCReader p1)
		{
			if (id_profile_tier_level_ILcom_googlecode_mp4parser_h264_read_CAVLCReader_ == IntPtr.Zero)
				id_profile_tier_level_ILcom_googlecode_mp4parser_h264_read_CAVLCReader_ = JNIEnv.GetMethodID (class_ref, "profile_tier_level", "(ILcom/googlecode/mp4parser/h264/read/CAVLCReader;)V");
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_profile_tier_level_ILcom_googlecode_mp4parser_h264_read_CAVLCReader_, new JValue (p0), new JValue (p1));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "profile_tier_level", "(ILcom/googlecode/mp4parser/h264/read/CAVLCReader;)V"), new JValue (p0), new JValue (p1));
			} finally {
			}
		}
#pragma warning restore 0169

		static IntPtr id_profile_tier_level_ILcom_googlecode_mp4parser_h264_read_CAVLCReader_;

		static Delegate cb_toByteBuffer;
#pragma warning disable 0169
		static Delegate GetToByteBufferHandler ()
		{
			if (cb_toByteBuffer == null)
				cb_toByteBuffer = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ToByteBuffer);
			return cb_toByteBuffer;
		}

		/// <summary>
		/// Converts the managed result into a new local JNI handle for the Java caller.
		/// </summary>
		static IntPtr n_ToByteBuffer (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Tracks.H265.VideoParameterSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ToByteBuffer ());
		}
#pragma warning restore 0169

		static IntPtr id_toByteBuffer;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='VideoParameterSet']/method[@name='toByteBuffer' and count(parameter)=0]"
		[Register ("toByteBuffer", "()Ljava/nio/ByteBuffer;", "GetToByteBufferHandler")]
		public virtual global::Java.Nio.ByteBuffer ToByteBuffer ()
		{
			// The returned local reference goes to GetObject with TransferLocalRef, so the wrapper
			// owns it and the caller has nothing to release.
			if (id_toByteBuffer == IntPtr.Zero)
				id_toByteBuffer = JNIEnv.GetMethodID (class_ref, "toByteBuffer", "()Ljava/nio/ByteBuffer;");
			try {
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (JNIEnv.CallObjectMethod  (Handle, id_toByteBuffer), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_toByteBuffer), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}
}
