// Stand-in for Mono.Android's Android.Graphics: bitmap, point and matrix peers. No device exists here.
using System;
using Android.Runtime;

namespace Android.Graphics
{
	[Register("android/graphics/Bitmap", DoNotGenerateAcw = true)]
	public sealed partial class Bitmap : Java.Lang.Object
	{
		protected Bitmap(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}

	[Register("android/graphics/Point", DoNotGenerateAcw = true)]
	public partial class Point : Java.Lang.Object
	{
		protected Point(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}

	[Register("android/graphics/Matrix", DoNotGenerateAcw = true)]
	public partial class Matrix : Java.Lang.Object
	{
		protected Matrix(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}
}
