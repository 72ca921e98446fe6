// Stand-in for Mono.Android's Java.Nio, Java.Nio.Channels and Java.Nio.Charset: buffer and channel peers that
// appear as parameter, return and base types. No JVM exists here.
using System;
using Android.Runtime;

namespace Java.Nio
{
	[Register("java/nio/Buffer", DoNotGenerateAcw = true)]
	public abstract partial class Buffer : Java.Lang.Object
	{
		protected Buffer(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}

	[Register("java/nio/ByteBuffer", DoNotGenerateAcw = true)]
	public abstract partial class ByteBuffer : Buffer
	{
		protected ByteBuffer(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}
}

namespace Java.Nio.Channels
{
	[Register("java/nio/channels/Channel", "", "Java.Nio.Channels.IChannelInvoker")]
	public partial interface IChannel : Java.IO.ICloseable
	{
	}

	[Register("java/nio/channels/WritableByteChannel", "", "Java.Nio.Channels.IWritableByteChannelInvoker")]
	public partial interface IWritableByteChannel : IChannel
	{
	}

	[Register("java/nio/channels/ReadableByteChannel", "", "Java.Nio.Channels.IReadableByteChannelInvoker")]
	public partial interface IReadableByteChannel : IChannel
	{
	}
}

namespace Java.Nio.Charset
{
	[Register("java/nio/charset/Charset", DoNotGenerateAcw = true)]
	public abstract partial class Charset : Java.Lang.Object
	{
		protected Charset(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}
}
