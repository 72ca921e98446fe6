/*
 * Binds a Java sample contract that is read through three members. Content is a java.nio
 * ByteBuffer, Duration is a long, and GetExtensions returns an array of sample extensions.
 */
using Android.Runtime;

namespace Com.Mp4parser.Streaming {
	/// <summary>
	/// Java objects implementing StreamingSample are wrapped by the invoker named in the third
	/// argument.
	/// </summary>
	[Register ("com/mp4parser/streaming/StreamingSample", "", "Com.Mp4parser.Streaming.IStreamingSampleInvoker")]
	public interface IStreamingSample : IJavaObject {

		/// <summary>
		/// The ByteBuffer stays a Java object, so reading its bytes from managed code goes through
		/// JNI rather than a managed byte array.
		/// </summary>
		global::Java.Nio.ByteBuffer Content {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.streaming']/interface[@name='StreamingSample']/method[@name='getContent' and count(parameter)=0]"
			[Register ("getContent", "()Ljava/nio/ByteBuffer;", "GetGetContentHandler:Com.Mp4parser.Streaming.IStreamingSampleInvoker, IsoParser")] get;
		}

		/// <summary>
		/// getDuration has JNI return type J, a 64-bit Java long, which maps directly to the C#
		/// long.
		/// </summary>
		long Duration {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.streaming']/interface[@name='StreamingSample']/method[@name='getDuration' and count(parameter)=0]"
			[Register ("getDuration", "()J", "GetGetDurationHandler:Com.Mp4parser.Streaming.IStreamingSampleInvoker, IsoParser")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.streaming']/interface[@name='StreamingSample']/method[@name='getExtensions' and count(parameter)=0]"
		[Register ("getExtensions", "()[Lcom/mp4parser/streaming/SampleExtension;", "GetGetExtensionsHandler:Com.Mp4parser.Streaming.IStreamingSampleInvoker, IsoParser")]
		global::Com.Mp4parser.Streaming.ISampleExtension[] GetExtensions ();

	}
}
