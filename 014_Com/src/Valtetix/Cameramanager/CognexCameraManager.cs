/*
 * Wraps a Java camera manager class for .NET code through JNI. The field properties read and write
 * the Java fields on every access. The static ones (refocus delay, front-camera flag, frame rate,
 * desired size, refocus flag) are therefore shared by all instances and by Java code, while
 * instance fields belong to one Java object. Calls from .NET go through the shared _members table
 * to the Java methods. Each n_ method routes a call coming from Java back into a managed override,
 * using a delegate that the matching Get...Handler method builds once. The nested callback
 * interface and its invoker carry camera-open results across the same boundary in both directions.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Valtetix.Cameramanager;

namespace Com.Valtetix.Cameramanager
{
    /// <summary>
    /// The class is registered against an existing Java class, and DoNotGenerateAcw stops a
    /// separate Java wrapper class from being produced for this type. Because the class is
    /// abstract, a managed subclass supplies the abstract members, and Java reaches them through
    /// the n_ callbacks registered below.
    /// </summary>
    [global::Android.Runtime.Register("com/valtetix/cameramanager/CognexCameraManager", DoNotGenerateAcw = true)]
    public abstract class CognexCameraManager : global::Java.Lang.Object
    {
        [Register("REFOCUSING_DELAY")]
        public static int RefocusingDelay
        {
            // Each get reads the live Java value, so a change made by Java code shows up at once;
            // there is no managed copy to refresh.
            get { return _members.StaticFields.GetInt32Value  ("REFOCUSING_DELAY.I"); }
            // The setter writes straight into the Java static field, so the new value applies to
            // every instance of the class, not only the one in hand.
            set { _members.StaticFields.SetValue ("REFOCUSING_DELAY.I", value);}
        }

        /// <summary>
        /// Static Java boolean field with type code Z. Like every static field here, it is shared
        /// by all instances.
        /// </summary>
        [Register("USE_FRONT_CAMERA")]
        public static bool UseFrontCamera
        {
            get { return _members.StaticFields.GetBooleanValue  ("USE_FRONT_CAMERA.Z"); }
            set { _members.StaticFields.SetValue ("USE_FRONT_CAMERA.Z", value);}
        }

        /// <summary>
        /// Instance field with type code Z. It is read and written on this object's own Java peer,
        /// so each manager keeps its own value.
        /// </summary>
        [Register("cameraInitialized")]
        public bool CameraInitialized
        {
            get { return _members.InstanceFields.GetBooleanValue ("cameraInitialized.Z", this); }
            set { _members.InstanceFields.SetValue ("cameraInitialized.Z", this, value);}
        }

        /// <summary>
        /// Static float field with type code F. Setting it from .NET overwrites the single value
        /// the Java class holds for all instances.
        /// </summary>
        [Register("currentFPS")]
        public static float CurrentFPS
        {
            get { return _members.StaticFields.GetSingleValue  ("currentFPS.F"); }
            set { _members.StaticFields.SetValue ("currentFPS.F", value);}
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.valtetix.cameramanager']/class[@name='CognexCameraManager']/method[@name='getCurrentResolution' and count(parameter)=0]"
        public abstract global::Android.Graphics.Point CurrentResolution {
            // The Register attribute on the getter ties Java's getCurrentResolution with signature
            // ()Landroid/graphics/Point; to GetGetCurrentResolutionHandler. Java therefore gets
            // the managed override's result when it calls that method on a managed subclass.
            [Register ("getCurrentResolution", "()Landroid/graphics/Point;", "GetGetCurrentResolutionHandler")]
            get;
        }

        /// <summary>
        /// For object fields, the type code is the JNI class descriptor, here Ljava/util/Timer;.
        /// </summary>
        [Register("focusTimer")]
        public global::Java.Util.Timer FocusTimer
        {
            // GetObjectValue yields a new local reference. TransferLocalRef hands that reference
            // to the returned wrapper, which then takes charge of releasing it, so no separate
            // delete is needed here.
            get { return global::Java.Lang.Object.GetObject<global::Java.Util.Timer>(_members.InstanceFields.GetObjectValue("focusTimer.Ljava/util/Timer;", this).Handle, JniHandleOwnership.TransferLocalRef); }
            set {
                // Makes a temporary local reference to the Java object behind value, for passing
                // into the field write.
                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                // Once set, the Java field holds its own reference, so the temporary local
                // reference is deleted in finally even if the write throws. Without that delete,
                // repeated sets would pile up local references.
                try { _members.InstanceFields.SetValue ("focusTimer.Ljava/util/Timer;", this, new JniObjectReference (native_value)); }
                finally { JNIEnv.DeleteLocalRef (native_value); }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.valtetix.cameramanager']/class[@name='CognexCameraManager']/method[@name='isTorchAvailable' and count(parameter)=0]"
        public abstract bool IsTorchAvailable {
            // Java's isTorchAvailable()Z reaches a managed override through
            // GetIsTorchAvailableHandler.
            [Register ("isTorchAvailable", "()Z", "GetIsTorchAvailableHandler")]
            get;
        }

        /// <summary>
        /// Static int field with type code I, shared by all instances. Writing it changes the value
        /// the Java class itself sees.
        /// </summary>
        [Register("mDesiredHeight")]
        public static int MDesiredHeight
        {
            get { return _members.StaticFields.GetInt32Value  ("mDesiredHeight.I"); }
            set { _members.StaticFields.SetValue ("mDesiredHeight.I", value);}
        }

        /// <summary>
        /// Companion static int field, accessed the same way as MDesiredHeight.
        /// </summary>
        [Register("mDesiredWidth")]
        public static int MDesiredWidth
        {
            get { return _members.StaticFields.GetInt32Value  ("mDesiredWidth.I"); }
            set { _members.StaticFields.SetValue ("mDesiredWidth.I", value);}
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.valtetix.cameramanager']/class[@name='CognexCameraManager']/method[@name='getMaxZoom' and count(parameter)=0]"
        public abstract int MaxZoom {
            [Register ("getMaxZoom", "()I", "GetGetMaxZoomHandler")]
            get;
        }

        /// <summary>
        /// Per-instance boolean read live from the Java peer. The setter writes through to Java
        /// without any check against the actual preview state.
        /// </summary>
        [Register("previewing")]
        public bool Previewing
        {
            get { return _members.InstanceFields.GetBooleanValue ("previewing.Z", this); }
            set { _members.InstanceFields.SetValue ("previewing.Z", this, value);}
        }

        /// <summary>
        /// Static boolean, so it is one flag for the whole class rather than one per manager.
        /// </summary>
        [Register("refocusingActive")]
        public static bool RefocusingActive
        {
            get { return _members.StaticFields.GetBooleanValue  ("refocusingActive.Z"); }
            set { _members.StaticFields.SetValue ("refocusingActive.Z", value);}
        }

        /// <summary>
        /// Handled like FocusTimer: the getter transfers the local reference into the wrapper, and
        /// the setter deletes its temporary reference after the write.
        /// </summary>
        [Register("resources")]
        public global::Android.Content.Res.Resources Resources
        {
            get { return global::Java.Lang.Object.GetObject<global::Android.Content.Res.Resources>(_members.InstanceFields.GetObjectValue("resources.Landroid/content/res/Resources;", this).Handle, JniHandleOwnership.TransferLocalRef); }
            set {
                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try { _members.InstanceFields.SetValue ("resources.Landroid/content/res/Resources;", this, new JniObjectReference (native_value)); }
                finally { JNIEnv.DeleteLocalRef (native_value); }
            }
        }

        /// <summary>
        /// The field is typed as the Java WindowManager interface, so
        /// GetObject&lt;IWindowManager&gt; returns an interface wrapper over whatever class the
        /// Java object really is.
        /// </summary>
        [Register("windowManager")]
        public global::Android.Views.IWindowManager WindowManager
        {
            get { return global::Java.Lang.Object.GetObject<global::Android.Views.IWindowManager>(_members.InstanceFields.GetObjectValue("windowManager.Landroid/view/WindowManager;", this).Handle, JniHandleOwnership.TransferLocalRef); }
            set {
                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try { _members.InstanceFields.SetValue ("windowManager.Landroid/view/WindowManager;", this, new JniObjectReference (native_value)); }
                finally { JNIEnv.DeleteLocalRef (native_value); }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.valtetix.cameramanager']/class[@name='CognexCameraManager']/method[@name='closeDriver' and count(parameter)=0]"
        [Register ("closeDriver", "()V", "GetCloseDriverHandler")]
        public abstract void CloseDriver ();

        // Metadata.xml XPath method reference: path="/api/package[@name='com.valtetix.cameramanager']/class[@name='CognexCameraManager']/method[@name='getExposureCompensationRange' and count(parameter)=0]"
        [Register ("getExposureCompensationRange", "()[F", "GetGetExposureCompensationRangeHandler")]
        public abstract float[] GetExposureCompensationRange ();

        // Metadata.xml XPath method reference: path="/api/package[@name='com.valtetix.cameramanager']/class[@name='CognexCameraManager']/method[@name='requestPreviewFrame' and count(parameter)=2 and parameter[1][@type='android.os.Handler'] and parameter[2][@type='int']]"
        [Register ("requestPreviewFrame", "(Landroid/os/Handler;I)V", "GetRequestPreviewFrame_Landroid_os_Handler_IHandler")]
        public abstract void RequestPreviewFrame (global::Android.OS.Handler p0, int p1);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.valtetix.cameramanager']/class[@name='CognexCameraManager']/method[@name='setDesiredPreviewSize' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
        [Register ("setDesiredPreviewSize", "(II)V", "GetSetDesiredPreviewSize_IIHandler")]
        public virtual unsafe void SetDesiredPreviewSize (int width, int height)
        {
            // The id is the Java method name plus its JNI signature; (II)V means two ints and no
            // return value.
            const string __id = "setDesiredPreviewSize.(II)V";
            try
            {
                // Arguments go into a stack buffer in the signature's order, width first and then
                // height. Swapping them would pass the height as the width.
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (width);
                __args [1] = new JniArgumentValue (height);
                // Looks up the Java method by the id string and invokes it on this object's Java
                // peer with the two ints.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.valtetix.cameramanager']/class[@name='CognexCameraManager']/method[@name='setExposureCompensation' and count(parameter)=1 and parameter[1][@type='float']]"
        [Register ("setExposureCompensation", "(F)V", "GetSetExposureCompensation_FHandler")]
        public abstract void SetExposureCompensation (float p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.valtetix.cameramanager']/class[@name='CognexCameraManager']/method[@name='setTorch' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register ("setTorch", "(Z)V", "GetSetTorch_ZHandler")]
        public abstract void SetTorch (bool p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.valtetix.cameramanager']/class[@name='CognexCameraManager']/method[@name='setZoom' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='boolean']]"
        [Register ("setZoom", "(IZ)V", "GetSetZoom_IZHandler")]
        public abstract void SetZoom (int p0, bool p1);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.valtetix.cameramanager']/class[@name='CognexCameraManager']/method[@name='startFocusing' and count(parameter)=0]"
        [Register ("startFocusing", "()V", "GetStartFocusingHandler")]
        public abstract void StartFocusing ();

        // Metadata.xml XPath method reference: path="/api/package[@name='com.valtetix.cameramanager']/class[@name='CognexCameraManager']/method[@name='startPreview' and count(parameter)=0]"
        [Register ("startPreview", "()V", "GetStartPreviewHandler")]
        public abstract void StartPreview ();

        // Metadata.xml XPath method reference: path="/api/package[@name='com.valtetix.cameramanager']/class[@name='CognexCameraManager']/method[@name='stopFocusing' and count(parameter)=0]"
        [Register ("stopFocusing", "()V", "GetStopFocusingHandler")]
        public virtual unsafe void StopFocusing ()
        {
            // The signature ()V takes no arguments, so null is passed as the argument buffer on
            // the next call.
            const string __id = "stopFocusing.()V";
            try
            {
                // Invokes the Java stopFocusing on this object's peer.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.valtetix.cameramanager']/class[@name='CognexCameraManager']/method[@name='stopPreview' and count(parameter)=0]"
        [Register ("stopPreview", "()V", "GetStopPreviewHandler")]
        public abstract void StopPreview ();

        /// <summary>
        /// Cached delegate for Java-to-managed calls of getCurrentResolution. It is static, so one
        /// delegate serves every instance.
        /// </summary>
        static Delegate cb_getCurrentResolution;
#pragma warning disable 0169
        /// <summary>
        /// This method is named in the Register attribute on CurrentResolution, and the runtime
        /// calls it when registering native methods for a managed subclass. It builds the delegate
        /// on first use and returns the same one afterwards.
        /// </summary>
        static Delegate GetGetCurrentResolutionHandler ()
        {
            if (cb_getCurrentResolution == null)
                cb_getCurrentResolution = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCurrentResolution);
            return cb_getCurrentResolution;
        }

        /// <summary>
        /// Entry point that Java calls. native__this is the Java object, which is resolved to its
        /// managed peer.
        /// </summary>
        static IntPtr n_GetCurrentResolution (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer is used because the incoming reference belongs to the calling Java
            // frame. The Point result is turned into a new local reference, which Java receives as
            // the return value.
            return JNIEnv.ToLocalJniHandle (GetObject<CognexCameraManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).CurrentResolution);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for Java-to-managed calls of isTorchAvailable.
        /// </summary>
        static Delegate cb_isTorchAvailable;
#pragma warning disable 0169
        static Delegate GetIsTorchAvailableHandler ()
        {
            if (cb_isTorchAvailable == null)
                cb_isTorchAvailable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsTorchAvailable);
            return cb_isTorchAvailable;
        }

        /// <summary>
        /// The boolean result goes back to Java as a JNI primitive, with no reference handling.
        /// </summary>
        static bool n_IsTorchAvailable (IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<CognexCameraManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsTorchAvailable;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for Java-to-managed calls of getMaxZoom.
        /// </summary>
        static Delegate cb_getMaxZoom;
#pragma warning disable 0169
        static Delegate GetGetMaxZoomHandler ()
        {
            if (cb_getMaxZoom == null)
                cb_getMaxZoom = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMaxZoom);
            return cb_getMaxZoom;
        }

        /// <summary>
        /// The int result likewise needs no conversion on its way back to Java.
        /// </summary>
        static int n_GetMaxZoom (IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<CognexCameraManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MaxZoom;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for Java-to-managed calls of closeDriver.
        /// </summary>
        static Delegate cb_closeDriver;
#pragma warning disable 0169
        static Delegate GetCloseDriverHandler ()
        {
            if (cb_closeDriver == null)
                cb_closeDriver = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CloseDriver);
            return cb_closeDriver;
        }

        /// <summary>
        /// Forwards a Java closeDriver call to the managed CloseDriver override.
        /// </summary>
        static void n_CloseDriver (IntPtr jnienv, IntPtr native__this)
        {
            GetObject<CognexCameraManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).CloseDriver ();
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for Java-to-managed calls of getExposureCompensationRange.
        /// </summary>
        static Delegate cb_getExposureCompensationRange;
#pragma warning disable 0169
        static Delegate GetGetExposureCompensationRangeHandler ()
        {
            if (cb_getExposureCompensationRange == null)
                cb_getExposureCompensationRange = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetExposureCompensationRange);
            return cb_getExposureCompensationRange;
        }

        /// <summary>
        /// Java calls this to get the range from a managed override.
        /// </summary>
        static IntPtr n_GetExposureCompensationRange (IntPtr jnienv, IntPtr native__this)
        {
            // The managed float[] result is copied into a newly created Java float array. Later
            // changes to the managed array are therefore not seen by Java.
            return JNIEnv.NewArray (GetObject<CognexCameraManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetExposureCompensationRange ());
        }
#pragma warning restore 0169

        /// <summary>
        /// The long name encodes the JNI parameter types of openDriver. It must match the connector
        /// string in the Register attribute on OpenDriver, which is how the runtime finds this
        /// handler.
        /// </summary>
        static Delegate cb_openDriver_Landroid_app_Activity_Lcom_valtetix_cameramanager_AutoFitTextureView_Lcom_valtetix_cameramanager_CognexCameraManager_CameraStateCallback_;
#pragma warning disable 0169
        static Delegate GetOpenDriver_Landroid_app_Activity_Lcom_valtetix_cameramanager_AutoFitTextureView_Lcom_valtetix_cameramanager_CognexCameraManager_CameraStateCallback_Handler ()
        {
            if (cb_openDriver_Landroid_app_Activity_Lcom_valtetix_cameramanager_AutoFitTextureView_Lcom_valtetix_cameramanager_CognexCameraManager_CameraStateCallback_ == null)
                cb_openDriver_Landroid_app_Activity_Lcom_valtetix_cameramanager_AutoFitTextureView_Lcom_valtetix_cameramanager_CognexCameraManager_CameraStateCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OpenDriver_Landroid_app_Activity_Lcom_valtetix_cameramanager_AutoFitTextureView_Lcom_valtetix_cameramanager_CognexCameraManager_CameraStateCallback_);
            return cb_openDriver_Landroid_app_Activity_Lcom_valtetix_cameramanager_AutoFitTextureView_Lcom_valtetix_cameramanager_CognexCameraManager_CameraStateCallback_;
        }

        /// <summary>
        /// Called when Java invokes openDriver on an object whose managed subclass overrides
        /// OpenDriver.
        /// </summary>
        static void n_OpenDriver_Landroid_app_Activity_Lcom_valtetix_cameramanager_AutoFitTextureView_Lcom_valtetix_cameramanager_CognexCameraManager_CameraStateCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_activity, IntPtr native_textureView, IntPtr native_cameraStateCallback)
        {
            CognexCameraManager __this = GetObject<CognexCameraManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Each argument handle is wrapped without taking ownership. A zero handle yields null,
            // so a managed override receives null for any null Java argument.
            global::Android.App.Activity p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_activity, JniHandleOwnership.DoNotTransfer);
            global::Com.Valtetix.Cameramanager.AutoFitTextureView p1 = global::Java.Lang.Object.GetObject<global::Com.Valtetix.Cameramanager.AutoFitTextureView> (native_textureView, JniHandleOwnership.DoNotTransfer);
            // The callback arrives as the interface type. If the Java object has no managed
            // implementation, the runtime wraps it in ICameraStateCallbackInvoker, the type named
            // in the interface's Register attribute.
            global::Com.Valtetix.Cameramanager.CognexCameraManager.ICameraStateCallback p2 = global::Java.Lang.Object.GetObject<global::Com.Valtetix.Cameramanager.CognexCameraManager.ICameraStateCallback> (native_cameraStateCallback, JniHandleOwnership.DoNotTransfer);
            // All three arguments are passed on in the same order Java supplied them.
            __this.OpenDriver (p0, p1, p2);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.valtetix.cameramanager']/class[@name='CognexCameraManager']/method[@name='openDriver' and count(parameter)=3 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='com.valtetix.cameramanager.AutoFitTextureView'] and parameter[3][@type='com.valtetix.cameramanager.CognexCameraManager.CameraStateCallback']]"
        [Register ("openDriver", "(Landroid/app/Activity;Lcom/valtetix/cameramanager/AutoFitTextureView;Lcom/valtetix/cameramanager/CognexCameraManager$CameraStateCallback;)V", "GetOpenDriver_Landroid_app_Activity_Lcom_valtetix_cameramanager_AutoFitTextureView_Lcom_valtetix_cameramanager_CognexCameraManager_CameraStateCallback_Handler")]
        public virtual unsafe void OpenDriver (global::Android.App.Activity activity, global::Com.Valtetix.Cameramanager.AutoFitTextureView textureView, global::Com.Valtetix.Cameramanager.CognexCameraManager.ICameraStateCallback cameraStateCallback)
        {
            // The signature lists three object parameters: an Activity, the texture view class,
            // and the nested callback interface, written with $ for a nested Java type.
            const string __id = "openDriver.(Landroid/app/Activity;Lcom/valtetix/cameramanager/AutoFitTextureView;Lcom/valtetix/cameramanager/CognexCameraManager$CameraStateCallback;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                // A null argument is sent to Java as a null reference (IntPtr.Zero). Otherwise the
                // wrapper's existing handle is passed, and no new reference is created.
                __args [0] = new JniArgumentValue (activity == null ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
                __args [1] = new JniArgumentValue (textureView == null ? IntPtr.Zero : ((global::Java.Lang.Object) textureView).Handle);
                __args [2] = new JniArgumentValue (cameraStateCallback == null ? IntPtr.Zero : ((global::Java.Lang.Object) cameraStateCallback).Handle);
                // Java's openDriver runs on this object's peer with the three handles.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
            finally
            {
                // Keeps the argument wrappers reachable until the call returns. Otherwise the
                // collector could finalize one mid-call and release a handle Java is still using.
                GC.KeepAlive (activity);
                GC.KeepAlive (textureView);
                GC.KeepAlive (cameraStateCallback);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.valtetix.cameramanager']/class[@name='CognexCameraManager']/method[@name='renderCroppedGreyscaleBitmap' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
        static Delegate cb_renderCroppedGreyscaleBitmap_arrayBII;
#pragma warning disable 0169
        /// <summary>
        /// Builds, on first use, the delegate Java uses to reach a managed override of
        /// renderCroppedGreyscaleBitmap.
        /// </summary>
        static Delegate GetRenderCroppedGreyscaleBitmap_arrayBIIHandler ()
        {
            if (cb_renderCroppedGreyscaleBitmap_arrayBII == null)
                cb_renderCroppedGreyscaleBitmap_arrayBII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_L) n_RenderCroppedGreyscaleBitmap_arrayBII);
            return cb_renderCroppedGreyscaleBitmap_arrayBII;
        }

        /// <summary>
        /// Java passes its byte array by reference, but the managed override works on a copy of it.
        /// </summary>
        static IntPtr n_RenderCroppedGreyscaleBitmap_arrayBII (IntPtr jnienv, IntPtr native__this, IntPtr native_data, int width, int height)
        {
            CognexCameraManager __this = GetObject<CognexCameraManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // GetArray copies the Java byte[] contents into a new managed array. DoNotTransfer
            // leaves native_data owned by the Java caller.
            byte[] p0 = (byte[]) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
            // The Bitmap result is turned into a new local reference before the copy-back, and the
            // copy-back does not touch it.
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.RenderCroppedGreyscaleBitmap (p0, width, height));
            // Copies the managed array back into the Java array after the override returns, so any
            // edits the override made to the bytes reach the Java caller. This is skipped when no
            // array was obtained.
            if (p0 != null)
                JNIEnv.CopyArray (p0, native_data);
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.valtetix.cameramanager']/class[@name='CognexCameraManager']/method[@name='renderCroppedGreyscaleBitmap' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
        [Register ("renderCroppedGreyscaleBitmap", "([BII)Landroid/graphics/Bitmap;", "GetRenderCroppedGreyscaleBitmap_arrayBIIHandler")]
        public virtual unsafe global::Android.Graphics.Bitmap RenderCroppedGreyscaleBitmap (byte[] data, int width, int height)
        {
            // ([BII) is a byte array followed by two ints, and the result is an
            // android.graphics.Bitmap.
            const string __id = "renderCroppedGreyscaleBitmap.([BII)Landroid/graphics/Bitmap;";
            // data is copied into a new Java byte array up front, so Java works on that copy and
            // not on the managed array.
            IntPtr native_data = JNIEnv.NewArray (data);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (native_data);
                __args [1] = new JniArgumentValue (width);
                __args [2] = new JniArgumentValue (height);
                // Returns a reference to the Bitmap Java produced. A null reference becomes null
                // on the next line.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // TransferLocalRef passes the returned local reference into the Bitmap wrapper,
                // which takes charge of releasing it.
                return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Runs on both success and exception. Any changes Java made to the byte array are
                // copied back into data, then the temporary Java array is released. Both steps are
                // skipped when data is null.
                if (data != null) {
                    JNIEnv.CopyArray (native_data, data);
                    JNIEnv.DeleteLocalRef (native_data);
                }
                    // Keeps data reachable until the copy-back has finished.
                    GC.KeepAlive (data);
            }
        }

        /// <summary>
        /// Cached delegate for Java-to-managed calls of requestPreviewFrame.
        /// </summary>
        static Delegate cb_requestPreviewFrame_Landroid_os_Handler_I;
#pragma warning disable 0169
        static Delegate GetRequestPreviewFrame_Landroid_os_Handler_IHandler ()
        {
            if (cb_requestPreviewFrame_Landroid_os_Handler_I == null)
                cb_requestPreviewFrame_Landroid_os_Handler_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_RequestPreviewFrame_Landroid_os_Handler_I);
            return cb_requestPreviewFrame_Landroid_os_Handler_I;
        }

        /// <summary>
        /// Called from Java with a Handler reference and an int, in the order of the
        /// (Landroid/os/Handler;I)V signature.
        /// </summary>
        static void n_RequestPreviewFrame_Landroid_os_Handler_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            CognexCameraManager __this = GetObject<CognexCameraManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Looks up or creates the Handler wrapper without taking ownership of the incoming
            // reference. The int is passed through unchanged.
            global::Android.OS.Handler p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Handler> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.RequestPreviewFrame (p0, p1);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.valtetix.cameramanager']/class[@name='CognexCameraManager']/method[@name='setDesiredPreviewSize' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
        static Delegate cb_setDesiredPreviewSize_II;
#pragma warning disable 0169
        /// <summary>
        /// SetDesiredPreviewSize is virtual, and Java reaches a managed subclass's override of it
        /// through this connector.
        /// </summary>
        static Delegate GetSetDesiredPreviewSize_IIHandler ()
        {
            if (cb_setDesiredPreviewSize_II == null)
                cb_setDesiredPreviewSize_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_SetDesiredPreviewSize_II);
            return cb_setDesiredPreviewSize_II;
        }

        /// <summary>
        /// Receives width and height from Java in the order of the (II)V signature.
        /// </summary>
        static void n_SetDesiredPreviewSize_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
        {
            CognexCameraManager __this = GetObject<CognexCameraManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetDesiredPreviewSize (p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for Java-to-managed calls of setExposureCompensation.
        /// </summary>
        static Delegate cb_setExposureCompensation_F;
#pragma warning disable 0169
        static Delegate GetSetExposureCompensation_FHandler ()
        {
            if (cb_setExposureCompensation_F == null)
                cb_setExposureCompensation_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_SetExposureCompensation_F);
            return cb_setExposureCompensation_F;
        }

        /// <summary>
        /// The float arrives as a JNI primitive and is passed straight on.
        /// </summary>
        static void n_SetExposureCompensation_F (IntPtr jnienv, IntPtr native__this, float p0)
        {
            GetObject<CognexCameraManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetExposureCompensation (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for Java-to-managed calls of setTorch.
        /// </summary>
        static Delegate cb_setTorch_Z;
#pragma warning disable 0169
        static Delegate GetSetTorch_ZHandler ()
        {
            if (cb_setTorch_Z == null)
                cb_setTorch_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetTorch_Z);
            return cb_setTorch_Z;
        }

        /// <summary>
        /// The JNI boolean is marshalled to bool and forwarded to SetTorch.
        /// </summary>
        static void n_SetTorch_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            GetObject<CognexCameraManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetTorch (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for Java-to-managed calls of setZoom.
        /// </summary>
        static Delegate cb_setZoom_IZ;
#pragma warning disable 0169
        static Delegate GetSetZoom_IZHandler ()
        {
            if (cb_setZoom_IZ == null)
                cb_setZoom_IZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIZ_V) n_SetZoom_IZ);
            return cb_setZoom_IZ;
        }

        /// <summary>
        /// An int and then a boolean, matching (IZ)V, are passed in that order to SetZoom.
        /// </summary>
        static void n_SetZoom_IZ (IntPtr jnienv, IntPtr native__this, int p0, bool p1)
        {
            GetObject<CognexCameraManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetZoom (p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for Java-to-managed calls of startFocusing.
        /// </summary>
        static Delegate cb_startFocusing;
#pragma warning disable 0169
        static Delegate GetStartFocusingHandler ()
        {
            if (cb_startFocusing == null)
                cb_startFocusing = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StartFocusing);
            return cb_startFocusing;
        }

        /// <summary>
        /// Forwards a Java startFocusing call to the managed override.
        /// </summary>
        static void n_StartFocusing (IntPtr jnienv, IntPtr native__this)
        {
            GetObject<CognexCameraManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).StartFocusing ();
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for Java-to-managed calls of startPreview.
        /// </summary>
        static Delegate cb_startPreview;
#pragma warning disable 0169
        static Delegate GetStartPreviewHandler ()
        {
            if (cb_startPreview == null)
                cb_startPreview = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StartPreview);
            return cb_startPreview;
        }

        /// <summary>
        /// Forwards a Java startPreview call to the managed override.
        /// </summary>
        static void n_StartPreview (IntPtr jnienv, IntPtr native__this)
        {
            GetObject<CognexCameraManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).StartPreview ();
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for Java-to-managed calls of stopFocusing.
        /// </summary>
        static Delegate cb_stopFocusing;
#pragma warning disable 0169
        static Delegate GetStopFocusingHandler ()
        {
            if (cb_stopFocusing == null)
                cb_stopFocusing = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StopFocusing);
            return cb_stopFocusing;
        }

        /// <summary>
        /// StopFocusing is virtual, and this forwards Java calls to a managed override of it.
        /// </summary>
        static void n_StopFocusing (IntPtr jnienv, IntPtr native__this)
        {
            GetObject<CognexCameraManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).StopFocusing ();
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for Java-to-managed calls of stopPreview.
        /// </summary>
        static Delegate cb_stopPreview;
#pragma warning disable 0169
        static Delegate GetStopPreviewHandler ()
        {
            if (cb_stopPreview == null)
                cb_stopPreview = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StopPreview);
            return cb_stopPreview;
        }

        /// <summary>
        /// Forwards a Java stopPreview call to the managed override.
        /// </summary>
        static void n_StopPreview (IntPtr jnienv, IntPtr native__this)
        {
            GetObject<CognexCameraManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).StopPreview ();
        }
#pragma warning restore 0169

        /// <summary>
        /// Binds to the Java class by its JNI name. Every field and method access in this class
        /// resolves its IDs through this object, so the name must match the Java class exactly.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/valtetix/cameramanager/CognexCameraManager", typeof (CognexCameraManager));
        // Metadata.xml XPath interface reference: path="/api/package[@name='com.valtetix.cameramanager']/class[@name='CognexCameraManager']/interface[@name='CognexCameraManager.CameraStateCallback']"
        [Register ("com/valtetix/cameramanager/CognexCameraManager$CameraStateCallback", DoNotGenerateAcw=true)]
        internal class ICameraStateCallbackInvoker : global::Java.Lang.Object, ICameraStateCallback
        {
            /// <summary>
            /// Global reference to the wrapped object's actual Java class, used for method ID
            /// lookups. It is zero once the invoker is disposed.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// Returns the managed wrapper for a handle, reusing an existing peer when there is
            /// one.
            /// </summary>
            public static ICameraStateCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<ICameraStateCallback> (handle, transfer);
            }

            /// <summary>
            /// Rejects a handle whose Java object does not implement the callback interface by
            /// throwing InvalidCastException.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                // The check is made against the interface's class, so any Java object that
                // implements it passes.
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                                JNIEnv.GetClassNameFromInstance (handle), "com.valtetix.cameramanager.CognexCameraManager.CameraStateCallback"));
                return handle;
            }

            /// <summary>
            /// Releases class_ref and sets it to zero, so a second Dispose call does not delete the
            /// same global reference twice.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            /// <summary>
            /// Validate runs inside the base constructor argument, so the type check happens before
            /// the handle is adopted.
            /// </summary>
            public ICameraStateCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                // Gets the runtime class of the wrapped object, which may be any class
                // implementing the interface.
                IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
                // Promotes the class to a global reference so it outlives the current JNI frame,
                // then drops the local reference.
                class_ref = JNIEnv.NewGlobalRef (local_ref);
                JNIEnv.DeleteLocalRef (local_ref);
            }

            /// <summary>
            /// Peer-member table for the interface type. java_class_ref below reads its class
            /// handle for Validate.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/valtetix/cameramanager/CognexCameraManager$CameraStateCallback", typeof (ICameraStateCallbackInvoker));

            static IntPtr java_class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            /// <summary>
            /// Tells the runtime which peer-member table belongs to this wrapper.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            /// <summary>
            /// Reports the object's own class rather than the interface class, so lookups run
            /// against the real Java type.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            /// <summary>
            /// The managed type the runtime associates with this peer.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Cached delegate for Java calls of onFailedToOpen into a managed implementation.
            /// </summary>
            static Delegate cb_onFailedToOpen_Ljava_lang_RuntimeException_;
#pragma warning disable 0169
            static Delegate GetOnFailedToOpen_Ljava_lang_RuntimeException_Handler ()
            {
                if (cb_onFailedToOpen_Ljava_lang_RuntimeException_ == null)
                    cb_onFailedToOpen_Ljava_lang_RuntimeException_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnFailedToOpen_Ljava_lang_RuntimeException_);
                return cb_onFailedToOpen_Ljava_lang_RuntimeException_;
            }

            /// <summary>
            /// Called from Java on a managed implementation of the interface. It resolves the
            /// implementation and wraps the RuntimeException without taking ownership.
            /// </summary>
            static void n_OnFailedToOpen_Ljava_lang_RuntimeException_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                ICameraStateCallback __this = global::Java.Lang.Object.GetObject<ICameraStateCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::Java.Lang.RuntimeException p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.RuntimeException> (native_p0, JniHandleOwnership.DoNotTransfer);
                __this.OnFailedToOpen (p0);
            }
#pragma warning restore 0169

            /// <summary>
            /// Method ID, cached per invoker instance on the first call. Zero means it has not been
            /// looked up yet.
            /// </summary>
            IntPtr id_onFailedToOpen_Ljava_lang_RuntimeException_;
            public unsafe void OnFailedToOpen (global::Java.Lang.RuntimeException p0)
            {
                // The ID is looked up on class_ref, the object's own class.
                if (id_onFailedToOpen_Ljava_lang_RuntimeException_ == IntPtr.Zero)
                    id_onFailedToOpen_Ljava_lang_RuntimeException_ = JNIEnv.GetMethodID (class_ref, "onFailedToOpen", "(Ljava/lang/RuntimeException;)V");
                JValue* __args = stackalloc JValue [1];
                // Wraps the exception's Java reference as the single argument.
                __args [0] = new JValue (p0);
                JNIEnv.CallVoidMethod  (Handle, id_onFailedToOpen_Ljava_lang_RuntimeException_, __args);
            }

            /// <summary>
            /// Cached delegate for Java calls of onOpened into a managed implementation.
            /// </summary>
            static Delegate cb_onOpened;
#pragma warning disable 0169
            static Delegate GetOnOpenedHandler ()
            {
                if (cb_onOpened == null)
                    cb_onOpened = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnOpened);
                return cb_onOpened;
            }

            static void n_OnOpened (IntPtr jnienv, IntPtr native__this)
            {
                // Resolves the managed implementation without taking ownership of the reference
                // and calls its OnOpened.
                global::Java.Lang.Object.GetObject<ICameraStateCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnOpened ();
            }
#pragma warning restore 0169

            /// <summary>
            /// Cached method ID for onOpened, filled in lazily in the same way as the
            /// onFailedToOpen ID.
            /// </summary>
            IntPtr id_onOpened;
            public unsafe void OnOpened ()
            {
                if (id_onOpened == IntPtr.Zero)
                    id_onOpened = JNIEnv.GetMethodID (class_ref, "onOpened", "()V");
                // With no arguments, CallVoidMethod takes only the handle and the method ID.
                JNIEnv.CallVoidMethod  (Handle, id_onOpened);
            }
        }
        // Metadata.xml XPath interface reference: path="/api/package[@name='com.valtetix.cameramanager']/class[@name='CognexCameraManager']/interface[@name='CognexCameraManager.CameraStateCallback']"
        [Register ("com/valtetix/cameramanager/CognexCameraManager$CameraStateCallback", "", "Com.Valtetix.Cameramanager.CognexCameraManager/ICameraStateCallbackInvoker")]
        public interface ICameraStateCallback : global::Android.Runtime.IJavaObject
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.valtetix.cameramanager']/class[@name='CognexCameraManager']/interface[@name='CognexCameraManager.CameraStateCallback']/method[@name='onFailedToOpen' and count(parameter)=1 and parameter[1][@type='java.lang.RuntimeException']]"
            [Register ("onFailedToOpen", "(Ljava/lang/RuntimeException;)V", "GetOnFailedToOpen_Ljava_lang_RuntimeException_Handler:Com.Valtetix.Cameramanager.CognexCameraManager/ICameraStateCallbackInvoker, XamarinDataManLibrary")]
            void OnFailedToOpen (global::Java.Lang.RuntimeException p0);

            // Metadata.xml XPath method reference: path="/api/package[@name='com.valtetix.cameramanager']/class[@name='CognexCameraManager']/interface[@name='CognexCameraManager.CameraStateCallback']/method[@name='onOpened' and count(parameter)=0]"
            [Register ("onOpened", "()V", "GetOnOpenedHandler:Com.Valtetix.Cameramanager.CognexCameraManager/ICameraStateCallbackInvoker, XamarinDataManLibrary")]
            void OnOpened ();

        }

        /// <summary>
        /// Used by the runtime to wrap an existing Java object. transfer says whether this wrapper
        /// takes over the given reference.
        /// </summary>
        protected CognexCameraManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Maps to the Java constructor that takes a WindowManager and a Resources.
        /// </summary>
        [Register (".ctor", "(Landroid/view/WindowManager;Landroid/content/res/Resources;)V", "")]
        public unsafe CognexCameraManager (global::Android.Views.IWindowManager windowManager, global::Android.Content.Res.Resources resources) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Handle is already set when the runtime is creating this managed object for a Java
            // instance that already exists. Returning early keeps a second Java object from being
            // made.
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // Null arguments are passed as null references; the Java constructor receives them
                // as given.
                __args [0] = new JniArgumentValue (windowManager == null ? IntPtr.Zero : ((global::Java.Lang.Object) windowManager).Handle);
                __args [1] = new JniArgumentValue (resources == null ? IntPtr.Zero : ((global::Java.Lang.Object) resources).Handle);
                // Passing GetType() lets a managed subclass create the Java class registered for
                // that subclass instead of this one.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/view/WindowManager;Landroid/content/res/Resources;)V", GetType (), __args);
                // The new object's reference is adopted before FinishCreateInstance runs. This
                // way, Java calls made during construction can find this managed peer.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Landroid/view/WindowManager;Landroid/content/res/Resources;)V", this, __args);
            } finally {
                // Keeps both argument wrappers alive until the Java constructor has used their
                // handles.
                GC.KeepAlive (windowManager);
                GC.KeepAlive (resources);
            }
        }

        /// <summary>
        /// Class handle of the bound Java class, read through _members.
        /// </summary>
        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Tells the runtime which peer-member table to use for this wrapper.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Java class the runtime treats as this wrapper's own class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Managed type the runtime pairs with that Java class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }
    }
}
