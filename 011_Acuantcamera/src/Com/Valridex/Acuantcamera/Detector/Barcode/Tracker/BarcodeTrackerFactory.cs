/*
 * Wraps a Java factory that makes a vision `Tracker` for a given `Barcode`. `Create` packs the
 * barcode into a one-element JNI argument buffer. It then calls the Java `Create` method by name
 * and signature and returns the result as a managed `Tracker` wrapper. A static member table
 * caches the class and method lookups that each call relies on, and the properties near the top
 * expose that table to the binding runtime.
 */
using System;
using Android.Gms.Vision;
using Android.Gms.Vision.Barcodes;
using Android.Graphics;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Valridex.Acuantcamera.Detector.Barcode.Tracker {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.valridex.acuantcamera.detector.barcode.tracker']/class[@name='BarcodeTrackerFactory']"
	[global::Android.Runtime.Register ("com/valridex/acuantcamera/detector/barcode/tracker/BarcodeTrackerFactory", DoNotGenerateAcw=true)]
	public sealed partial class BarcodeTrackerFactory : global::Java.Lang.Object {
		/// <summary>
		/// JNI handle of the Java class, shared through `_members`.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Tells the runtime which Java class and managed type this peer represents.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The only constructor here wraps an existing Java reference rather than creating a new
		/// object.
		/// </summary>
		internal BarcodeTrackerFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/valridex/acuantcamera/detector/barcode/tracker/BarcodeTrackerFactory", typeof (BarcodeTrackerFactory));
		// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.detector.barcode.tracker']/class[@name='BarcodeTrackerFactory']/method[@name='Create' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.vision.barcode.Barcode']]"
		[Register ("Create", "(Lcom/google/android/gms/vision/barcode/Barcode;)Lcom/google/android/gms/vision/Tracker;", "")]
		public unsafe global::Android.Gms.Vision.Tracker Create (global::Android.Gms.Vision.Barcodes.Barcode barcode)
		{
			const string __id = "Create.(Lcom/google/android/gms/vision/barcode/Barcode;)Lcom/google/android/gms/vision/Tracker;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (barcode);
				// Nonvirtual call runs this class's `Create`; the `Tracker` wrapper takes
				// ownership of the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.Tracker> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps `barcode` alive until the JNI call finishes with its handle.
				global::System.GC.KeepAlive (barcode);
			}
		}

	}
}
