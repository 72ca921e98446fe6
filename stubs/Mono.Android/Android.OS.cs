// Stand-in for Mono.Android's Android.OS: AsyncTask and Handler. No device exists here.
using System;
using Android.Runtime;

namespace Android.OS
{
	[Register("android/os/AsyncTask", DoNotGenerateAcw = true)]
	public abstract partial class AsyncTask : Java.Lang.Object
	{
		protected AsyncTask(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		protected abstract Java.Lang.Object DoInBackground(params Java.Lang.Object[] @params);

		// Without a JVM there is no background thread of Java's to start: the task does not run.
		public AsyncTask Execute(params Java.Lang.Object[] @params)
		{
			return this;
		}
	}

	[Register("android/os/Handler", DoNotGenerateAcw = true)]
	public partial class Handler : Java.Lang.Object
	{
		protected Handler(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}
}
