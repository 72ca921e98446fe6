/*
 * Wraps the Java PerObjectMap class for .NET, caching its class handle and constructor ID across
 * instances. The no-argument constructor builds the Java peer one way for this exact type and
 * another way for subclasses.
 */
using System;
using Android.Runtime;


namespace Org.Mp4parser.Aspectj.Runtime.Internal
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.mp4parser.aspectj.runtime.internal']/class[@name='PerObjectMap']"
	[global::Android.Runtime.RegisterAttribute("org/mp4parser/aspectj/runtime/internal/PerObjectMap", DoNotGenerateAcw=true)]
	public class PerObjectMap : global::Java.Lang.Object {


		/// <summary>
		/// Cached class reference that FindClass fills on the first read of class_ref and reuses
		/// afterwards.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/mp4parser/aspectj/runtime/internal/PerObjectMap", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PerObjectMap); }
		}

		protected PerObjectMap (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Constructor method ID, looked up on the first direct construction and reused after that.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.mp4parser.aspectj.runtime.internal']/class[@name='PerObjectMap']/constructor[@name='PerObjectMap' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe PerObjectMap () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java peer exists, so no second instance is
			// made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a .NET subclass, the instance is created from the runtime type so that the
				// subclass's own Java peer is built.
				if (GetType () != typeof (PerObjectMap)) {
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

	}
}
