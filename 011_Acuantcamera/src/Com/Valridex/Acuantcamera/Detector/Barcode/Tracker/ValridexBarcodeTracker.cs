/*
 * Wraps a Java `Tracker` that is told about barcodes found by a vision detector. `OnNewItem` sends
 * a tracking id and the new `Barcode` to the Java `onNewItem` method. It uses virtual dispatch, so
 * the Java object's own override runs. The surrounding members bind this peer to its Java class
 * through a cached static member table.
 */
using System;
using Android.Gms.Vision;
using Android.Gms.Vision.Barcodes;
using Android.Graphics;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Valridex.Acuantcamera.Detector.Barcode.Tracker {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.valridex.acuantcamera.detector.barcode.tracker']/class[@name='ValridexBarcodeTracker']"
	[global::Android.Runtime.Register ("com/valridex/acuantcamera/detector/barcode/tracker/ValridexBarcodeTracker", DoNotGenerateAcw=true)]
	public sealed partial class ValridexBarcodeTracker : global::Android.Gms.Vision.Tracker {
		/// <summary>
		/// Handle of the Java class behind this wrapper.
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
		/// Java class and managed type that the binding runtime checks for this peer.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used to wrap a Java instance that already exists.
		/// </summary>
		internal ValridexBarcodeTracker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached class and method lookups shared by all instances.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/valridex/acuantcamera/detector/barcode/tracker/ValridexBarcodeTracker", typeof (ValridexBarcodeTracker));
		// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.detector.barcode.tracker']/class[@name='ValridexBarcodeTracker']/method[@name='onNewItem' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='com.google.android.gms.vision.barcode.Barcode']]"
		[Register ("onNewItem", "(ILcom/google/android/gms/vision/barcode/Barcode;)V", "")]
		public unsafe void OnNewItem (int id, global::Android.Gms.Vision.Barcodes.Barcode item)
		{
			const string __id = "onNewItem.(ILcom/google/android/gms/vision/barcode/Barcode;)V";
			try {
				// Two slots, for the int id first and then the barcode, in the order of the JNI
				// signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (id);
				__args [1] = new JniArgumentValue (item);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Only `item` needs keeping alive; the int `id` is copied into the argument
				// buffer.
				global::System.GC.KeepAlive (item);
			}
		}

	}
}
