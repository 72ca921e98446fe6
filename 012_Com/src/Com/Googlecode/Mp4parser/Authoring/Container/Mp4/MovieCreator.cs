using System;
using Android.Runtime;
using Java.Util;
using Com.Googlecode.Mp4parser;

namespace Com.Googlecode.Mp4parser.Authoring.Container.Mp4 {
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/container/mp4/MovieCreator", DoNotGenerateAcw=true)]
	public partial class MovieCreator : global::Java.Lang.Object {

		/// <summary>
		/// Cached class reference for MovieCreator, filled on first use.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/googlecode/mp4parser/authoring/container/mp4/MovieCreator", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MovieCreator); }
		}

		protected MovieCreator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Only id_ctor is used here; the build ids are kept beside it and are never assigned in
		/// this class.
		/// </summary>
		static IntPtr id_ctor;
		static IntPtr id_build_Lcom_googlecode_mp4parser_DataSource_;
		static IntPtr id_build_Ljava_lang_String_;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.container.mp4']/class[@name='MovieCreator']/constructor[@name='MovieCreator' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public MovieCreator () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the wrapper was bound to an existing Java object, so no new
			// one is made.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// A subclass is created through its own Java peer by runtime type; otherwise the
				// cached no-argument constructor id is used.
				if (GetType () != typeof (MovieCreator)) {
					SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}
	}
}
