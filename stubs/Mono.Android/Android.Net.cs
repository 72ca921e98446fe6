// Stand-in for Mono.Android's Android.Net: the URI peer. No device exists here.
using System;
using Android.Runtime;

namespace Android.Net
{
	[Register("android/net/Uri", DoNotGenerateAcw = true)]
	public abstract partial class Uri : Java.Lang.Object
	{
		protected Uri(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}
}
