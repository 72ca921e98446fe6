// Stand-in for Mono.Android's Android.Widget: the layout peers that the bindings derive from. No device exists here.
using System;
using Android.Runtime;

namespace Android.Widget
{
	[Register("android/widget/FrameLayout", DoNotGenerateAcw = true)]
	public partial class FrameLayout : Android.Views.ViewGroup
	{
		protected FrameLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}
}
