/*
 * Lets C# code use a Java document detector as a `Detector` that wraps another `Detector` given at
 * construction. Each member forwards to the Java object through JNI. Arguments go into a
 * stack-allocated `JniArgumentValue` buffer, and the method is found by its name plus JNI
 * signature. The returned local reference becomes owned by a managed wrapper. `Detect` turns a
 * `Frame` into a `SparseArray` of results, and `Frame` reads a `Bitmap` from the same Java
 * instance.
 */
using System;
using Java.Interop;
using Android.Gms.Vision;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Java.Lang;

namespace Com.Valridex.Acuantcamera.Camera.Document.Cameraone {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.valridex.acuantcamera.camera.document.cameraone']/class[@name='DocumentDetector']"
	[global::Android.Runtime.Register ("com/valridex/acuantcamera/camera/document/cameraone/DocumentDetector", DoNotGenerateAcw=true)]
	public sealed partial class DocumentDetector : global::Android.Gms.Vision.Detector {
		/// <summary>
		/// Raw JNI handle of the Java class, read from the shared `_members` table.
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
		/// `ThresholdClass` and `ThresholdType` tell the binding runtime which Java class and
		/// managed type this peer maps to.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java instance; `transfer` decides whether this peer takes over the
		/// given reference.
		/// </summary>
		internal DocumentDetector (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Caches the class lookup and method IDs used by every member, keyed by the JNI class
		/// name.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/valridex/acuantcamera/camera/document/cameraone/DocumentDetector", typeof (DocumentDetector));
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.valridex.acuantcamera.camera.document.cameraone']/class[@name='DocumentDetector']/constructor[@name='DocumentDetector' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.vision.Detector']]"
		[Register (".ctor", "(Lcom/google/android/gms/vision/Detector;)V", "")]
		public unsafe DocumentDetector (global::Android.Gms.Vision.Detector mDelegate) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object already backs this peer, so no second one is
			// created.
			if (Handle != IntPtr.Zero)
				return;
			try {

				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (mDelegate);
				// `StartCreateInstance` creates the Java object, `SetHandle` binds this peer to it
				// and takes over the local reference, and `FinishCreateInstance` completes
				// construction with the same signature and arguments, so this order must be kept.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/google/android/gms/vision/Detector;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/google/android/gms/vision/Detector;)V", this, __args);
			} finally {
				// Keeps `mDelegate` reachable until JNI has used its handle, even if the call
				// throws.
				global::System.GC.KeepAlive (mDelegate);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera.document.cameraone']/class[@name='DocumentDetector']/method[@name='detect' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.vision.Frame']]"
		[Register ("detect", "(Lcom/google/android/gms/vision/Frame;)Landroid/util/SparseArray;", "")]
		public override unsafe global::Android.Util.SparseArray Detect (global::Android.Gms.Vision.Frame frame)
		{
			// Method name plus JNI signature; it must match the Java declaration exactly or the
			// lookup fails.
			const string __id = "detect.(Lcom/google/android/gms/vision/Frame;)Landroid/util/SparseArray;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (frame);
				// Virtual dispatch lets Java pick `detect` by the object's runtime class.
				return global::Java.Lang.Object.GetObject<global::Android.Util.SparseArray> (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (frame);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera.document.cameraone']/class[@name='DocumentDetector']/method[@name='getFrame' and count(parameter)=0]"
		public unsafe global::Android.Graphics.Bitmap Frame {
			[Register ("getFrame", "()Landroid/graphics/Bitmap;", "")]
			get {
				const string __id = "getFrame.()Landroid/graphics/Bitmap;";
				// Nonvirtual call with no arguments runs this class's own `getFrame`.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
