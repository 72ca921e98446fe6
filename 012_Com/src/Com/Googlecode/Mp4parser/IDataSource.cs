using System;
using Android.Runtime;
using Com.Googlecode.Mp4parser;
using Java.IO;
using Java.Interop;
using Java.Lang;
using Java.Nio;
using Java.Nio.Channels;


namespace Com.Googlecode.Mp4parser
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.googlecode.mp4parser']/interface[@name='DataSource']"
	[Register ("com/googlecode/mp4parser/DataSource", "", "Com.Googlecode.Mp4parser.IDataSourceInvoker")]
	public interface IDataSource : ICloseable, IJavaObject, IDisposable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/interface[@name='DataSource']/method[@name='transferTo' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='long'] and parameter[3][@type='java.nio.channels.WritableByteChannel']]"
		[Register ("transferTo", "(JJLjava/nio/channels/WritableByteChannel;)J", "GetTransferTo_JJLjava_nio_channels_WritableByteChannel_Handler:Com.Googlecode.Mp4parser.IDataSourceInvoker, IsoParser")]
		long TransferTo (long p0, long p1, IWritableByteChannel p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/interface[@name='DataSource']/method[@name='map' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='long']]"
		[Register ("map", "(JJ)Ljava/nio/ByteBuffer;", "GetMap_JJHandler:Com.Googlecode.Mp4parser.IDataSourceInvoker, IsoParser")]
		ByteBuffer Map (long p0, long p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/interface[@name='DataSource']/method[@name='read' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("read", "(Ljava/nio/ByteBuffer;)I", "GetRead_Ljava_nio_ByteBuffer_Handler:Com.Googlecode.Mp4parser.IDataSourceInvoker, IsoParser")]
		int Read (ByteBuffer p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/interface[@name='DataSource']/method[@name='size' and count(parameter)=0]"
		[Register ("size", "()J", "GetSizeHandler:Com.Googlecode.Mp4parser.IDataSourceInvoker, IsoParser")]
		long Size ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/interface[@name='DataSource']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler:Com.Googlecode.Mp4parser.IDataSourceInvoker, IsoParser")]
		new void Close ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/interface[@name='DataSource']/method[@name='position' and count(parameter)=0]"
		[Register ("position", "()J", "GetPositionHandler:Com.Googlecode.Mp4parser.IDataSourceInvoker, IsoParser")]
		long Position ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/interface[@name='DataSource']/method[@name='position' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("position", "(J)V", "GetPosition_JHandler:Com.Googlecode.Mp4parser.IDataSourceInvoker, IsoParser")]
		void Position (long p0);

	}
}
