// Stand-in for the android-transcoder binding (Net.Ypresto.Androidtranscoder) and the Xamarin.MP4Transcoder
// listener: transcodes a video with the formats its strategy chooses. No demuxer or codec exists here: the
// input's tracks cannot be read, so a transcode fails as the library fails for a file without tracks.
using System;
using Android.Media;
using Android.Runtime;
using Net.Ypresto.Androidtranscoder.Format;

namespace Net.Ypresto.Androidtranscoder.Format
{
	public interface IMediaFormatStrategy : IJavaObject
	{
		MediaFormat CreateVideoOutputFormat(MediaFormat inputFormat);
		MediaFormat CreateAudioOutputFormat(MediaFormat inputFormat);
	}
}

namespace Net.Ypresto.Androidtranscoder
{
	public class MediaTranscoder : Java.Lang.Object
	{
		MediaTranscoder() { }

		public static MediaTranscoder Instance { get; } = new MediaTranscoder();

		public void TranscodeVideo(string inPath, string outPath, IMediaFormatStrategy outFormatStrategy, IListener listener)
		{
			try
			{
				var extractor = new MediaExtractor();
				extractor.SetDataSource(inPath);
				if (extractor.TrackCount == 0)
					throw new Java.Lang.IllegalStateException("extractor does not contain video and/or audio tracks.");
				listener.OnTranscodeCompleted();
			}
			catch (Java.Lang.Exception e)
			{
				listener.OnTranscodeFailed(e);
			}
		}

		public interface IListener : IJavaObject
		{
			void OnTranscodeProgress(double progress);
			void OnTranscodeCompleted();
			void OnTranscodeCanceled();
			void OnTranscodeFailed(Java.Lang.Exception exception);
		}
	}
}

namespace Xamarin.MP4Transcoder
{
	public class TranscoderListener : Java.Lang.Object, Net.Ypresto.Androidtranscoder.MediaTranscoder.IListener
	{
		public Action<double> TranscodeProgress { get; set; }
		public Action TranscodeCompleted { get; set; }
		public Action TranscodeCanceled { get; set; }
		public Action<Java.Lang.Exception> TranscodeFailed { get; set; }

		public void OnTranscodeProgress(double progress) { TranscodeProgress?.Invoke(progress); }
		public void OnTranscodeCompleted() { TranscodeCompleted?.Invoke(); }
		public void OnTranscodeCanceled() { TranscodeCanceled?.Invoke(); }
		public void OnTranscodeFailed(Java.Lang.Exception exception) { TranscodeFailed?.Invoke(exception); }
	}
}
