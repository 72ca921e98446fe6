using System;
using Android.Runtime;
using Com.Googlecode.Mp4parser.Authoring;
using Java.Interop;
using Java.Nio;
using Java.Nio.Channels;


namespace Com.Googlecode.Mp4parser.Authoring
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/interface[@name='Sample']"
	[Register ("com/googlecode/mp4parser/authoring/Sample", "", "Com.Googlecode.Mp4parser.Authoring.ISampleInvoker")]
	public interface ISample : global::Android.Runtime.IJavaObject, global::System.IDisposable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/interface[@name='Sample']/method[@name='asByteBuffer' and count(parameter)=0]"
		[Register ("asByteBuffer", "()Ljava/nio/ByteBuffer;", "GetAsByteBufferHandler:Com.Googlecode.Mp4parser.Authoring.ISampleInvoker, IsoParser")]
		ByteBuffer AsByteBuffer ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/interface[@name='Sample']/method[@name='getSize' and count(parameter)=0]"
		long Size {[Register ("getSize", "()J", "GetGetSizeHandler:Com.Googlecode.Mp4parser.Authoring.ISampleInvoker, IsoParser")]get;}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/interface[@name='Sample']/method[@name='writeTo' and count(parameter)=1 and parameter[1][@type='java.nio.channels.WritableByteChannel']]"
		[Register ("writeTo", "(Ljava/nio/channels/WritableByteChannel;)V", "GetWriteTo_Ljava_nio_channels_WritableByteChannel_Handler:Com.Googlecode.Mp4parser.Authoring.ISampleInvoker, IsoParser")]
		void WriteTo (IWritableByteChannel p0);
	}
}
