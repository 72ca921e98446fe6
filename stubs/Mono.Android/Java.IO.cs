// Stand-in for Mono.Android's Java.IO: the stream and file peers that appear as parameter, return and base
// types. No JVM exists here.
using System;
using Android.Runtime;

namespace Java.IO
{
	[Register("java/io/Closeable", "", "Java.IO.ICloseableInvoker")]
	public partial interface ICloseable : IJavaObject, Java.Interop.IJavaPeerable
	{
		void Close();
	}

	[Register("java/io/Serializable", "", "Java.IO.ISerializableInvoker")]
	public partial interface ISerializable : IJavaObject, Java.Interop.IJavaPeerable
	{
	}

	[Register("java/io/File", DoNotGenerateAcw = true)]
	public partial class File : Java.Lang.Object, ISerializable
	{
		protected File(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}

	[Register("java/io/InputStream", DoNotGenerateAcw = true)]
	public abstract partial class InputStream : Java.Lang.Object, ICloseable
	{
		protected InputStream(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		public abstract int Read();

		// Java's InputStream.close() does nothing.
		public virtual void Close() { }
	}

	[Register("java/io/FilterInputStream", DoNotGenerateAcw = true)]
	public partial class FilterInputStream : InputStream
	{
		protected FilterInputStream(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		// The wrapped stream exists only on the Java side: nothing to read here.
		public override int Read() => -1;
	}
}
