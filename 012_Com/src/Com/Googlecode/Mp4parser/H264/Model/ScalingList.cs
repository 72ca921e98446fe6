/*
 * Binds a Java class to .NET through JNI, exposing its int array field and its boolean field as
 * properties that read and write the Java object directly, plus a Write method that takes a
 * CAVLCWriter. JNI field and method IDs are looked up on first use and cached in static fields,
 * all resolved against the class that class_ref finds. The constructor creates the Java peer.
 * Write calls the Java method, while n_Write is the entry point through which Java reaches a
 * managed override of Write.
 */
using System;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.H264.Model {
	[Register ("com/googlecode/mp4parser/h264/model/ScalingList", DoNotGenerateAcw=true)]
	public partial class ScalingList : Java.Lang.Object {
		/// <summary>
		/// Cached JNI field ID for the Java field with signature "[I", an int array; zero means it
		/// has not been looked up, and the first get or set fills it.
		/// </summary>
		static IntPtr List_jfieldId;

		// declared on class
		[Register ("List")]
		public System.Collections.Generic.IList<int> List {
			get {
				if (List_jfieldId == IntPtr.Zero)
					List_jfieldId = JNIEnv.GetFieldID (class_ref, "List", "[I");
				// TransferLocalRef hands the local reference returned by GetObjectField to
				// FromJniHandle, so this getter keeps no reference of its own.
				return JavaArray<int>.FromJniHandle (JNIEnv.GetObjectField (Handle, List_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (List_jfieldId == IntPtr.Zero)
					List_jfieldId = JNIEnv.GetFieldID (class_ref, "List", "[I");
				// ToLocalJniHandle creates a local JNI array reference from the list; the finally
				// block deletes it after SetField, even if SetField throws, so local references do
				// not pile up across repeated sets.
				IntPtr native_value = JavaArray<int>.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, List_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr useDefaultScalingMatrixFlag_jfieldId;

		// declared on class
		[Register ("useDefaultScalingMatrixFlag")]
		public bool UseDefaultScalingMatrixFlag {
			get {
				if (useDefaultScalingMatrixFlag_jfieldId == IntPtr.Zero)
					useDefaultScalingMatrixFlag_jfieldId = JNIEnv.GetFieldID (class_ref, "useDefaultScalingMatrixFlag", "Z");
				// Reads the field with signature "Z", a Java boolean, straight from the Java
				// object on each access; nothing is cached on the managed side.
				return JNIEnv.GetBooleanField (Handle, useDefaultScalingMatrixFlag_jfieldId);
			}
			set {
				if (useDefaultScalingMatrixFlag_jfieldId == IntPtr.Zero)
					useDefaultScalingMatrixFlag_jfieldId = JNIEnv.GetFieldID (class_ref, "useDefaultScalingMatrixFlag", "Z");
				JNIEnv.SetField (Handle, useDefaultScalingMatrixFlag_jfieldId, value);
			}
		}
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass stores the resolved class in java_class_handle through the ref
				// argument, so later reads reuse it.
				return JNIEnv.FindClass ("com/googlecode/mp4parser/h264/model/ScalingList", ref java_class_handle);
			}
		}

		/// <summary>
		/// Write compares GetType against ThresholdType to tell an exact instance from a managed
		/// subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ScalingList); }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer states whether this wrapper takes over that
		/// reference.
		/// </summary>
		protected ScalingList (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='ScalingList']/constructor[@name='ScalingList' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public ScalingList () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early if the base constructor already set a handle, so no second Java object
			// is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java object is created from the runtime type rather
				// than from class_ref, then finished with the same "()V" signature.
				if (GetType () != typeof (ScalingList)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V", new JValue [0]),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V", new JValue [0]);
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

		static Delegate cb_write_Lcom_googlecode_mp4parser_h264_write_CAVLCWriter_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the delegate around n_Write; the Register attribute on Write
		/// names this method.
		/// </summary>
		static Delegate GetWrite_Lcom_googlecode_mp4parser_h264_write_CAVLCWriter_Handler ()
		{
			if (cb_write_Lcom_googlecode_mp4parser_h264_write_CAVLCWriter_ == null)
				cb_write_Lcom_googlecode_mp4parser_h264_write_CAVLCWriter_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Write_Lcom_googlecode_mp4parser_h264_write_CAVLCWriter_);
			return cb_write_Lcom_googlecode_mp4parser_h264_write_CAVLCWriter_;
		}

		static void n_Write_Lcom_googlecode_mp4parser_h264_write_CAVLCWriter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Gets the managed wrappers for the Java receiver and argument without taking
			// ownership, then calls Write virtually so a managed override runs.
			Com.Googlecode.Mp4parser.H264.Model.ScalingList __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.H264.Model.ScalingList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Googlecode.Mp4parser.H264.Write.CAVLCWriter p0 = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.H264.Write.CAVLCWriter> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Write (p0);
		}

		[Register ("write", "(Lcom/googlecode/mp4parser/h264/write/CAVLCWriter;)V", "GetWrite_Lcom_googlecode_mp4parser_h264_write_CAVLCWriter_Handler")]
		public virtual unsafe void Write (global::Com.Googlecode.Mp4parser.H264.Write.CAVLCWriter p0)
		{
			if (id_write_Lcom_googlecode_mp4parser_h264_write_CAVLCWriter_ == IntPtr.Zero)
				id_write_Lcom_googlecode_mp4parser_h264_write_CAVLCWriter_ = JNIEnv.GetMethodID (class_ref, "write", "(Lcom/googlecode/mp4parser/h264/write/CAVLCWriter;)V");
			try {
				// An exact instance calls write virtually. A subclass instance calls the
				// ThresholdClass method non-virtually instead, so a base call from a managed
				// override does not dispatch back into that override.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_write_Lcom_googlecode_mp4parser_h264_write_CAVLCWriter_, new JValue (p0));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "write", "(Lcom/googlecode/mp4parser/h264/write/CAVLCWriter;)V"), new JValue (p0));
			} finally {
			}
		}
#pragma warning restore 0169

		static IntPtr id_read_Lcom_googlecode_mp4parser_h264_read_CAVLCReader_I;
		static IntPtr id_write_Lcom_googlecode_mp4parser_h264_write_CAVLCWriter_;

	}
}
