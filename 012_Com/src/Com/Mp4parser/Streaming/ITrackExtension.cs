using Android.Runtime;

namespace Com.Mp4parser.Streaming {
	/// <summary>
	/// Marks an extension that a streaming track carries, such as its encryption settings.
	/// </summary>
	[Register ("com/mp4parser/streaming/TrackExtension", "", "Com.Mp4parser.Streaming.ITrackExtensionInvoker")]
	public interface ITrackExtension : IJavaObject {
	}
}
