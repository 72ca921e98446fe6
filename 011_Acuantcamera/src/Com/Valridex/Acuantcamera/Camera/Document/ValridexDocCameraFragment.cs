/*
 * Wraps a Java camera fragment that derives from ValridexBaseCameraFragment and takes three
 * callback roles: permission results, barcode detection and document detection. Instances come
 * from the public constructor, the static NewInstance or the nested Companion's NewInstance, and
 * each returns a wrapper around a Java object. OnBarcodeDetected, SetTapToCapture and
 * SetTextFromState forward to the Java methods of the same names by virtual dispatch. They turn
 * strings and wrappers into JNI arguments and release or keep alive those arguments afterward. The
 * nested Companion adds IsAcceptableDistance, which sends a point array and a size to Java and
 * returns its boolean. WhenMappings carries only the plumbing that binds it to its Java class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valridex.Acuantcamera.Camera.Document {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.valridex.acuantcamera.camera.document']/class[@name='ValridexDocCameraFragment']"
	[global::Android.Runtime.Register ("com/valridex/acuantcamera/camera/document/ValridexDocCameraFragment", DoNotGenerateAcw=true)]
	public sealed class ValridexDocCameraFragment : global::Com.Valridex.Acuantcamera.Camera.ValridexBaseCameraFragment, global::AndroidX.Core.App.ActivityCompat.IOnRequestPermissionsResultCallback, global::Com.Valridex.Acuantcamera.Detector.Barcode.IValridexBarcodeDetectorHandler, global::Com.Valridex.Acuantcamera.Detector.Document.IValridexDocumentDetectorHandler {
		/// <summary>
		/// Keyed to this fragment's Java class. The nested types keep their own tables, so their
		/// calls resolve against their own classes.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valridex/acuantcamera/camera/document/ValridexDocCameraFragment", typeof (ValridexDocCameraFragment));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Overriding this keeps member lookups on this class's table rather than on the base
		/// fragment's.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType both come from _members, so the Java class and the
		/// managed type bound to this wrapper stay consistent.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference, with transfer deciding whether this wrapper takes
		/// ownership of it.
		/// </summary>
		internal ValridexDocCameraFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.valridex.acuantcamera.camera.document']/class[@name='ValridexDocCameraFragment']/constructor[@name='ValridexDocCameraFragment' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ValridexDocCameraFragment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java instance when the wrapper is already bound to one.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// The Java constructor takes no arguments, so null stands in for the argument
				// array. The handle is set before FinishCreateInstance, as in any constructor that
				// creates its own Java object.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera.document']/class[@name='ValridexDocCameraFragment']/method[@name='newInstance' and count(parameter)=0]"
		[Register ("newInstance", "()Lcom/valridex/acuantcamera/camera/document/ValridexDocCameraFragment;", "")]
		public static unsafe global::Com.Valridex.Acuantcamera.Camera.Document.ValridexDocCameraFragment NewInstance ()
		{
			const string __id = "newInstance.()Lcom/valridex/acuantcamera/camera/document/ValridexDocCameraFragment;";
			// A static Java call needs no instance. The returned reference is wrapped, and an
			// existing managed peer for that Java object is reused if there is one.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantcamera.Camera.Document.ValridexDocCameraFragment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera.document']/class[@name='ValridexDocCameraFragment']/method[@name='onBarcodeDetected' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onBarcodeDetected", "(Ljava/lang/String;)V", "")]
		public unsafe void OnBarcodeDetected (string barcode)
		{
			const string __id = "onBarcodeDetected.(Ljava/lang/String;)V";
			// The Java string is a local reference that is released in finally, even when the Java
			// method throws.
			IntPtr native_barcode = JNIEnv.NewString (barcode);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_barcode);
				// InvokeAbstractVoidMethod dispatches on the Java object's runtime class, so the
				// implementation on that class is the one that runs.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_barcode);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera.document']/class[@name='ValridexDocCameraFragment']/method[@name='setTapToCapture' and count(parameter)=0]"
		[Register ("setTapToCapture", "()V", "")]
		public override unsafe void SetTapToCapture ()
		{
			// Overrides the base fragment's SetTapToCapture and reaches the Java implementation by
			// virtual dispatch, with no arguments.
			const string __id = "setTapToCapture.()V";
			try {
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera.document']/class[@name='ValridexDocCameraFragment']/method[@name='setTextFromState' and count(parameter)=1 and parameter[1][@type='com.valridex.acuantcamera.camera.ValridexBaseCameraFragment.CameraState']]"
		[Register ("setTextFromState", "(Lcom/valridex/acuantcamera/camera/ValridexBaseCameraFragment$CameraState;)V", "")]
		protected override unsafe void SetTextFromState (global::Com.Valridex.Acuantcamera.Camera.ValridexBaseCameraFragment.CameraState state)
		{
			const string __id = "setTextFromState.(Lcom/valridex/acuantcamera/camera/ValridexBaseCameraFragment$CameraState;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null state is passed to Java as null. The state wrapper is kept alive in
				// finally until the call has returned, because only its raw handle is in __args.
				__args [0] = new JniArgumentValue ((state == null) ? IntPtr.Zero : ((global::Java.Lang.Object) state).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (state);
			}
		}

		/// <summary>
		/// Both values are C# consts, so they are copied into any assembly that uses them when that
		/// assembly is compiled. A changed value reaches that code only after it is rebuilt.
		/// </summary>
		[global::Android.Runtime.Register ("TOO_MUCH_MOVEMENT")]
		public const int TooMuchMovement = 350;
		/// <summary>
		/// Typed long to match a Java long field, while TooMuchMovement is an int.
		/// </summary>
		[global::Android.Runtime.Register ("TOO_SLOW_FOR_AUTO_THRESHOLD")]
		public const long TooSlowForAutoThreshold = 130;

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valridex.acuantcamera.camera.document']/class[@name='ValridexDocCameraFragment.Companion']"
		[global::Android.Runtime.Register ("com/valridex/acuantcamera/camera/document/ValridexDocCameraFragment$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {
			/// <summary>
			/// Nested Java class names use $, so this table resolves against the Companion class,
			/// not the fragment.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/valridex/acuantcamera/camera/document/ValridexDocCameraFragment$Companion", typeof (ValridexDocCameraFragment.Companion));

			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Companion can be wrapped only around an existing Java reference, because no public
			/// constructor is declared.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera.document']/class[@name='ValridexDocCameraFragment.Companion']/method[@name='isAcceptableDistance' and count(parameter)=2 and parameter[1][@type='android.graphics.Point[]'] and parameter[2][@type='android.util.Size']]"
			[Register ("isAcceptableDistance", "([Landroid/graphics/Point;Landroid/util/Size;)Z", "")]
			public unsafe bool IsAcceptableDistance (global::Android.Graphics.Point[] points, global::Android.Util.Size screenSize)
			{
				// points goes to Java as a local array reference, and screenSize as its wrapper's
				// handle or as null.
				const string __id = "isAcceptableDistance.([Landroid/graphics/Point;Landroid/util/Size;)Z";
				IntPtr native_points = JNIEnv.NewArray (points);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_points);
					__args [1] = new JniArgumentValue ((screenSize == null) ? IntPtr.Zero : ((global::Java.Lang.Object) screenSize).Handle);
					// Called nonvirtually on the Companion object, and the boolean comes back by
					// value.
					var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
					return __rm;
				} finally {
					// A non-null points array gets the Java elements copied back and its reference
					// released. A null array is left alone.
					if (points != null) {
						JNIEnv.CopyArray (native_points, points);
						JNIEnv.DeleteLocalRef (native_points);
					}
					// Keeps both wrappers reachable until Java has returned, since the argument
					// slots hold only raw handles.
					global::System.GC.KeepAlive (points);
					global::System.GC.KeepAlive (screenSize);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera.document']/class[@name='ValridexDocCameraFragment.Companion']/method[@name='newInstance' and count(parameter)=0]"
			[Register ("newInstance", "()Lcom/valridex/acuantcamera/camera/document/ValridexDocCameraFragment;", "")]
			public unsafe global::Com.Valridex.Acuantcamera.Camera.Document.ValridexDocCameraFragment NewInstance ()
			{
				const string __id = "newInstance.()Lcom/valridex/acuantcamera/camera/document/ValridexDocCameraFragment;";
				// Unlike the fragment's static NewInstance, this is an instance call and needs a
				// Companion wrapper to run on.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantcamera.Camera.Document.ValridexDocCameraFragment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valridex.acuantcamera.camera.document']/class[@name='ValridexDocCameraFragment.WhenMappings']"
		[global::Android.Runtime.Register ("com/valridex/acuantcamera/camera/document/ValridexDocCameraFragment$WhenMappings", DoNotGenerateAcw=true)]
		public sealed class WhenMappings : global::Java.Lang.Object {
			/// <summary>
			/// WhenMappings exposes no Java members. Only the peer plumbing that binds the wrapper
			/// to its Java class is declared.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/valridex/acuantcamera/camera/document/ValridexDocCameraFragment$WhenMappings", typeof (ValridexDocCameraFragment.WhenMappings));

			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java reference, which is the only way to obtain a WhenMappings
			/// instance.
			/// </summary>
			internal WhenMappings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

	}
}
