/*
 * Wraps the Java CueIDBox and adds a parameterless constructor that creates the matching Java
 * object, or the Java peer of a managed subclass, and binds it to the new managed instance.
 */
using System;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes
{
	/// <summary>
	/// Generated C# wrapper for the Java type <c>com.googlecode.mp4parser.authoring.tracks.webvtt.sampleboxes.CueIDBox</c>
	/// </summary>
	[Register ("com/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CueIDBox", DoNotGenerateAcw=true)]
	public class CueIDBox : global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.AbstractCueBox
	{
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CueIDBox", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (CueIDBox); }
		}

		protected CueIDBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.webvtt.sampleboxes']/class[@name='CueIDBox']/constructor[@name='CueIDBox' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe CueIDBox ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle may already be set when Java created the object first and the runtime is
			// building its managed counterpart. In that case no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java object is created from that subclass's own Java
				// class, so its overrides can be reached from Java.
				if (GetType () != typeof (CueIDBox)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// SetHandle runs before FinishCreateInstance, so the managed object is bound to
				// the Java object before the Java constructor body executes.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

	}
}
