// Stand-in for Mono.Android's Android.Content and Android.Content.Res: the context and resources peers. No device exists here.
using System;
using Android.Runtime;

namespace Android.Content
{
	[Register("android/content/Context", DoNotGenerateAcw = true)]
	public abstract partial class Context : Java.Lang.Object
	{
		protected Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}

	[Register("android/content/ContextWrapper", DoNotGenerateAcw = true)]
	public partial class ContextWrapper : Context
	{
		Context baseContext;

		protected ContextWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		public Context BaseContext => baseContext;

		/// <summary>
		/// Calling this a second time replaces the stored base context, whereas Android's
		/// ContextWrapper throws IllegalStateException once a base context is set.
		/// </summary>
		protected virtual void AttachBaseContext(Context @base)
		{
			baseContext = @base;
		}
	}

	[Register("android/content/DialogInterface$OnClickListener", "", "Android.Content.IDialogInterfaceOnClickListenerInvoker")]
	public partial interface IDialogInterfaceOnClickListener : IJavaObject, Java.Interop.IJavaPeerable
	{
	}
}

namespace Android.Content.Res
{
	[Register("android/content/res/Resources", DoNotGenerateAcw = true)]
	public partial class Resources : Java.Lang.Object
	{
		protected Resources(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}
}
