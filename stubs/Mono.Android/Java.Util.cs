// Stand-in for Mono.Android's Java.Util and Java.Util.Concurrent: collection and utility peers that appear as
// parameter, return and base types. No JVM exists here.
using System;
using Android.Runtime;

namespace Java.Util
{
	[Register("java/util/Iterator", "", "Java.Util.IIteratorInvoker")]
	public partial interface IIterator : IJavaObject, Java.Interop.IJavaPeerable
	{
	}

	[Register("java/util/AbstractCollection", DoNotGenerateAcw = true)]
	public abstract partial class AbstractCollection : Java.Lang.Object
	{
		protected AbstractCollection(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		public abstract int Size();
	}

	[Register("java/util/AbstractList", DoNotGenerateAcw = true)]
	public abstract partial class AbstractList : AbstractCollection
	{
		protected AbstractList(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		public abstract Java.Lang.Object Get(int location);
	}

	[Register("java/util/Stack", DoNotGenerateAcw = true)]
	public partial class Stack : Java.Lang.Object
	{
		/// <summary>
		/// Java's Stack derives from Vector, but this one derives from Java.Lang.Object directly.
		/// It therefore cannot be passed where a Vector or another list type is expected.
		/// </summary>
		protected Stack(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}

	[Register("java/util/UUID", DoNotGenerateAcw = true)]
	public sealed partial class UUID : Java.Lang.Object
	{
		internal UUID(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}

	[Register("java/util/Date", DoNotGenerateAcw = true)]
	public partial class Date : Java.Lang.Object
	{
		protected Date(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}

	[Register("java/util/Timer", DoNotGenerateAcw = true)]
	public partial class Timer : Java.Lang.Object
	{
		protected Timer(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}
}

namespace Java.Util.Concurrent
{
	[Register("java/util/concurrent/BlockingQueue", "", "Java.Util.Concurrent.IBlockingQueueInvoker")]
	public partial interface IBlockingQueue : IJavaObject, Java.Interop.IJavaPeerable
	{
	}

	[Register("java/util/concurrent/Executor", "", "Java.Util.Concurrent.IExecutorInvoker")]
	public partial interface IExecutor : IJavaObject, Java.Interop.IJavaPeerable
	{
	}

	[Register("java/util/concurrent/Callable", "", "Java.Util.Concurrent.ICallableInvoker")]
	public partial interface ICallable : IJavaObject, Java.Interop.IJavaPeerable
	{
	}
}
