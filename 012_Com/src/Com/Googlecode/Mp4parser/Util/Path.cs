/*
 * Wraps the Java Path class as a managed peer built around an existing Java reference through its
 * protected constructor. class_ref resolves the Java class on first use and keeps the handle in
 * java_class_handle. ThresholdClass and ThresholdType report that class and this managed type to
 * the Java.Lang.Object base.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Util {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.util']/class[@name='Path']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/util/Path", DoNotGenerateAcw=true)]
	public class Path : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/googlecode/mp4parser/util/Path", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Path); }
		}

		static IntPtr id_createPath_Lcom_coremedia_iso_boxes_Box_;
		static IntPtr id_getPath_Lcom_coremedia_iso_boxes_Box_Ljava_lang_String_;
		static IntPtr id_getPath_Lcom_coremedia_iso_boxes_Container_Ljava_lang_String_;
		static IntPtr id_getPath_Lcom_googlecode_mp4parser_AbstractContainerBox_Ljava_lang_String_;
		static IntPtr id_getPaths_Lcom_coremedia_iso_boxes_Box_Ljava_lang_String_;
		static IntPtr id_getPaths_Lcom_coremedia_iso_boxes_Container_Ljava_lang_String_;
		static IntPtr id_isContained_Lcom_coremedia_iso_boxes_Box_Ljava_lang_String_;
		/// <summary>
		/// The transfer argument decides whether the wrapper takes ownership of javaReference or
		/// leaves it with the caller.
		/// </summary>
		protected Path (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
