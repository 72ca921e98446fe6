/*
 * Binds a Java interface with two void methods, one taking an array of android.graphics.Point and
 * one taking a camera state value.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valridex.Acuantcamera.Overlay
{
    [Register("com/valridex/acuantcamera/overlay/ISetFromState", "", "Com.Valridex.Acuantcamera.Overlay.ISetFromStateInvoker")]
    public interface ISetFromState : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// The [ prefix in the descriptor marks an array, so Java passes a Point[] that arrives
        /// here as a managed array.
        /// </summary>
        [Register("setAndDrawPoints", "([Landroid/graphics/Point;)V", "GetSetAndDrawPoints_arrayLandroid_graphics_Point_Handler:Com.Valridex.Acuantcamera.Overlay.ISetFromStateInvoker, SyvaVo.Droid.Camera.Bindings")]
        void SetAndDrawPoints(Android.Graphics.Point[] points);

        /// <summary>
        /// The $ in the descriptor marks CameraState as a type nested inside
        /// ValridexBaseCameraFragment, matching the nested C# type used for the parameter.
        /// </summary>
        [Register("setViewFromState", "(Lcom/valridex/acuantcamera/camera/ValridexBaseCameraFragment$CameraState;)V", "GetSetViewFromState_Lcom_valridex_acuantcamera_camera_ValridexBaseCameraFragment_CameraState_Handler:Com.Valridex.Acuantcamera.Overlay.ISetFromStateInvoker, SyvaVo.Droid.Camera.Bindings")]
        void SetViewFromState(Com.Valridex.Acuantcamera.Camera.ValridexBaseCameraFragment.CameraState state);
    }
}
