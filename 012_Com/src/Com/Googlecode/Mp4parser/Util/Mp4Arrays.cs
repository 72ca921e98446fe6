/*
 * Wraps the Java Mp4Arrays class as a sealed peer that can only be built around an existing Java
 * reference, because its one constructor is internal and takes a handle. class_ref resolves the
 * class lazily and is reported as ThresholdClass, and ThresholdType names this managed type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Util {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.util']/class[@name='Mp4Arrays']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/util/Mp4Arrays", DoNotGenerateAcw=true)]
	public sealed class Mp4Arrays : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/googlecode/mp4parser/util/Mp4Arrays", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Mp4Arrays); }
		}

		static IntPtr id_copyOfAndAppend_arrayDarrayD;
		static IntPtr id_copyOfAndAppend_arrayIarrayI;
		static IntPtr id_copyOfAndAppend_arrayJarrayJ;
		internal Mp4Arrays (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
