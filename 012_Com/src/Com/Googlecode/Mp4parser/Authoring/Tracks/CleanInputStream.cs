/*
 * Wraps the Java CleanInputStream, a FilterInputStream subclass, for managed code. Only its class
 * lookup and the threshold overrides are defined here; the binding runtime uses them to choose
 * virtual or non-virtual JNI calls.
 */
using System;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Authoring.Tracks
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='CleanInputStream']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/tracks/CleanInputStream", DoNotGenerateAcw=true)]
	public class CleanInputStream : global::Java.IO.FilterInputStream
	{

		internal new static IntPtr java_class_handle;
		private static IntPtr id_ctor_Ljava_io_InputStream_;


		// This constructor must exist but will never be called by managed code
		protected CleanInputStream (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Resolves the Java class by its JNI name once and caches it in java_class_handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/googlecode/mp4parser/authoring/tracks/CleanInputStream", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (CleanInputStream); }
		}

	}
}
