/*
 * Binds a Java box subclass that adds nothing beyond class lookup and construction; every
 * descriptor member comes from the inherited base.
 */
using System;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Boxes.Mp4
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4']/class[@name='ObjectDescriptorBox']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/mp4/ObjectDescriptorBox", DoNotGenerateAcw=true)]
	public class ObjectDescriptorBox : global::Com.Googlecode.Mp4parser.Boxes.Mp4.AbstractDescriptorBox {
		internal new static IntPtr java_class_handle;
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/googlecode/mp4parser/boxes/mp4/ObjectDescriptorBox", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ObjectDescriptorBox); }
		}

		protected ObjectDescriptorBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4']/class[@name='ObjectDescriptorBox']/constructor[@name='ObjectDescriptorBox' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public ObjectDescriptorBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java object is already attached, so no second instance is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Managed subclasses create their own Java class by type and signature; exact
				// instances use the stored <init> ID, allocating first and running the constructor
				// second so Handle is set before Java code runs.
				if (GetType () != typeof (ObjectDescriptorBox)) {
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
