// Stand-in for Mono.Android's Android.Media as the platform code (005) calls it: media formats, the metadata
// retriever, the extractor, the recorder, ringtones and thumbnails. No codec, microphone or speaker exists
// here: a file is read for no frames or tracks, a thumbnail is blank, a recording writes an empty file, a ringtone is silent.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Runtime;

namespace Android.Media
{
	public enum MediaCodecCapabilities { Formatsurface = 0x7F000789 }

	public enum MediaCodecProfileType { Aacobjectlc = 2 }

	public enum Option { PreviousSync = 0, NextSync = 1, ClosestSync = 2, Closest = 3 }

	public enum MetadataKey { Duration = 9, Bitrate = 20, VideoWidth = 18, VideoHeight = 19 }

	public enum AudioSource { Default = 0, Mic = 1 }

	public enum AudioEncoder { Default = 0, Aac = 3 }

	public enum OutputFormat { Default = 0, Mpeg4 = 2, Aac = 6 }

	public enum RingtoneType { Ringtone = 1, Notification = 2, Alarm = 4 }

	public enum ThumbnailKind { MiniKind = 1, FullScreenKind = 2, MicroKind = 3 }

	// A format's keys and values, as codecs and extractors describe a track.
	public sealed class MediaFormat : Java.Lang.Object
	{
		public const string KeyAacProfile = "aac-profile";
		public const string KeyBitRate = "bitrate";
		public const string KeyWidth = "width";
		public const string KeyHeight = "height";
		public const string KeyFrameRate = "frame-rate";
		public const string KeyIFrameInterval = "i-frame-interval";
		public const string KeyColorFormat = "color-format";
		public const string KeySampleRate = "sample-rate";
		public const string KeyMime = "mime";
		public const string KeyChannelCount = "channel-count";

		readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static MediaFormat CreateAudioFormat(string mime, int sampleRate, int channelCount)
		{
			var format = new MediaFormat();
			format.values[KeyMime] = mime;
			format.values[KeySampleRate] = sampleRate;
			format.values[KeyChannelCount] = channelCount;
			return format;
		}

		public static MediaFormat CreateVideoFormat(string mime, int width, int height)
		{
			var format = new MediaFormat();
			format.values[KeyMime] = mime;
			format.values[KeyWidth] = width;
			format.values[KeyHeight] = height;
			return format;
		}

		public bool ContainsKey(string name) => values.ContainsKey(name);
		public void SetInteger(string name, int value) { values[name] = value; }
		public void SetString(string name, string value) { values[name] = value; }
		public int GetInteger(string name) => values.TryGetValue(name, out var value) && value is int number ? number : throw new Java.Lang.NullPointerException(name);
		public int GetInteger(string name, int defaultValue) => values.TryGetValue(name, out var value) && value is int number ? number : defaultValue;
		public string GetString(string name) => values.TryGetValue(name, out var value) ? value as string : null;
	}

	public class MediaMetadataRetriever : Java.Lang.Object
	{
		public const int OptionClosest = (int)Option.Closest;

		string path;

		public void SetDataSource(string path) { Open(path); }
		public void SetDataSource(string path, IDictionary<string, string> headers) { Open(path); }

		void Open(string path)
		{
			if (!System.IO.File.Exists(path))
				throw new ArgumentException("Unable to open " + path);
			this.path = path;
		}

		// No decoder reads the file's frames or metadata here.
		public Bitmap GetFrameAtTime(long timeUs, Option option) => null;
		public Bitmap GetFrameAtTime(long timeUs, int option) => null;
		public string ExtractMetadata(MetadataKey keyCode) => null;
		public void Release() { path = null; }
	}

	public sealed class MediaExtractor : Java.Lang.Object
	{
		public void SetDataSource(string path)
		{
			if (!System.IO.File.Exists(path))
				throw new Java.IO.IOException("Failed to instantiate extractor.");
		}

		// No demuxer reads the file's tracks here.
		public int TrackCount => 0;
		public MediaFormat GetTrackFormat(int index) => throw new ArgumentOutOfRangeException(nameof(index));
		public void Release() { }
	}

	public class MediaPlayer : Java.Lang.Object
	{
		public float LeftVolume { get; private set; } = 1;
		public float RightVolume { get; private set; } = 1;
		public void SetVolume(float leftVolume, float rightVolume) { LeftVolume = leftVolume; RightVolume = rightVolume; }

		public interface IOnPreparedListener : IJavaObject
		{
			void OnPrepared(MediaPlayer mp);
		}
	}

	// Records from the microphone into its output file; no microphone exists here, so the file stays empty.
	public class MediaRecorder : Java.Lang.Object
	{
		string outputFile;
		public bool IsRecording { get; private set; }

		public void SetAudioSource(AudioSource audioSource) { }
		public void SetAudioChannels(int numChannels) { }
		public void SetAudioEncoder(AudioEncoder audioEncoder) { }
		public void SetAudioEncodingBitRate(int bitRate) { }
		public void SetAudioSamplingRate(int samplingRate) { }
		public void SetOutputFormat(OutputFormat outputFormat) { }
		public void SetOutputFile(string path) { outputFile = path; }
		public void Prepare() { System.IO.File.WriteAllBytes(outputFile, Array.Empty<byte>()); }
		public void Start() { IsRecording = true; }
		public void Stop() { IsRecording = false; }
		public void Release() { IsRecording = false; }
	}

	public static class RingtoneManager
	{
		public static Android.Net.Uri GetDefaultUri(RingtoneType type) => Android.Net.Uri.Parse("content://settings/system/notification_sound");
		public static Ringtone GetRingtone(Context context, Android.Net.Uri uri) => new Ringtone();
	}

	public class Ringtone : Java.Lang.Object
	{
		public bool IsPlaying { get; private set; }
		public void Play() { IsPlaying = true; }
	}

	// A video file's frame as a bitmap of the thumbnail's size: the size asked, or the kind's (96 x 96 micro, 512 x 384
	// mini). No decoder reads the frame here, so the bitmap is blank; a file that doesn't exist has none.
	public static class ThumbnailUtils
	{
		public static Bitmap CreateVideoThumbnail(Java.IO.File file, Android.Util.Size size, Android.OS.CancellationSignal signal)
			=> file.Exists() ? Bitmap.CreateBitmap(size.Width, size.Height, Bitmap.Config.Argb8888) : null;
		public static Bitmap CreateVideoThumbnail(string filePath, ThumbnailKind kind)
			=> System.IO.File.Exists(filePath) ? Bitmap.CreateBitmap(kind == ThumbnailKind.MicroKind ? 96 : 512, kind == ThumbnailKind.MicroKind ? 96 : 384, Bitmap.Config.Argb8888) : null;
	}
}

namespace Android.OS
{
	public sealed class CancellationSignal : Java.Lang.Object
	{
	}
}
