/*
 * Wraps a Java preview-callback class and exposes its state to managed code: instance fields for
 * an active flag, a frame-counter int, an array of frame buffers, a handler and a message number,
 * plus the static int fpscount and long lasttime that all instances share. The class implements
 * Android's Camera.IPreviewCallback, so a managed instance can be handed to a camera, and
 * OnPreviewFrame forwards each delivered frame into the Java implementation. SetPreviewCallback
 * takes a camera, a callback and a width and height and returns Java's int result, while UpdateFps
 * is a static call that takes no arguments. Every field property reads or writes the Java field
 * anew on each access, so values always reflect the Java object's current state.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valtetix.Cameramanager
{

	/// <java-name>
	/// com/valtetix/cameramanager/CameraPreviewCallback
	/// </java-name>
	[global::Android.Runtime.Register ("com/valtetix/cameramanager/CameraPreviewCallback", DoNotGenerateAcw=true)]
	public sealed partial class CameraPreviewCallback : global::Java.Lang.Object, global::Android.Hardware.Camera.IPreviewCallback {
		/// <java-name>
		/// callbackActive
		/// </java-name>
		[global::Android.Runtime.Register ("callbackActive")]
		public bool CallbackActive {
			// callbackActive is a Java boolean field (Z). Each access goes through JNI using this
			// object's handle.
			get { return _members.InstanceFields.GetBooleanValue ("callbackActive.Z", this); }
			set { _members.InstanceFields.SetValue ("callbackActive.Z", this, value); }
		}

		/// <java-name>
		/// fbCounter
		/// </java-name>
		[global::Android.Runtime.Register ("fbCounter")]
		public int FbCounter {
			// fbCounter is read and written as a Java int (I) on this instance.
			get { return _members.InstanceFields.GetInt32Value ("fbCounter.I", this); }
			set { _members.InstanceFields.SetValue ("fbCounter.I", this, value); }
		}

		/// <java-name>
		/// fpscount
		/// </java-name>
		[global::Android.Runtime.Register ("fpscount")]
		public static int Fpscount {
			// fpscount is static, so every instance and any Java code touching it see one shared
			// value.
			get { return _members.StaticFields.GetInt32Value ("fpscount.I"); }
			set { _members.StaticFields.SetValue ("fpscount.I", value); }
		}

		/// <java-name>
		/// frameBuffers
		/// </java-name>
		[global::Android.Runtime.Register ("frameBuffers")]
		public global::System.Collections.Generic.IList<byte[]>? FrameBuffers {
			get {
				// The key names a byte[][] field ([[B). JavaArray wraps the returned Java array
				// reference as an IList of byte arrays and takes over the local reference.
				return global::Android.Runtime.JavaArray<byte[]>.FromJniHandle (_members.InstanceFields.GetObjectValue ("frameBuffers.[[B", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// The managed list is turned into a Java byte[][] local reference, which is stored
				// in the field and then deleted in the finally.
				IntPtr native_value = global::Android.Runtime.JavaArray<byte[]>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("frameBuffers.[[B", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <java-name>
		/// lasttime
		/// </java-name>
		[global::Android.Runtime.Register ("lasttime")]
		public static long Lasttime {
			// lasttime is a static Java long (J), mapped to a C# long.
			get { return _members.StaticFields.GetInt64Value ("lasttime.J"); }
			set { _members.StaticFields.SetValue ("lasttime.J", value); }
		}

		/// <java-name>
		/// previewHandler
		/// </java-name>
		[global::Android.Runtime.Register ("previewHandler")]
		public global::Android.OS.Handler? PreviewHandler {
			get {
				// This reads the Handler object stored on the Java side. GetObject gives null when
				// the field holds null.
				return global::Java.Lang.Object.GetObject<global::Android.OS.Handler> (_members.InstanceFields.GetObjectValue ("previewHandler.Landroid/os/Handler;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("previewHandler.Landroid/os/Handler;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <java-name>
		/// previewMessage
		/// </java-name>
		[global::Android.Runtime.Register ("previewMessage")]
		public int PreviewMessage {
			// previewMessage is an int field on this instance, read and written directly.
			get { return _members.InstanceFields.GetInt32Value ("previewMessage.I", this); }
			set { _members.InstanceFields.SetValue ("previewMessage.I", this, value); }
		}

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
		/// The runtime uses this constructor to wrap an existing Java callback object.
		/// </summary>
		internal CameraPreviewCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <java-name>
		/// getCallback
		/// </java-name>
		public unsafe global::Android.Hardware.Camera.IPreviewCallback Callback {
			[global::Android.Runtime.Register ("getCallback", "()Landroid/hardware/Camera$PreviewCallback;", "")]
			get {
				const string __id = "getCallback.()Landroid/hardware/Camera$PreviewCallback;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					// The returned Java object is wrapped as the managed IPreviewCallback
					// interface rather than a concrete class.
					return global::Java.Lang.Object.GetObject<global::Android.Hardware.Camera.IPreviewCallback> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <java-name>
		/// onPreviewFrame
		/// </java-name>
		[global::Android.Runtime.Register ("onPreviewFrame", "([BLandroid/hardware/Camera;)V", "")]
		public unsafe void OnPreviewFrame (byte[]? data, global::Android.Hardware.Camera? camera)
		{
			const string __id = "onPreviewFrame.([BLandroid/hardware/Camera;)V";
			// NewArray copies the managed bytes into a new Java byte array and returns its local
			// reference. This copy happens on every frame, so its cost grows with the frame size.
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_data);
				__args [1] = new JniArgumentValue ((camera == null) ? IntPtr.Zero : ((global::Java.Lang.Object) camera).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// This copies back anything the Java method wrote into its array so in-place edits
				// reach the caller's buffer, then frees the local reference. Both steps are
				// skipped for null data, which never had a Java array.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				GC.KeepAlive (data);
				GC.KeepAlive (camera);
			}
		}

		/// <java-name>
		/// setPreviewCallback
		/// </java-name>
		[global::Android.Runtime.Register ("setPreviewCallback", "(Landroid/hardware/Camera;Landroid/hardware/Camera$PreviewCallback;II)I", "")]
		public unsafe int SetPreviewCallback (global::Android.Hardware.Camera? camera, global::Android.Hardware.Camera.IPreviewCallback? callback, int width, int height)
		{
			const string __id = "setPreviewCallback.(Landroid/hardware/Camera;Landroid/hardware/Camera$PreviewCallback;II)I";
			try {
				// Four slots are filled in the order of the JNI signature: camera, callback,
				// width, height.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((camera == null) ? IntPtr.Zero : ((global::Java.Lang.Object) camera).Handle);
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				__args [2] = new JniArgumentValue (width);
				__args [3] = new JniArgumentValue (height);
				// The int result comes straight from the Java method and is returned unchanged.
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (camera);
				GC.KeepAlive (callback);
			}
		}

		/// <java-name>
		/// updateFps
		/// </java-name>
		[global::Android.Runtime.Register ("updateFps", "()V", "")]
		public static unsafe void UpdateFps ()
		{
			const string __id = "updateFps.()V";
			try {
				// This calls the static Java method through StaticMethods, so no instance is
				// needed.
				_members.StaticMethods.InvokeVoidMethod (__id, null);
			} finally {
			}
		}

		/// <summary>
		/// This caches the class, field and method IDs under the keys used above. Because it is a
		/// static initializer, it is ready before any member runs.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valtetix/cameramanager/CameraPreviewCallback", typeof (CameraPreviewCallback));
	}
}
