/*
 * Exposes the Java class H264NalUnitHeader to C# with a constructor and two int properties,
 * NalRefIdc and NalUnitType. Both properties read and write Java fields directly through field IDs
 * cached on first use.
 */
using System;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Authoring.Tracks.H264
{
	/// <java-name>com/googlecode/mp4parser/authoring/tracks/h264/H264NalUnitHeader</java-name>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/tracks/h264/H264NalUnitHeader", DoNotGenerateAcw=true)]
	public partial class H264NalUnitHeader : global::Java.Lang.Object {
		/// <summary>
		/// Field IDs resolved lazily from class_ref on the first get or set.
		/// </summary>
		static IntPtr nal_ref_idc_jfieldId;
		static IntPtr nal_unit_type_jfieldId;
		internal new static IntPtr java_class_handle;

		protected H264NalUnitHeader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <java-name>
		/// &lt;init&gt;
		/// </java-name>
		/// <java-name>com/googlecode/mp4parser/authoring/tracks/h264/H264NalUnitHeader</java-name>
		[Register (".ctor", "()V", "")]
		public unsafe H264NalUnitHeader ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A Java peer already bound to this wrapper means the constructor has nothing left to
			// create.
			if (Handle != IntPtr.Zero)
				return;


			// A C# subclass gets its own Java type instantiated, so Java calls reach its
			// overrides.
			if (GetType () != typeof (H264NalUnitHeader)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}


			// The no-argument Java constructor ID is fetched once and then reused.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Declared after the constructor that uses it. Static fields are zero by default, so the
		/// check above still works.
		/// </summary>
		static IntPtr id_ctor;
		/// <java-name>
		/// nal_ref_idc
		/// </java-name>
		[Register ("nal_ref_idc")]
		public int NalRefIdc {
			get {
				if (nal_ref_idc_jfieldId == IntPtr.Zero)
					nal_ref_idc_jfieldId = JNIEnv.GetFieldID (class_ref, "nal_ref_idc", "I");
				// The "I" signature means a Java int. Each get reads the current value from the
				// Java object.
				return JNIEnv.GetIntField (Handle, nal_ref_idc_jfieldId);
			}
			set {
				if (nal_ref_idc_jfieldId == IntPtr.Zero)
					nal_ref_idc_jfieldId = JNIEnv.GetFieldID (class_ref, "nal_ref_idc", "I");

				try {
					// The value is written into the Java object itself. No C# copy exists to fall
					// out of step.
					JNIEnv.SetField (Handle, nal_ref_idc_jfieldId, value);
				} finally {
				}
			}
		}

		/// <java-name>
		/// nal_unit_type
		/// </java-name>
		[Register ("nal_unit_type")]
		public int NalUnitType {
			get {
				if (nal_unit_type_jfieldId == IntPtr.Zero)
					nal_unit_type_jfieldId = JNIEnv.GetFieldID (class_ref, "nal_unit_type", "I");
				return JNIEnv.GetIntField (Handle, nal_unit_type_jfieldId);
			}
			set {
				if (nal_unit_type_jfieldId == IntPtr.Zero)
					nal_unit_type_jfieldId = JNIEnv.GetFieldID (class_ref, "nal_unit_type", "I");

				try {
					JNIEnv.SetField (Handle, nal_unit_type_jfieldId, value);
				} finally {
				}
			}
		}
		/// <summary>
		/// The class handle is resolved once into java_class_handle. Field and constructor lookups
		/// above depend on it.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/googlecode/mp4parser/authoring/tracks/h264/H264NalUnitHeader", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (H264NalUnitHeader); }
		}
	}
}
