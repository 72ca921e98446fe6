// Stand-in for Mono.Android's Android.Views: the view peer and the window manager. No device exists here.
using System;
using Android.Runtime;

namespace Android.Views
{
	[Register("android/view/View", DoNotGenerateAcw = true)]
	public partial class View : Java.Lang.Object
	{
		protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		// No window exists on this machine to take the focus.
		public bool RequestFocus() => false;
	}

	[Register("android/view/ViewGroup", DoNotGenerateAcw = true)]
	public abstract partial class ViewGroup : View
	{
		protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}

	[Register("android/view/ContextThemeWrapper", DoNotGenerateAcw = true)]
	public partial class ContextThemeWrapper : Android.Content.ContextWrapper
	{
		protected ContextThemeWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}

	[Register("android/view/WindowManager", "", "Android.Views.IWindowManagerInvoker")]
	public partial interface IWindowManager : IJavaObject, Java.Interop.IJavaPeerable
	{
	}
}
