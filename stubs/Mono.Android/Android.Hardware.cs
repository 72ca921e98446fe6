// Stand-in for Mono.Android's Android.Hardware: the (old) camera peer. No device exists here.
using System;
using Android.Runtime;

namespace Android.Hardware
{
	[Register("android/hardware/Camera", DoNotGenerateAcw = true)]
	public partial class Camera : Java.Lang.Object
	{
		protected Camera(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		[Register("android/hardware/Camera$PreviewCallback", "", "Android.Hardware.Camera/IPreviewCallbackInvoker")]
		public partial interface IPreviewCallback : IJavaObject, Java.Interop.IJavaPeerable
		{
			void OnPreviewFrame(byte[] data, Camera camera);
		}

		[Register("android/hardware/Camera$Parameters", DoNotGenerateAcw = true)]
		public partial class Parameters : Java.Lang.Object
		{
			protected Parameters(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
		}
	}
}
