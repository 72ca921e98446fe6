// Stand-in for Mono.Android's Android.Util: size, attribute-set and sparse-array peers. No device exists here.
using System;
using Android.Runtime;

namespace Android.Util
{
	[Register("android/util/Size", DoNotGenerateAcw = true)]
	public sealed partial class Size : Java.Lang.Object
	{
		protected Size(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}

	[Register("android/util/SparseArray", DoNotGenerateAcw = true)]
	public partial class SparseArray : Java.Lang.Object
	{
		protected SparseArray(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}

	[Register("android/util/AttributeSet", "", "Android.Util.IAttributeSetInvoker")]
	public partial interface IAttributeSet : IJavaObject, Java.Interop.IJavaPeerable
	{
	}
}
