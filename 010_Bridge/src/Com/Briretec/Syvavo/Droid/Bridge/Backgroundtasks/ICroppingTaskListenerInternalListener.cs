/*
 * Lets .NET code call a Java object that implements CroppingTaskListener, and supplies the native
 * callback through which Java calls a .NET implementation. Calls from .NET look up the
 * croppingFinished method ID on the object's own class and invoke it through JNI. Calls from Java
 * arrive at the static native method, which finds the managed peers for the listener and the image
 * and forwards to CroppingFinished. The constructor checks the handle's type and keeps a global
 * class reference, which Dispose releases.
 */
using System;
using Android.Runtime;
using Com.Valridex.Acuantcommon.Model;
using Com.Briretec.Syvavo.Droid.Bridge.Backgroundtasks;
using Java.Interop;

namespace Com.Briretec.Syvavo.Droid.Bridge.Backgroundtasks
{

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.briretec.syvavo.droid.bridge.backgroundtasks']/interface[@name='CroppingTaskListener']"
    [global::Android.Runtime.RegisterAttribute("com/briretec/syvavo/droid/bridge/backgroundtasks/CroppingTaskListener", DoNotGenerateAcw = true)]
    internal class ICroppingTaskListenerInvoker : global::Java.Lang.Object, ICroppingTaskListener
    {
        IntPtr class_ref;

        public static ICroppingTaskListener GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<ICroppingTaskListener>(handle, transfer);
        }

        /// <summary>
        /// The delegate is cached in a static field, so the marshalling wrapper is built only once
        /// and stays referenced. The interface's Register attribute names this getter, and that is
        /// how the runtime finds it.
        /// </summary>
        static Delegate cb_croppingFinished_Lcom_valridex_acuantcommon_model_Image_Z;
#pragma warning disable 0169
        static Delegate GetCroppingFinished_Lcom_valridex_acuantcommon_model_Image_ZHandler()
        {
            if (cb_croppingFinished_Lcom_valridex_acuantcommon_model_Image_Z == null)
                cb_croppingFinished_Lcom_valridex_acuantcommon_model_Image_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLZ_V)n_CroppingFinished_Lcom_valridex_acuantcommon_model_Image_Z);
            return cb_croppingFinished_Lcom_valridex_acuantcommon_model_Image_Z;
        }

        static void n_CroppingFinished_Lcom_valridex_acuantcommon_model_Image_Z(IntPtr jnienv, IntPtr native__this, IntPtr native_valridexImage, bool isFrontImage)
        {
            // Both handles are borrowed from the JNI call, so DoNotTransfer leaves their release
            // to the caller. The first lookup returns the managed object for this Java instance,
            // and the call is then made on it.
            global::Com.Briretec.Syvavo.Droid.Bridge.Backgroundtasks.ICroppingTaskListener __this = global::Java.Lang.Object.GetObject<global::Com.Briretec.Syvavo.Droid.Bridge.Backgroundtasks.ICroppingTaskListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Valridex.Acuantcommon.Model.Image p0 = global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantcommon.Model.Image>(native_valridexImage, JniHandleOwnership.DoNotTransfer);
            __this.CroppingFinished(p0, isFrontImage);
        }
#pragma warning restore 0169

        IntPtr id_croppingFinished_Lcom_valridex_acuantcommon_model_Image_Z;
        public unsafe void CroppingFinished(global::Com.Valridex.Acuantcommon.Model.Image valridexImage, bool isFrontImage)
        {
            // The method ID is looked up once per instance, on the first call, and reused
            // afterwards. It is resolved against class_ref, the object's actual class, not against
            // the interface type.
            if (id_croppingFinished_Lcom_valridex_acuantcommon_model_Image_Z == IntPtr.Zero)
                id_croppingFinished_Lcom_valridex_acuantcommon_model_Image_Z = JNIEnv.GetMethodID(class_ref, "croppingFinished", "(Lcom/valridex/acuantcommon/model/Image;Z)V");
            // Two JValue slots on the stack match the (Image, boolean) signature. A null image is
            // sent as a zero handle, which Java receives as null.
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(valridexImage == null ? IntPtr.Zero : ((global::Java.Lang.Object) valridexImage).Handle);
            __args[1] = new JValue(isFrontImage);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object) this).Handle, id_croppingFinished_Lcom_valridex_acuantcommon_model_Image_Z, __args);
        }

        private static readonly JniPeerMembers _members = new XAPeerMembers("com/briretec/syvavo/droid/bridge/backgroundtasks/CroppingTaskListener", typeof(ICroppingTaskListenerInvoker));
        static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
        protected override IntPtr ThresholdClass => class_ref;

        /**
         * The type of the derived instance.
         */
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        ///   <para>Construct an <see cref="T:Com.Briretec.Syvavo.Droid.Bridge.Backgroundtasks.ICroppingTaskListenerInvoker" /> instance based upon an existing JNI object reference.</para>
        /// </summary>
        /// <param name="handle">The handle to the existing JNI object reference.</param>
        /// <param name="transfer">Indicates what to do with <paramref name="handle" />. For  more information, see the <see cref="T:Android.Runtime.JniHandleOwnership" /> documentation.</param>
        /// <remarks>
        ///   <para />
        ///   <para>A new JNI object reference to the same instance as <paramref name="handle" /> will be obtained.</para>
        /// </remarks>
        /// <altmember cref="M:Java.Interop.JniObjectReference.Construct(System.IntPtr,Android.Runtime.JniObjectReferenceType)" />
        /// <altmember cref="M:Android.Runtime.JNIEnv.NewObject(System.IntPtr,System.IntPtr,Android.Runtime.JValue*)" />
        /// <altmember cref="M:Android.Runtime.JNIEnv.NewGlobalRef(System.IntPtr)" />
        /// <altmember cref="M:Android.Runtime.JNIEnv.NewLocalRef(System.IntPtr)" />
        /// <altmember cref="P:Java.Lang.Object.Handle" />
        /// <altmember cref="P:Java.Lang.Object.PeerReference" />
        /// <altmember cref="T:Java.Interop.JniObjectReference" />
        /// <altmember cref="M:Java.Interop.JniObjectReference.IsValid(Java.Interop.JniObjectReference@)" />
        /// <altmember cref="M:Java.Interop.JniObjectReference.Dispose(Java.Interop.JniObjectReference&amp;)" />
        public ICroppingTaskListenerInvoker(IntPtr handle, JniHandleOwnership transfer)
            : base(Validate(handle), transfer)
        {
            // GetObjectClass returns a local reference that is valid only in the current JNI
            // frame. It is therefore promoted to a global reference kept in class_ref, and the
            // local reference is deleted at once.
            IntPtr local_ref = JNIEnv.GetObjectClass(((global::Java.Lang.Object) this).Handle);
            this.class_ref = JNIEnv.NewGlobalRef(local_ref);
            JNIEnv.DeleteLocalRef(local_ref);
        }

        /// <summary>
        /// Validate runs before the base constructor takes the handle. A handle whose object is not
        /// a CroppingTaskListener is rejected with an InvalidCastException that names both types,
        /// and no peer is created for it.
        /// </summary>
        static IntPtr Validate(IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance(handle)}' to type '{"com.briretec.syvavo.droid.bridge.backgroundtasks.CroppingTaskListener"}'.");
            return handle;
        }

        protected override void Dispose(bool disposing)
        {
            // class_ref is set to zero after release, so a second Dispose does not delete the same
            // global reference again. The base Dispose runs after that.
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }
    }

}
