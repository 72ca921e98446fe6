/*
 * Drives a Java camera manager from managed code. A public constructor creates the Java object
 * from a window manager and resources, and the methods then preview, focus, zoom, set exposure and
 * torch, and close, each by forwarding through JNI to that object. Many members override the
 * managed base class, so code holding the base type reaches these Java methods as well.
 * DeviceDefaultOrientation, MaxResolution, GetNormalResolution, SetCameraDisplayOrientation and
 * UpdateCameraOrientation exist only on this class. The camera field and the static
 * useBufferedCallback flag are accessed as raw Java fields. Arguments cross as raw handles or
 * primitives in a stack-allocated JNI array, and every managed reference argument is kept alive
 * until its call returns.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valtetix.Cameramanager
{

	/// <java-name>
	/// com/valtetix/cameramanager/CameraManager
	/// </java-name>
	[global::Android.Runtime.Register ("com/valtetix/cameramanager/CameraManager", DoNotGenerateAcw=true)]
	public sealed partial class CameraManager : global::Com.Valtetix.Cameramanager.CognexCameraManager {
		/// <java-name>
		/// camera
		/// </java-name>
		[global::Android.Runtime.Register ("camera")]
		public global::Android.Hardware.Camera? Camera {
			get {
				// This reads the Java instance field camera on every access. GetObject takes over
				// the local reference and returns null when the field is unset.
				return global::Java.Lang.Object.GetObject<global::Android.Hardware.Camera> (_members.InstanceFields.GetObjectValue ("camera.Landroid/hardware/Camera;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Assigning null stores Java null in the field. The temporary local reference is
				// deleted in the finally whether or not the write succeeds.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("camera.Landroid/hardware/Camera;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <java-name>
		/// useBufferedCallback
		/// </java-name>
		[global::Android.Runtime.Register ("useBufferedCallback")]
		public static bool UseBufferedCallback {
			// useBufferedCallback is a static Java boolean (JNI type Z), shared by every instance
			// in the process. Reads and writes go straight to the Java field.
			get { return _members.StaticFields.GetBooleanValue ("useBufferedCallback.Z"); }
			set { _members.StaticFields.SetValue ("useBufferedCallback.Z", value); }
		}

		/// <summary>
		/// Raw JNI class handle for the Java CameraManager class, taken from the cached peer
		/// members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1825:Avoid unnecessary zero-length array allocations.", Justification = "generated code"), System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never), System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1825:Avoid unnecessary zero-length array allocations.", Justification = "generated code"), System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never), System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1825:Avoid unnecessary zero-length array allocations.", Justification = "generated code"), System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never), System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java CameraManager that already exists. No
		/// Java constructor runs.
		/// </summary>
		internal CameraManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <java-name>
		/// &lt;init&gt;
		/// </java-name>
		[global::Android.Runtime.Register (".ctor", "(Landroid/view/WindowManager;Landroid/content/res/Resources;)V", "")]
		public unsafe CameraManager (global::Android.Views.IWindowManager? windowManager, global::Android.Content.Res.Resources? resources)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle is already set when the runtime is activating a managed peer for a Java
			// object that was created first on the Java side. In that case no second Java object
			// may be made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((windowManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) windowManager).Handle);
				__args [1] = new JniArgumentValue ((resources == null) ? IntPtr.Zero : ((global::Java.Lang.Object) resources).Handle);
				// StartCreateInstance allocates the Java object for this runtime type using the
				// given constructor signature. SetHandle must bind it to this wrapper before
				// FinishCreateInstance runs the Java constructor. That order lets any call the
				// Java constructor makes back into the peer find this instance.
				var __rm = _members.InstanceMethods.StartCreateInstance ("(Landroid/view/WindowManager;Landroid/content/res/Resources;)V", GetType (), __args);
				SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/view/WindowManager;Landroid/content/res/Resources;)V", this, __args);
			} finally {
				// Both arguments stay reachable until the Java constructor has finished using
				// their raw handles.
				GC.KeepAlive (windowManager);
				GC.KeepAlive (resources);
			}
		}

		/// <java-name>
		/// getCurrentResolution
		/// </java-name>
		public override unsafe global::Android.Graphics.Point CurrentResolution {
			[global::Android.Runtime.Register ("getCurrentResolution", "()Landroid/graphics/Point;", "")]
			get {
				const string __id = "getCurrentResolution.()Landroid/graphics/Point;";
				try {
					// The call is dispatched on this Java object. The returned Point reference is
					// taken over by GetObject.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Point> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <java-name>
		/// getDeviceDefaultOrientation
		/// </java-name>
		public unsafe int DeviceDefaultOrientation {
			[global::Android.Runtime.Register ("getDeviceDefaultOrientation", "()I", "")]
			get {
				const string __id = "getDeviceDefaultOrientation.()I";
				try {
					// The Java int comes back directly as a C# int, with no conversion or
					// reference handling.
					var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <java-name>
		/// isTorchAvailable
		/// </java-name>
		public override unsafe bool IsTorchAvailable {
			[global::Android.Runtime.Register ("isTorchAvailable", "()Z", "")]
			get {
				const string __id = "isTorchAvailable.()Z";
				try {
					// The Java boolean maps directly to a C# bool.
					var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <java-name>
		/// getMaxResolution
		/// </java-name>
		public unsafe global::Android.Graphics.Point MaxResolution {
			[global::Android.Runtime.Register ("getMaxResolution", "()Landroid/graphics/Point;", "")]
			get {
				const string __id = "getMaxResolution.()Landroid/graphics/Point;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					// This is the no-argument instance form. The Point returned by Java is wrapped
					// the same way as CurrentResolution.
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Point> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <java-name>
		/// getMaxZoom
		/// </java-name>
		public override unsafe int MaxZoom {
			[global::Android.Runtime.Register ("getMaxZoom", "()I", "")]
			get {
				const string __id = "getMaxZoom.()I";
				try {
					// The integer returned by Java is passed through unchanged.
					var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <java-name>
		/// closeDriver
		/// </java-name>
		[global::Android.Runtime.Register ("closeDriver", "()V", "")]
		public override unsafe void CloseDriver ()
		{
			const string __id = "closeDriver.()V";
			try {
				// The call takes no arguments and returns nothing. Any Java exception it raises
				// surfaces here.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <java-name>
		/// getExposureCompensationRange
		/// </java-name>
		[global::Android.Runtime.Register ("getExposureCompensationRange", "()[F", "")]
		public override unsafe float[] GetExposureCompensationRange ()
		{
			const string __id = "getExposureCompensationRange.()[F";
			try {
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// The Java float[] arrives as a local reference. JNIEnv.GetArray builds a managed
				// float array from it and takes over that reference.
				return (float[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (float));
			} finally {
			}
		}

		/// <java-name>
		/// getNormalResolution
		/// </java-name>
		[global::Android.Runtime.Register ("getNormalResolution", "(Landroid/graphics/Point;)Landroid/graphics/Point;", "")]
		public unsafe global::Android.Graphics.Point GetNormalResolution (global::Android.Graphics.Point? normalRes)
		{
			const string __id = "getNormalResolution.(Landroid/graphics/Point;)Landroid/graphics/Point;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null normalRes is sent to Java as null. What Java does with a null is decided
				// on the Java side.
				__args [0] = new JniArgumentValue ((normalRes == null) ? IntPtr.Zero : ((global::Java.Lang.Object) normalRes).Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Point> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (normalRes);
			}
		}

		/// <java-name>
		/// requestPreviewFrame
		/// </java-name>
		[global::Android.Runtime.Register ("requestPreviewFrame", "(Landroid/os/Handler;I)V", "")]
		public override unsafe void RequestPreviewFrame (global::Android.OS.Handler handler, int message)
		{
			const string __id = "requestPreviewFrame.(Landroid/os/Handler;I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// handler is declared non-nullable, yet a null still maps to IntPtr.Zero. The
				// message integer is passed by value next to it.
				__args [0] = new JniArgumentValue ((handler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) handler).Handle);
				__args [1] = new JniArgumentValue (message);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (handler);
			}
		}

		/// <java-name>
		/// setCameraDisplayOrientation
		/// </java-name>
		[global::Android.Runtime.Register ("setCameraDisplayOrientation", "(ILandroid/hardware/Camera;)V", "")]
		public unsafe void SetCameraDisplayOrientation (int cameraId, global::Android.Hardware.Camera? camera)
		{
			const string __id = "setCameraDisplayOrientation.(ILandroid/hardware/Camera;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The first argument is a primitive int and the second a camera handle, matching
				// the (ILandroid/hardware/Camera;)V signature order.
				__args [0] = new JniArgumentValue (cameraId);
				__args [1] = new JniArgumentValue ((camera == null) ? IntPtr.Zero : ((global::Java.Lang.Object) camera).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (camera);
			}
		}

		/// <java-name>
		/// setExposureCompensation
		/// </java-name>
		[global::Android.Runtime.Register ("setExposureCompensation", "(F)V", "")]
		public override unsafe void SetExposureCompensation (float value)
		{
			const string __id = "setExposureCompensation.(F)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The float crosses as a JNI jfloat, with no range check on the managed side.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <java-name>
		/// setTorch
		/// </java-name>
		[global::Android.Runtime.Register ("setTorch", "(Z)V", "")]
		public override unsafe void SetTorch (bool enabled)
		{
			const string __id = "setTorch.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The bool crosses as a JNI jboolean.
				__args [0] = new JniArgumentValue (enabled);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <java-name>
		/// setZoom
		/// </java-name>
		[global::Android.Runtime.Register ("setZoom", "(IZ)V", "")]
		public override unsafe void SetZoom (int zoom, bool isPreviewing)
		{
			const string __id = "setZoom.(IZ)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The argument order must match the (IZ)V signature: the int zoom first, then the
				// boolean.
				__args [0] = new JniArgumentValue (zoom);
				__args [1] = new JniArgumentValue (isPreviewing);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <java-name>
		/// startFocusing
		/// </java-name>
		[global::Android.Runtime.Register ("startFocusing", "()V", "")]
		public override unsafe void StartFocusing ()
		{
			const string __id = "startFocusing.()V";
			try {
				// No arguments are passed, so null stands in for the argument array.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <java-name>
		/// startPreview
		/// </java-name>
		[global::Android.Runtime.Register ("startPreview", "()V", "")]
		public override unsafe void StartPreview ()
		{
			const string __id = "startPreview.()V";
			try {
				// Like StartFocusing, this sends no arguments and only forwards the call to the
				// Java object.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <java-name>
		/// stopPreview
		/// </java-name>
		[global::Android.Runtime.Register ("stopPreview", "()V", "")]
		public override unsafe void StopPreview ()
		{
			const string __id = "stopPreview.()V";
			try {
				// This sends no arguments to the Java object.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <java-name>
		/// updateCameraOrientation
		/// </java-name>
		[global::Android.Runtime.Register ("updateCameraOrientation", "(I)V", "")]
		public unsafe void UpdateCameraOrientation (int rotation)
		{
			const string __id = "updateCameraOrientation.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// rotation is passed through unchanged as a JNI int.
				__args [0] = new JniArgumentValue (rotation);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// This caches the class, field and method IDs for every key used in this class. It is
		/// initialized with the type, before any member runs.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valtetix/cameramanager/CameraManager", typeof (CameraManager));
	}
}
