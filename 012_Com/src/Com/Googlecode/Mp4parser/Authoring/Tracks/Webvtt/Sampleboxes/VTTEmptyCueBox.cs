/*
 * Wraps a second Java class through JNI with the same scheme as VTTCueBox, but with only a
 * no-argument constructor and overrides of Size and GetBox. Each of these caches its method ID on
 * first use and dispatches virtually or nonvirtually depending on whether the instance's type is
 * exactly VTTEmptyCueBox.
 */
using System;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes
{
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/VTTEmptyCueBox", DoNotGenerateAcw=true)]
	public partial class VTTEmptyCueBox : global::Com.Mp4parser.Streaming.WriteOnlyBox
	{
		/// <summary>
		/// Holds this class's own JNI class reference, separate from VTTCueBox's, and is filled on
		/// the first read of class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/VTTEmptyCueBox", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (VTTEmptyCueBox); }
		}

/// <summary>
/// Builds a wrapper around a Java object that already exists, as GetObject does for references
/// arriving from Java.
/// </summary>
protected VTTEmptyCueBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public unsafe VTTEmptyCueBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips Java creation when a peer is already attached.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass is created from the Java class registered for its runtime
				// type. Only an exact VTTEmptyCueBox uses class_ref and the cached constructor ID.
				if (GetType () != typeof (VTTEmptyCueBox)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java calls to getSize on a managed subclass, created on first request.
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
		/// Unwraps the receiver without taking its reference and returns the managed Size value as
		/// a plain long.
		/// </summary>
		static long n_GetSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.VTTEmptyCueBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.VTTEmptyCueBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Size;
		}
#pragma warning restore 0169

		static IntPtr id_getSize;
		/// <summary>
		/// Reads the size from the Java getSize method. The "()J" signature means no arguments and
		/// a long return.
		/// </summary>
		public override unsafe long Size {
			[Register ("getSize", "()J", "GetGetSizeHandler")]
			get {
				if (id_getSize == IntPtr.Zero)
					id_getSize = JNIEnv.GetMethodID (class_ref, "getSize", "()J");
				try {

					// A subclass calls ThresholdClass's getSize nonvirtually, so a managed
					// override that reads base.Size is not routed back into itself.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getSize);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSize", "()J"));
				} finally {
				}
			}
		}

		static Delegate cb_getBox_Ljava_nio_channels_WritableByteChannel_;
#pragma warning disable 0169
		/// <summary>
		/// Delegate for Java calls to getBox, cached after its first creation.
		/// </summary>
		static Delegate GetGetBox_Ljava_nio_channels_WritableByteChannel_Handler ()
		{
			if (cb_getBox_Ljava_nio_channels_WritableByteChannel_ == null)
				cb_getBox_Ljava_nio_channels_WritableByteChannel_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetBox_Ljava_nio_channels_WritableByteChannel_);
			return cb_getBox_Ljava_nio_channels_WritableByteChannel_;
		}

		/// <summary>
		/// Forwards a Java getBox call and its channel argument to the virtual managed GetBox.
		/// </summary>
		static void n_GetBox_Ljava_nio_channels_WritableByteChannel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.VTTEmptyCueBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.VTTEmptyCueBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.Channels.IWritableByteChannel p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.Channels.IWritableByteChannel> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetBox (p0);
		}
#pragma warning restore 0169

		static IntPtr id_getBox_Ljava_nio_channels_WritableByteChannel_;
		/// <summary>
		/// Passes the channel to the Java getBox method and returns nothing.
		/// </summary>
		public override unsafe void GetBox (global::Java.Nio.Channels.IWritableByteChannel p0)
		{
			if (id_getBox_Ljava_nio_channels_WritableByteChannel_ == IntPtr.Zero)
				id_getBox_Ljava_nio_channels_WritableByteChannel_ = JNIEnv.GetMethodID (class_ref, "getBox", "(Ljava/nio/channels/WritableByteChannel;)V");
			// A local reference for the channel exists only for the duration of the call.
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_getBox_Ljava_nio_channels_WritableByteChannel_, new JValue (native_p0));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBox", "(Ljava/nio/channels/WritableByteChannel;)V"), new JValue (native_p0));
			} finally {
				// Deleted in finally, so neither dispatch branch nor a thrown exception leaves the
				// reference behind.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
