/*
 * Exposes a Java camera-configuration helper class to managed code through one static Point field,
 * an instance resolution property and two static resolution methods, each forwarding through JNI.
 * Every member goes through the shared _members table, which maps keys of the form name plus JNI
 * signature to Java field and method IDs. Java objects come back as local references that
 * GetObject takes over, so callers receive managed Point wrappers and free nothing themselves.
 * Instances come from existing Java objects through the internal handle constructor.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valtetix.Cameramanager
{

	/// <summary>
	/// <para>This class contains some helper functions</para>
	/// </summary>
	/// <java-name>
	/// com/valtetix/cameramanager/CameraConfigurationManager
	/// </java-name>
	[global::Android.Runtime.Register ("com/valtetix/cameramanager/CameraConfigurationManager", DoNotGenerateAcw=true)]
	public sealed partial class CameraConfigurationManager : global::Java.Lang.Object {
		/// <java-name>
		/// screenResolution
		/// </java-name>
		[global::Android.Runtime.Register ("screenResolution")]
		public static global::Android.Graphics.Point ScreenResolution {
			get {
				// The key names the static field screenResolution, whose JNI type is
				// android.graphics.Point. GetObject takes over the returned local reference and
				// gives null when the Java field holds null.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Point> (_members.StaticFields.GetObjectValue ("screenResolution.Landroid/graphics/Point;").Handle, JniHandleOwnership.TransferLocalRef);
			}
			set  {
				// ToLocalJniHandle makes a fresh local reference to the Point's Java object, or
				// zero for null, which stores Java null. The finally deletes it after the write so
				// repeated sets do not pile up local references.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.StaticFields.SetValue ("screenResolution.Landroid/graphics/Point;", new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// This is the raw JNI class handle for the Java class, read from the shared peer members
		/// rather than looked up again.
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
			// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
			// which managed type this binding declares.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1825:Avoid unnecessary zero-length array allocations.", Justification = "generated code"), System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never), System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java object that already exists. The
		/// transfer argument says whether this wrapper takes over the given reference.
		/// </summary>
		internal CameraConfigurationManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <java-name>
		/// getCameraResolution
		/// </java-name>
		public unsafe global::Android.Graphics.Point CameraResolution {
			[global::Android.Runtime.Register ("getCameraResolution", "()Landroid/graphics/Point;", "")]
			get {
				const string __id = "getCameraResolution.()Landroid/graphics/Point;";
				try {
					// The call takes no arguments and is made on this Java object. Its result is a
					// local reference that GetObject on the next line takes over.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Point> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <java-name>
		/// getCameraResolution
		/// </java-name>
		[global::Android.Runtime.Register ("getCameraResolution", "(Landroid/hardware/Camera$Parameters;Landroid/graphics/Point;)Landroid/graphics/Point;", "")]
		public static unsafe global::Android.Graphics.Point GetCameraResolution (global::Android.Hardware.Camera.Parameters? parameters, global::Android.Graphics.Point? desiredResolution)
		{
			const string __id = "getCameraResolution.(Landroid/hardware/Camera$Parameters;Landroid/graphics/Point;)Landroid/graphics/Point;";
			try {
				// The argument array lives on the stack only for this call. A null managed
				// argument becomes IntPtr.Zero, which Java receives as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((parameters == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parameters).Handle);
				__args [1] = new JniArgumentValue ((desiredResolution == null) ? IntPtr.Zero : ((global::Java.Lang.Object) desiredResolution).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Point> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// KeepAlive holds both managed wrappers until the call has returned. Their Java
				// references then stay valid while Java uses the raw handles that were copied into
				// __args.
				GC.KeepAlive (parameters);
				GC.KeepAlive (desiredResolution);
			}
		}

		/// <java-name>
		/// getMaxResolution
		/// </java-name>
		[global::Android.Runtime.Register ("getMaxResolution", "(Landroid/hardware/Camera$Parameters;)Landroid/graphics/Point;", "")]
		public static unsafe global::Android.Graphics.Point GetMaxResolution (global::Android.Hardware.Camera.Parameters? parameters)
		{
			const string __id = "getMaxResolution.(Landroid/hardware/Camera$Parameters;)Landroid/graphics/Point;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((parameters == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parameters).Handle);
				// This is a static call on the class, so no instance is involved. The result is
				// converted the same way as in the instance property.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Point> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (parameters);
			}
		}

		/// <summary>
		/// This resolves the Java class by its JNI name and caches field and method IDs under the
		/// keys used above. It is a static initializer, so it is set before any member of the type
		/// runs, even though it is declared last.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valtetix/cameramanager/CameraConfigurationManager", typeof (CameraConfigurationManager));
	}
}
