/*
 * Wraps a Java object that carries five values from document detection: a DocumentFeedback, an
 * array of points, a frame size, a barcode string and a long detect time. The constructor and Copy
 * take the same five arguments in the same order and turn them into JNI arguments. After the Java
 * call they release the temporary references and copy the point array back to the caller. Each
 * getter and ComponentN method reads one value through a nonvirtual Java call and converts the
 * returned reference into a managed value. Every call goes through the static _members table,
 * which holds the Java class and the method IDs it resolves by name and signature.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valridex.Acuantcamera.Camera.Document.Cameraone {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.valridex.acuantcamera.camera.document.cameraone']/class[@name='ValridexDocumentFeedback']"
	[global::Android.Runtime.Register ("com/valridex/acuantcamera/camera/document/cameraone/ValridexDocumentFeedback", DoNotGenerateAcw=true)]
	public sealed class ValridexDocumentFeedback : global::Java.Lang.Object {
		/// <summary>
		/// Keyed to the Java class name, so the class handle and every method ID below are resolved
		/// against that class. One table is shared by all wrappers of this type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valridex/acuantcamera/camera/document/cameraone/ValridexDocumentFeedback", typeof (ValridexDocumentFeedback));

		/// <summary>
		/// Raw handle of the Java class, for code that needs it as an IntPtr rather than through
		/// JniPeerMembers.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning the static table makes the base Java.Lang.Object resolve members against this
		/// type's Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and the managed type this wrapper
		/// is bound to. Both come from _members, so they cannot disagree.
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
		/// Wraps an existing Java reference. The transfer value says whether this wrapper takes
		/// over that reference or leaves it with the caller.
		/// </summary>
		internal ValridexDocumentFeedback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.valridex.acuantcamera.camera.document.cameraone']/class[@name='ValridexDocumentFeedback']/constructor[@name='ValridexDocumentFeedback' and count(parameter)=5 and parameter[1][@type='com.valridex.acuantcamera.camera.document.cameraone.DocumentFeedback'] and parameter[2][@type='android.graphics.Point[]'] and parameter[3][@type='android.util.Size'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='long']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/valridex/acuantcamera/camera/document/cameraone/DocumentFeedback;[Landroid/graphics/Point;Landroid/util/Size;Ljava/lang/String;J)V", "")]
		public unsafe ValridexDocumentFeedback (global::Com.Valridex.Acuantcamera.Camera.Document.Cameraone.DocumentFeedback feedback, global::Android.Graphics.Point[] point, global::Android.Util.Size frameSize, string barcode, long detectTime) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when the wrapper is being built for an existing Java
			// object. Returning here avoids creating a second Java instance.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The Java array and string are local references, and the finally block releases them
			// whether the constructor call succeeds or throws.
			IntPtr native_point = JNIEnv.NewArray (point);
			IntPtr native_barcode = JNIEnv.NewString (barcode);
			try {
				// Five slots, filled in the order of the JNI signature. Changing the order or
				// count without changing the signature string would pass the wrong values to Java.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				// A null feedback is sent as a null Java reference instead of throwing here, and
				// frameSize below is treated the same way.
				__args [0] = new JniArgumentValue ((feedback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) feedback).Handle);
				__args [1] = new JniArgumentValue (native_point);
				__args [2] = new JniArgumentValue ((frameSize == null) ? IntPtr.Zero : ((global::Java.Lang.Object) frameSize).Handle);
				__args [3] = new JniArgumentValue (native_barcode);
				// detectTime is passed by value as a Java long (J in the signature), so it needs
				// no reference cleanup.
				__args [4] = new JniArgumentValue (detectTime);
				// StartCreateInstance runs the Java constructor with this signature and returns a
				// local reference to the new object.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/valridex/acuantcamera/camera/document/cameraone/DocumentFeedback;[Landroid/graphics/Point;Landroid/util/Size;Ljava/lang/String;J)V", this.GetType (), __args);
				// SetHandle must run before FinishCreateInstance so the wrapper is already bound
				// to the new Java object when creation completes. TransferLocalRef hands the local
				// reference over to the wrapper.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/valridex/acuantcamera/camera/document/cameraone/DocumentFeedback;[Landroid/graphics/Point;Landroid/util/Size;Ljava/lang/String;J)V", this, __args);
			} finally {
				// The array is copied back only when the caller passed one, so the caller's array
				// reflects its Java elements after the call. Its local reference is then released.
				if (point != null) {
					JNIEnv.CopyArray (native_point, point);
					JNIEnv.DeleteLocalRef (native_point);
				}
				// The barcode string reference is released unconditionally, unlike the point
				// array.
				JNIEnv.DeleteLocalRef (native_barcode);
				// KeepAlive holds the managed wrappers until the Java call has returned. Without
				// it, a collection during the call could finalize them while their raw handles
				// still sit in __args.
				global::System.GC.KeepAlive (feedback);
				global::System.GC.KeepAlive (point);
				global::System.GC.KeepAlive (frameSize);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcamera.camera.document.cameraone']/class[@name='ValridexDocumentFeedback']/field[@name='barcode']"
		public unsafe string Barcode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera.document.cameraone']/class[@name='ValridexDocumentFeedback']/method[@name='getBarcode' and count(parameter)=0]"
			[Register ("getBarcode", "()Ljava/lang/String;", "")]
			get {
				// The id joins the Java method name and its signature. _members uses it to look up
				// the method ID and reuse it on later calls.
				const string __id = "getBarcode.()Ljava/lang/String;";
				// Nonvirtual: the getBarcode defined on this Java class is called directly rather
				// than being looked up on the object's runtime class.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// GetString copies the Java string into a managed string, and TransferLocalRef
				// releases the returned local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcamera.camera.document.cameraone']/class[@name='ValridexDocumentFeedback']/field[@name='detectTime']"
		public unsafe long DetectTime {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera.document.cameraone']/class[@name='ValridexDocumentFeedback']/method[@name='getDetectTime' and count(parameter)=0]"
			[Register ("getDetectTime", "()J", "")]
			get {
				const string __id = "getDetectTime.()J";
				// A Java long comes back as a plain value, so there is no reference to release.
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt64Method (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcamera.camera.document.cameraone']/class[@name='ValridexDocumentFeedback']/field[@name='feedback']"
		public unsafe global::Com.Valridex.Acuantcamera.Camera.Document.Cameraone.DocumentFeedback Feedback {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera.document.cameraone']/class[@name='ValridexDocumentFeedback']/method[@name='getFeedback' and count(parameter)=0]"
			[Register ("getFeedback", "()Lcom/valridex/acuantcamera/camera/document/cameraone/DocumentFeedback;", "")]
			get {
				const string __id = "getFeedback.()Lcom/valridex/acuantcamera/camera/document/cameraone/DocumentFeedback;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// GetObject returns a managed DocumentFeedback wrapper for the returned reference
				// and takes ownership of the local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantcamera.Camera.Document.Cameraone.DocumentFeedback> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcamera.camera.document.cameraone']/class[@name='ValridexDocumentFeedback']/field[@name='frameSize']"
		public unsafe global::Android.Util.Size FrameSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera.document.cameraone']/class[@name='ValridexDocumentFeedback']/method[@name='getFrameSize' and count(parameter)=0]"
			[Register ("getFrameSize", "()Landroid/util/Size;", "")]
			get {
				const string __id = "getFrameSize.()Landroid/util/Size;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Same conversion as Feedback, here for an Android.Util.Size.
				return global::Java.Lang.Object.GetObject<global::Android.Util.Size> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera.document.cameraone']/class[@name='ValridexDocumentFeedback']/method[@name='component1' and count(parameter)=0]"
		[Register ("component1", "()Lcom/valridex/acuantcamera/camera/document/cameraone/DocumentFeedback;", "")]
		public unsafe global::Com.Valridex.Acuantcamera.Camera.Document.Cameraone.DocumentFeedback Component1 ()
		{
			// component1 through component5 return types in the constructor's parameter order:
			// DocumentFeedback, Point array, Size, string, long. Each one calls the Java method of
			// the same name nonvirtually.
			const string __id = "component1.()Lcom/valridex/acuantcamera/camera/document/cameraone/DocumentFeedback;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantcamera.Camera.Document.Cameraone.DocumentFeedback> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera.document.cameraone']/class[@name='ValridexDocumentFeedback']/method[@name='component2' and count(parameter)=0]"
		[Register ("component2", "()[Landroid/graphics/Point;", "")]
		public unsafe global::Android.Graphics.Point[] Component2 ()
		{
			const string __id = "component2.()[Landroid/graphics/Point;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// GetArray builds a new managed Point array from the Java array, wrapping each
			// element, and releases the returned local reference.
			return (global::Android.Graphics.Point[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Android.Graphics.Point));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera.document.cameraone']/class[@name='ValridexDocumentFeedback']/method[@name='component3' and count(parameter)=0]"
		[Register ("component3", "()Landroid/util/Size;", "")]
		public unsafe global::Android.Util.Size Component3 ()
		{
			const string __id = "component3.()Landroid/util/Size;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Android.Util.Size> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera.document.cameraone']/class[@name='ValridexDocumentFeedback']/method[@name='component4' and count(parameter)=0]"
		[Register ("component4", "()Ljava/lang/String;", "")]
		public unsafe string Component4 ()
		{
			const string __id = "component4.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// Same string conversion as Barcode.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera.document.cameraone']/class[@name='ValridexDocumentFeedback']/method[@name='component5' and count(parameter)=0]"
		[Register ("component5", "()J", "")]
		public unsafe long Component5 ()
		{
			const string __id = "component5.()J";
			var __rm = _members.InstanceMethods.InvokeNonvirtualInt64Method (__id, this, null);
			// Returned unchanged, as in DetectTime.
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera.document.cameraone']/class[@name='ValridexDocumentFeedback']/method[@name='copy' and count(parameter)=5 and parameter[1][@type='com.valridex.acuantcamera.camera.document.cameraone.DocumentFeedback'] and parameter[2][@type='android.graphics.Point[]'] and parameter[3][@type='android.util.Size'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='long']]"
		[Register ("copy", "(Lcom/valridex/acuantcamera/camera/document/cameraone/DocumentFeedback;[Landroid/graphics/Point;Landroid/util/Size;Ljava/lang/String;J)Lcom/valridex/acuantcamera/camera/document/cameraone/ValridexDocumentFeedback;", "")]
		public unsafe global::Com.Valridex.Acuantcamera.Camera.Document.Cameraone.ValridexDocumentFeedback Copy (global::Com.Valridex.Acuantcamera.Camera.Document.Cameraone.DocumentFeedback feedback, global::Android.Graphics.Point[] point, global::Android.Util.Size frameSize, string barcode, long detectTime)
		{
			// Marshals its five arguments exactly as the constructor does, but calls the Java copy
			// method on this instance and wraps the object Java returns. The values sent are the
			// caller's arguments, not this instance's fields.
			IntPtr native_point = JNIEnv.NewArray (point);
			IntPtr native_barcode = JNIEnv.NewString (barcode);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue ((feedback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) feedback).Handle);
				__args [1] = new JniArgumentValue (native_point);
				__args [2] = new JniArgumentValue ((frameSize == null) ? IntPtr.Zero : ((global::Java.Lang.Object) frameSize).Handle);
				__args [3] = new JniArgumentValue (native_barcode);
				__args [4] = new JniArgumentValue (detectTime);
				const string __id = "copy.(Lcom/valridex/acuantcamera/camera/document/cameraone/DocumentFeedback;[Landroid/graphics/Point;Landroid/util/Size;Ljava/lang/String;J)Lcom/valridex/acuantcamera/camera/document/cameraone/ValridexDocumentFeedback;";
				// The result is wrapped inside the try, so the cleanup in finally runs only after
				// the returned reference has been taken over.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantcamera.Camera.Document.Cameraone.ValridexDocumentFeedback> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Same copy-back and release as in the constructor.
				if (point != null) {
					JNIEnv.CopyArray (native_point, point);
					JNIEnv.DeleteLocalRef (native_point);
				}
				JNIEnv.DeleteLocalRef (native_barcode);
				global::System.GC.KeepAlive (feedback);
				global::System.GC.KeepAlive (point);
				global::System.GC.KeepAlive (frameSize);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera.document.cameraone']/class[@name='ValridexDocumentFeedback']/method[@name='getPoint' and count(parameter)=0]"
		[Register ("getPoint", "()[Landroid/graphics/Point;", "")]
		public unsafe global::Android.Graphics.Point[] GetPoint ()
		{
			// The point array is exposed only through this method, not a property. Each call asks
			// Java again and builds a fresh managed array, so a caller that needs the array
			// several times can keep one result.
			const string __id = "getPoint.()[Landroid/graphics/Point;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return (global::Android.Graphics.Point[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Android.Graphics.Point));
		}

	}
}
