// Stand-in for Xamarin.GooglePlayServices.Vision (Android.Gms.Vision, .Barcodes): the detector, tracker, frame
// and barcode peers that 011 names. No device or Play services exist here.
using System;
using Android.Runtime;

namespace Android.Gms.Vision
{
	[Register("com/google/android/gms/vision/Detector", DoNotGenerateAcw = true)]
	public abstract partial class Detector : Java.Lang.Object
	{
		protected Detector(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		public abstract Android.Util.SparseArray Detect(Frame frame);
	}

	[Register("com/google/android/gms/vision/Tracker", DoNotGenerateAcw = true)]
	public partial class Tracker : Java.Lang.Object
	{
		protected Tracker(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}

	[Register("com/google/android/gms/vision/Frame", DoNotGenerateAcw = true)]
	public partial class Frame : Java.Lang.Object
	{
		protected Frame(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}
}

namespace Android.Gms.Vision.Barcodes
{
	[Register("com/google/android/gms/vision/barcode/Barcode", DoNotGenerateAcw = true)]
	public partial class Barcode : Java.Lang.Object
	{
		protected Barcode(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}
}
