using Android.Runtime;

namespace Com.Mp4parser.Streaming {
	/// <summary>
	/// Marks an extension that a streaming sample carries, such as its composition time offset.
	/// </summary>
	[Register ("com/mp4parser/streaming/SampleExtension", "", "Com.Mp4parser.Streaming.ISampleExtensionInvoker")]
	public interface ISampleExtension : IJavaObject {
	}
}
