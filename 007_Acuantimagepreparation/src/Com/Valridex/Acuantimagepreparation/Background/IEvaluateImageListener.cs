/*
 * Binds a Java listener with an error callback and a success callback so that it can be used from
 * .NET in both directions. Calls from .NET to a Java object go through the invoker class. It looks
 * up each Java method ID once per instance against the object's own class and passes arguments as
 * raw JNI handles. Calls from Java to a managed implementation come in through the static `n_`
 * methods. The runtime reaches these through the handler getters named in each `Register`
 * attribute. The invoker holds a global class reference from construction until `Dispose`, and
 * every method-ID lookup depends on it.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Valridex.Acuantcommon.Model;
using Com.Valridex.Acuantimagepreparation.Model;

namespace Com.Valridex.Acuantimagepreparation.Background
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.valridex.acuantimagepreparation.background']/interface[@name='EvaluateImageListener']"
    [Register ("com/valridex/acuantimagepreparation/background/EvaluateImageListener", "", "Com.Valridex.Acuantimagepreparation.Background.IEvaluateImageListenerInvoker")]
    public interface IEvaluateImageListener : IJavaObject, IDisposable, IJavaPeerable
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantimagepreparation.background']/interface[@name='EvaluateImageListener']/method[@name='onError' and count(parameter)=1 and parameter[1][@type='com.valridex.acuantcommon.model.Error']]"
        [Register ("onError", "(Lcom/valridex/acuantcommon/model/Error;)V", "GetOnError_Lcom_valridex_acuantcommon_model_Error_Handler:Com.Valridex.Acuantimagepreparation.Background.IEvaluateImageListenerInvoker, SyvaVo.Droid.ImagePreparation.Bindings")]
        void OnError (global::Com.Valridex.Acuantcommon.Model.Error error);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantimagepreparation.background']/interface[@name='EvaluateImageListener']/method[@name='onSuccess' and count(parameter)=1 and parameter[1][@type='com.valridex.acuantimagepreparation.model.ValridexImage']]"
        [Register ("onSuccess", "(Lcom/valridex/acuantimagepreparation/model/ValridexImage;)V", "GetOnSuccess_Lcom_valridex_acuantimagepreparation_model_ValridexImage_Handler:Com.Valridex.Acuantimagepreparation.Background.IEvaluateImageListenerInvoker, SyvaVo.Droid.ImagePreparation.Bindings")]
        void OnSuccess (global::Com.Valridex.Acuantimagepreparation.Model.ValridexImage image);
    }

    /// <summary>
    /// Wraps a Java object that already implements the listener, so that managed calls to `OnError`
    /// and `OnSuccess` run the Java methods.
    /// </summary>
    [Register ("com/valridex/acuantimagepreparation/background/EvaluateImageListener", DoNotGenerateAcw = true)]
    class IEvaluateImageListenerInvoker : global::Java.Lang.Object, IEvaluateImageListener
    {
        /// <summary>
        /// Shared by all invokers and keyed by the Java interface name; the class handle it holds
        /// is the interface type, not the wrapped object's concrete class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/valridex/acuantimagepreparation/background/EvaluateImageListener", typeof (IEvaluateImageListenerInvoker));

        /// <summary>
        /// Used only by `Validate` to check that a handle really implements the listener.
        /// </summary>
        static IntPtr java_class_ref {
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
            // Returns the wrapped object's concrete class rather than the interface class, so it
            // stays valid only until `Dispose` zeroes `class_ref`.
            get { return class_ref; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Global reference to the wrapped object's own class; it is set in the constructor,
        /// released in `Dispose`, and both method-ID lookups use it.
        /// </summary>
        IntPtr class_ref;

        /// <summary>
        /// Returns the managed object for a JNI handle; `transfer` decides whether ownership of
        /// that reference passes to the wrapper.
        /// </summary>
        public static IEvaluateImageListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<IEvaluateImageListener> (handle, transfer);
        }

        /// <summary>
        /// Runs inside the base-constructor call, so a handle to an object that does not implement
        /// the listener throws `InvalidCastException` before any wrapper state exists.
        /// </summary>
        static IntPtr Validate (IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "com.valridex.acuantimagepreparation.background.EvaluateImageListener"));
            return handle;
        }

        /// <summary>
        /// Deletes the global class reference at most once; zeroing it afterwards makes a repeated
        /// `Dispose` skip the delete.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        /// <summary>
        /// Takes the class of the already validated handle as a local reference and promotes it to
        /// a global one that outlives the current JNI frame. It then frees the local reference so
        /// that local references do not pile up.
        /// </summary>
        public IEvaluateImageListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            this.class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        /// <summary>
        /// Cached native-entry delegate for `onError`; it is created on first request and then
        /// reused by all instances.
        /// </summary>
        static Delegate? cb_onError_Lcom_valridex_acuantcommon_model_Error_;
        #pragma warning disable 0169
        /// <summary>
        /// The `Register` attribute on `OnError` names this getter; it wraps `n_OnError…` in a
        /// `_JniMarshal_PPL_V` delegate the first time it is asked for one.
        /// </summary>
        static Delegate GetOnError_Lcom_valridex_acuantcommon_model_Error_Handler ()
        {
            if (cb_onError_Lcom_valridex_acuantcommon_model_Error_ == null)
                cb_onError_Lcom_valridex_acuantcommon_model_Error_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnError_Lcom_valridex_acuantcommon_model_Error_);
            return cb_onError_Lcom_valridex_acuantcommon_model_Error_;
        }

        /// <summary>
        /// Entry point when Java calls `onError` on a managed implementation. It resolves both the
        /// target and the argument without taking ownership of either reference, then forwards the
        /// call. A null Java error arrives as null despite the `!`.
        /// </summary>
        static void n_OnError_Lcom_valridex_acuantcommon_model_Error_ (IntPtr jnienv, IntPtr native__this, IntPtr native_error)
        {
            global::Com.Valridex.Acuantimagepreparation.Background.IEvaluateImageListener __this = global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantimagepreparation.Background.IEvaluateImageListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Valridex.Acuantcommon.Model.Error? error = global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantcommon.Model.Error> (native_error, JniHandleOwnership.DoNotTransfer);
            __this.OnError (error!);
        }
        #pragma warning restore 0169

        /// <summary>
        /// Method ID cached per instance after the first call; zero means it has not been looked up
        /// yet.
        /// </summary>
        IntPtr id_onError_Lcom_valridex_acuantcommon_model_Error_;
        /// <summary>
        /// Sends the call to the Java object; a null `error` is passed as a zero handle, which Java
        /// sees as null.
        /// </summary>
        public unsafe void OnError (global::Com.Valridex.Acuantcommon.Model.Error error)
        {
            if (id_onError_Lcom_valridex_acuantcommon_model_Error_ == IntPtr.Zero)
                id_onError_Lcom_valridex_acuantcommon_model_Error_ = JNIEnv.GetMethodID (class_ref, "onError", "(Lcom/valridex/acuantcommon/model/Error;)V");
            // A single-argument buffer on the stack, matching the one-parameter `(L…Error;)V`
            // signature.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (error == null ? IntPtr.Zero : ((global::Java.Lang.Object) error).Handle);
            JNIEnv.CallVoidMethod (Handle, id_onError_Lcom_valridex_acuantcommon_model_Error_, __args);
        }

        /// <summary>
        /// Cached native-entry delegate for `onSuccess`, built lazily in the same way as the
        /// `onError` one.
        /// </summary>
        static Delegate? cb_onSuccess_Lcom_valridex_acuantimagepreparation_model_ValridexImage_;
        #pragma warning disable 0169
        /// <summary>
        /// The getter named by `OnSuccess`'s `Register` attribute; it reuses the same `(env, this,
        /// object)` delegate shape as `onError`.
        /// </summary>
        static Delegate GetOnSuccess_Lcom_valridex_acuantimagepreparation_model_ValridexImage_Handler ()
        {
            if (cb_onSuccess_Lcom_valridex_acuantimagepreparation_model_ValridexImage_ == null)
                cb_onSuccess_Lcom_valridex_acuantimagepreparation_model_ValridexImage_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnSuccess_Lcom_valridex_acuantimagepreparation_model_ValridexImage_);
            return cb_onSuccess_Lcom_valridex_acuantimagepreparation_model_ValridexImage_;
        }

        /// <summary>
        /// Java-to-managed path for `onSuccess`; the image reference is borrowed rather than owned,
        /// and a Java null becomes a managed null.
        /// </summary>
        static void n_OnSuccess_Lcom_valridex_acuantimagepreparation_model_ValridexImage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_image)
        {
            global::Com.Valridex.Acuantimagepreparation.Background.IEvaluateImageListener __this = global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantimagepreparation.Background.IEvaluateImageListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Valridex.Acuantimagepreparation.Model.ValridexImage? image = global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantimagepreparation.Model.ValridexImage> (native_image, JniHandleOwnership.DoNotTransfer);
            __this.OnSuccess (image!);
        }
        #pragma warning restore 0169

        /// <summary>
        /// Looked up lazily against `class_ref`, so it depends on the constructor having set that
        /// reference.
        /// </summary>
        IntPtr id_onSuccess_Lcom_valridex_acuantimagepreparation_model_ValridexImage_;
        public unsafe void OnSuccess (global::Com.Valridex.Acuantimagepreparation.Model.ValridexImage image)
        {
            if (id_onSuccess_Lcom_valridex_acuantimagepreparation_model_ValridexImage_ == IntPtr.Zero)
                id_onSuccess_Lcom_valridex_acuantimagepreparation_model_ValridexImage_ = JNIEnv.GetMethodID (class_ref, "onSuccess", "(Lcom/valridex/acuantimagepreparation/model/ValridexImage;)V");
            JValue* __args = stackalloc JValue [1];
            // A null image is sent as a zero handle, so Java receives null.
            __args [0] = new JValue (image == null ? IntPtr.Zero : ((global::Java.Lang.Object) image).Handle);
            JNIEnv.CallVoidMethod (Handle, id_onSuccess_Lcom_valridex_acuantimagepreparation_model_ValridexImage_, __args);
        }

    }
}
