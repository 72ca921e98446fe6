// Stand-in for Xamarin.AndroidX.Core's AndroidX.Core.App: ActivityCompat and its permission-result callback,
// named by 011. No device exists here.
using System;
using Android.Runtime;

namespace AndroidX.Core.App
{
	[Register("androidx/core/app/ActivityCompat", DoNotGenerateAcw = true)]
	public partial class ActivityCompat : Java.Lang.Object
	{
		protected ActivityCompat(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		[Register("androidx/core/app/ActivityCompat$OnRequestPermissionsResultCallback", "", "AndroidX.Core.App.ActivityCompat/IOnRequestPermissionsResultCallbackInvoker")]
		public partial interface IOnRequestPermissionsResultCallback : IJavaObject, Java.Interop.IJavaPeerable
		{
		}
	}
}
