/*
 * Binds a Java writer with two no-argument void calls, Write and Close. It extends ICloseable, yet
 * redeclares Close so that the call is tied to this interface's own registered handler.
 */
using Android.Runtime;

namespace Com.Mp4parser.Streaming {
	/// <summary>
	/// Java write() and close() both have signature ()V. The invoker named here forwards each
	/// managed call to the wrapped Java object.
	/// </summary>
	[Register ("com/mp4parser/streaming/StreamingMp4Writer", "", "Com.Mp4parser.Streaming.IStreamingMp4WriterInvoker")]
	public interface IStreamingMp4Writer : 
			global::Java.IO.ICloseable,
			IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.streaming']/interface[@name='StreamingMp4Writer']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler:Com.Mp4parser.Streaming.IStreamingMp4WriterInvoker, IsoParser")]
		void Close ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.streaming']/interface[@name='StreamingMp4Writer']/method[@name='write' and count(parameter)=0]"
		[Register ("write", "()V", "GetWriteHandler:Com.Mp4parser.Streaming.IStreamingMp4WriterInvoker, IsoParser")]
		void Write ();

	}
}
