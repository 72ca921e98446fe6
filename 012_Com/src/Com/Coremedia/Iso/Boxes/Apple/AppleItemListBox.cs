/*
 * Wraps a Java container box with only a parameterless constructor and no members of its own.
 * Construction creates the Java peer from the runtime type, so a managed subclass gets a Java
 * object of its own type.
 */
using System;
using Android.Runtime;

namespace Com.Coremedia.Iso.Boxes.Apple {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes.apple']/class[@name='AppleItemListBox']"
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/apple/AppleItemListBox", DoNotGenerateAcw=true)]
	public class AppleItemListBox : global::Com.Googlecode.Mp4parser.AbstractContainerBox {
		/// <summary>
		/// Hides the base class's cached class reference; class_ref fills it by ref through
		/// JNIEnv.FindClass on first use.
		/// </summary>
		internal new  static IntPtr java_class_handle;

		protected AppleItemListBox (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}


		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes.apple']/class[@name='AppleItemListBox']/constructor[@name='AppleItemListBox' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public AppleItemListBox ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java object is already bound, so no second instance is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				if (GetType () != typeof (AppleItemListBox)) {
					SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The constructor's method ID is cached after the first lookup.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/coremedia/iso/boxes/apple/AppleItemListBox", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark this type as the boundary between Java-side and
		/// managed overriding.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AppleItemListBox); }
		}
	}
}
