/*
 * Wraps a Java abstract class and its nested Java enum so managed code can call two of its methods
 * through JNI. Each call builds an id from the Java method name and JNI signature. It looks that
 * id up through the static _members table bound to the Java class, then invokes the method on the
 * Java object behind this wrapper. The wrapper holds no instance state of its own: all state lives
 * in the Java object. Enum values reach managed code only as wrappers around existing Java enum
 * constants.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valridex.Acuantcamera.Camera {

	/// <summary>
	/// The base of the SDK's camera fragments: it runs the camera and moves through the
	/// CameraState values; subclasses show the text for each state and may switch to
	/// tap-to-capture.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.valridex.acuantcamera.camera']/class[@name='ValridexBaseCameraFragment']"
	[global::Android.Runtime.Register ("com/valridex/acuantcamera/camera/ValridexBaseCameraFragment", DoNotGenerateAcw=true)]
	public abstract class ValridexBaseCameraFragment : global::Java.Lang.Object {
		/// <summary>
		/// One table per bound type, keyed by the JNI class name; it resolves method ids from the
		/// "name.signature" strings used below and keeps them for later calls.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valridex/acuantcamera/camera/ValridexBaseCameraFragment", typeof (ValridexBaseCameraFragment));

		/// <summary>
		/// Raw JNI handle of the Java class, read from the same table, for interop code in this
		/// assembly that needs the class itself rather than an instance.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime which Java class and managed type this
		/// wrapper stands for. InvokeVirtual calls compare them with the object's real type. They
		/// choose a virtual Java call for a plain wrapper and a non-virtual one for a managed
		/// subclass, so a subclass override that calls base does not loop back into itself.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer tells whether the wrapper takes over the given
		/// JNI reference or only copies it.
		/// </summary>
		protected ValridexBaseCameraFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera']/class[@name='ValridexBaseCameraFragment']/method[@name='setTapToCapture' and count(parameter)=0]"
		[Register ("setTapToCapture", "()V", "")]
		public virtual unsafe void SetTapToCapture ()
		{
			// "()V" is the JNI signature for no arguments and a void return.
			const string __id = "setTapToCapture.()V";
			// A null argument array means no arguments. The empty connector in the Register
			// attribute means Java callers are not routed to a managed override of this method.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera']/class[@name='ValridexBaseCameraFragment']/method[@name='setTextFromState' and count(parameter)=1 and parameter[1][@type='com.valridex.acuantcamera.camera.ValridexBaseCameraFragment.CameraState']]"
		[Register ("setTextFromState", "(Lcom/valridex/acuantcamera/camera/ValridexBaseCameraFragment$CameraState;)V", "")]
		protected virtual unsafe void SetTextFromState (global::Com.Valridex.Acuantcamera.Camera.ValridexBaseCameraFragment.CameraState state)
		{
			const string __id = "setTextFromState.(Lcom/valridex/acuantcamera/camera/ValridexBaseCameraFragment$CameraState;)V";
			try {
				// One JNI argument slot on the stack; a null state becomes IntPtr.Zero, which Java
				// receives as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((state == null) ? IntPtr.Zero : ((global::Java.Lang.Object) state).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the managed enum wrapper reachable until the JNI call has returned, so
				// collection cannot release the handle that __args holds while Java still uses it.
				global::System.GC.KeepAlive (state);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valridex.acuantcamera.camera']/class[@name='ValridexBaseCameraFragment.CameraState']"
		[global::Android.Runtime.Register ("com/valridex/acuantcamera/camera/ValridexBaseCameraFragment$CameraState", DoNotGenerateAcw=true)]
		public sealed class CameraState : global::Java.Lang.Enum {
			/// <summary>
			/// A table apart from the outer class, keyed by the binary name with $, which is how
			/// JNI names nested classes.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/valridex/acuantcamera/camera/ValridexBaseCameraFragment$CameraState", typeof (CameraState));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal, so managed code cannot construct enum values. It only receives wrappers of
			/// Java constants, and this class declares none itself.
			/// </summary>
			internal CameraState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}
}
