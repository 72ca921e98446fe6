/*
 * Binds a Java class holding two arrays of ScalingList objects, exposed as the properties
 * ScalingList4x4 and ScalingList8x8, which read and write the Java fields on each access. Each
 * field ID is looked up on first use against class_ref and cached in a static field. The
 * constructor creates the Java peer in the same way as ScalingList does.
 */
using System;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.H264.Model {
	[Register ("com/googlecode/mp4parser/h264/model/ScalingMatrix", DoNotGenerateAcw=true)]
	public class ScalingMatrix : Java.Lang.Object {
		/// <summary>
		/// Cached JNI field ID for an array of ScalingList objects; zero until the first get or set
		/// looks it up.
		/// </summary>
		static IntPtr ScalingList4x4_jfieldId;

		// declared on class
		[Register ("ScalingList4x4")]
		public System.Collections.Generic.IList<Com.Googlecode.Mp4parser.H264.Model.ScalingList> ScalingList4x4 {
			get {
				if (ScalingList4x4_jfieldId == IntPtr.Zero)
					ScalingList4x4_jfieldId = JNIEnv.GetFieldID (class_ref, "ScalingList4x4", "[Lcom/googlecode/mp4parser/h264/model/ScalingList;");
				// Each element is returned as a ScalingList wrapper; the local array reference
				// from GetObjectField passes to FromJniHandle.
				return JavaArray<Com.Googlecode.Mp4parser.H264.Model.ScalingList>.FromJniHandle (JNIEnv.GetObjectField (Handle, ScalingList4x4_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (ScalingList4x4_jfieldId == IntPtr.Zero)
					ScalingList4x4_jfieldId = JNIEnv.GetFieldID (class_ref, "ScalingList4x4", "[Lcom/googlecode/mp4parser/h264/model/ScalingList;");
				// The local array reference built from the list is deleted in finally once
				// SetField has stored it.
				IntPtr native_value = JavaArray<Com.Googlecode.Mp4parser.H264.Model.ScalingList>.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, ScalingList4x4_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr ScalingList8x8_jfieldId;

		// declared on class
		[Register ("ScalingList8x8")]
		public System.Collections.Generic.IList<Com.Googlecode.Mp4parser.H264.Model.ScalingList> ScalingList8x8 {
			get {
				if (ScalingList8x8_jfieldId == IntPtr.Zero)
					ScalingList8x8_jfieldId = JNIEnv.GetFieldID (class_ref, "ScalingList8x8", "[Lcom/googlecode/mp4parser/h264/model/ScalingList;");
				return JavaArray<Com.Googlecode.Mp4parser.H264.Model.ScalingList>.FromJniHandle (JNIEnv.GetObjectField (Handle, ScalingList8x8_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (ScalingList8x8_jfieldId == IntPtr.Zero)
					ScalingList8x8_jfieldId = JNIEnv.GetFieldID (class_ref, "ScalingList8x8", "[Lcom/googlecode/mp4parser/h264/model/ScalingList;");
				IntPtr native_value = JavaArray<Com.Googlecode.Mp4parser.H264.Model.ScalingList>.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, ScalingList8x8_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Resolves the Java class once and caches it in java_class_handle; the field and
		/// constructor lookups depend on it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/googlecode/mp4parser/h264/model/ScalingMatrix", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ScalingMatrix); }
		}

		/// <summary>
		/// Wraps an existing Java reference, with transfer deciding whether this wrapper takes over
		/// that reference.
		/// </summary>
		protected ScalingMatrix (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='ScalingMatrix']/constructor[@name='ScalingMatrix' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public ScalingMatrix () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a handle is already set, which keeps this object bound to
			// exactly one Java instance.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a subclass, the Java object is built from the managed runtime type, not from
				// class_ref.
				if (GetType () != typeof (ScalingMatrix)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V", new JValue [0]),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V", new JValue [0]);
					return;
				}

				// Looks up the no-argument constructor ID once and caches it for later
				// constructions.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

	}
}
