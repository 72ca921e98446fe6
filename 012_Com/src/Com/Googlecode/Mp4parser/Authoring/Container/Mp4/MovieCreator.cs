/*
 * Lets managed code build a Movie from a string argument through the Java class's static build
 * method, and construct the class itself through its no-argument Java constructor. Method IDs are
 * looked up on first use and kept in static fields. Build needs no instance because it calls the
 * static Java method directly.
 */
using System;
using Android.Runtime;
using Java.Util;
using Com.Googlecode.Mp4parser;

namespace Com.Googlecode.Mp4parser.Authoring.Container.Mp4 {
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/container/mp4/MovieCreator", DoNotGenerateAcw=true)]
	public partial class MovieCreator : global::Java.Lang.Object {

		/// <summary>
		/// JNI class handle cached by class_ref and shared by the constructor and Build.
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
		/// id_build_Lcom_googlecode_mp4parser_DataSource_ is kept beside the others and is never
		/// assigned in this class.
		/// </summary>
		static IntPtr id_ctor;
		static IntPtr id_build_Lcom_googlecode_mp4parser_DataSource_;
		/// <summary>
		/// Cached static-method ID for build(String); it stays zero until Build first runs.
		/// </summary>
		static IntPtr id_build_Ljava_lang_String_;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.container.mp4']/class[@name='MovieCreator']/constructor[@name='MovieCreator' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public MovieCreator () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java peer is already attached.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// A managed subclass is created as its own Java type, so its overrides can be
				// reached from Java.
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

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.container.mp4']/class[@name='MovieCreator']/method[@name='build' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("build", "(Ljava/lang/String;)Lcom/googlecode/mp4parser/authoring/Movie;", "")]
		public static unsafe global::Com.Googlecode.Mp4parser.Authoring.Movie Build (string p0)
		{
			// A static method has no receiver, so there is no choice between virtual and
			// non-virtual dispatch; the call goes straight through CallStaticObjectMethod.
			if (id_build_Ljava_lang_String_ == IntPtr.Zero)
				id_build_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "build", "(Ljava/lang/String;)Lcom/googlecode/mp4parser/authoring/Movie;");
			// Converts the string into a Java string local reference; the finally block deletes it
			// even if the Java call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// The single JValue argument lives on the stack for the duration of the call.
				// GetObject wraps the returned Movie and releases its local reference.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (JNIEnv.CallStaticObjectMethod (class_ref, id_build_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	}
}
