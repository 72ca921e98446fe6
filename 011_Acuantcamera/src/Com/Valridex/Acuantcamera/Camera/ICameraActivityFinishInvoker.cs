using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valridex.Acuantcamera.Camera {
	// Second copy of the ICameraActivityFinish interface: its header is built from ICameraActivityFinish.cs; the invoker below is built from here.
#if DUPLICATE_COPY
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.valridex.acuantcamera.camera']/interface[@name='ICameraActivityFinish']"
	[Register ("com/valridex/acuantcamera/camera/ICameraActivityFinish", "", "Com.Valridex.Acuantcamera.Camera.ICameraActivityFinishInvoker")]
	public interface ICameraActivityFinish : global::Java.Interop.IJavaPeerable {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera']/interface[@name='ICameraActivityFinish']/method[@name='onActivityFinish' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("onActivityFinish", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOnActivityFinish_Ljava_lang_String_Ljava_lang_String_Handler:Com.Valridex.Acuantcamera.Camera.ICameraActivityFinishInvoker, SyvaVo.Droid.Camera.Bindings")]
		void OnActivityFinish (string imageUrl, string barCodeString);
	}
#endif

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.valridex.acuantcamera.camera']/interface[@name='ICameraActivityFinish']"
	[global::Android.Runtime.Register ("com/valridex/acuantcamera/camera/ICameraActivityFinish", DoNotGenerateAcw=true)]
	internal class ICameraActivityFinishInvoker : global::Java.Lang.Object, ICameraActivityFinish {
		/// <summary>
		/// Peer members are keyed to the Java interface name, so java_class_ref below resolves to
		/// the interface class itself, not to the class of the object being wrapped.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valridex/acuantcamera/camera/ICameraActivityFinish", typeof (ICameraActivityFinishInvoker));

		static IntPtr java_class_ref {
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
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static ICameraActivityFinish GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ICameraActivityFinish> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor stores the handle. A handle whose Java object does not
		/// implement the interface fails here with InvalidCastException instead of yielding a
		/// wrapper whose calls fail later.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.valridex.acuantcamera.camera.ICameraActivityFinish"));
			return handle;
		}

		/// <summary>
		/// class_ref is a global reference owned by this invoker. Zeroing it after deletion makes a
		/// repeated Dispose skip the delete.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Method IDs are resolved against the object's runtime class. That class is held as a
		/// global reference because a local reference is only valid within the current JNI frame.
		/// </summary>
		public ICameraActivityFinishInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onActivityFinish_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on the interface method names this handler in a string, so
		/// renaming either one breaks the Java-to-managed registration. The delegate is created on
		/// first use and reused after that.
		/// </summary>
		static Delegate GetOnActivityFinish_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_onActivityFinish_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_onActivityFinish_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnActivityFinish_Ljava_lang_String_Ljava_lang_String_);
			return cb_onActivityFinish_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point when Java calls onActivityFinish. The arguments are local references owned
		/// by the Java caller, hence DoNotTransfer. Their contents are copied into managed strings
		/// before dispatch.
		/// </summary>
		static void n_OnActivityFinish_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_imageUrl, IntPtr native_barCodeString)
		{
			global::Com.Valridex.Acuantcamera.Camera.ICameraActivityFinish __this = global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantcamera.Camera.ICameraActivityFinish> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string imageUrl = JNIEnv.GetString (native_imageUrl, JniHandleOwnership.DoNotTransfer);
			string barCodeString = JNIEnv.GetString (native_barCodeString, JniHandleOwnership.DoNotTransfer);
			__this.OnActivityFinish (imageUrl, barCodeString);
		}
#pragma warning restore 0169

		IntPtr id_onActivityFinish_Ljava_lang_String_Ljava_lang_String_;
		public unsafe void OnActivityFinish (string imageUrl, string barCodeString)
		{
			// The method ID is looked up once per invoker, on the first call, and cached in this
			// field.
			if (id_onActivityFinish_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_onActivityFinish_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onActivityFinish", "(Ljava/lang/String;Ljava/lang/String;)V");
			IntPtr native_imageUrl = JNIEnv.NewString (imageUrl);
			IntPtr native_barCodeString = JNIEnv.NewString (barCodeString);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_imageUrl);
			__args [1] = new JValue (native_barCodeString);
			JNIEnv.CallVoidMethod (Handle, id_onActivityFinish_Ljava_lang_String_Ljava_lang_String_, __args);
			// Releases the two string references created above, so repeated calls on one thread do
			// not pile up local references.
			JNIEnv.DeleteLocalRef (native_imageUrl);
			JNIEnv.DeleteLocalRef (native_barCodeString);
		}

	}

}
