/*
 * Builds the output formats the transcoder asks for when converting a clip to 1280x720 H.264. For
 * video, it first replaces the codec-reported size with the size of the file's first video track
 * as read by mp4parser, then decides whether the clip is 16:9 and picks the output size. Neither
 * method throws. Each stores a failure, or a deliberate refusal, in AudioFormatException or
 * VideoFormatException and returns null. ExtendedTranscoder.ConvertAsync then rethrows the stored
 * exception if the transcode fails.
 */
using System;
using System.Linq;
using Android.Media;
using Com.Googlecode.Mp4parser.Authoring.Builder;
using RalvaRio.Util.Helpers;
using Com.Googlecode.Mp4parser.Authoring.Container.Mp4;
using Com.Googlecode.Mp4parser.Authoring;
using RalvaRio.Util.Models.Logging;
using Xamarin.Forms;

namespace RalvaRio.Platform.Droid.Services
{
    /// <summary>
    /// Derives from Java.Lang.Object so the Java transcoder can hold it as a format strategy;
    /// ConvertAsync casts it to IMediaFormatStrategy.
    /// </summary>
    public class Extended720FormatStrategy : Java.Lang.Object, IExtendedMediaFormatStrategy
    {
        /// <summary>
        /// Output video bit rate in bits per second, 8 Mbps.
        /// </summary>
        private static int DEFAULT_VIDEO_BIT_RATE = 8000000;
        /// <summary>
        /// 1280 is the long side and 720 the short side of the output frame, in either orientation.
        /// </summary>
        private static int LONGER_LENGTH = 1280;
        private static int SHORTER_LENGTH = 720;

        private const int DEFAULT_VIDEO_FRAME_RATE = 30;
        /// <summary>
        /// Key-frame interval in seconds, the unit Android's KeyIFrameInterval uses.
        /// </summary>
        private const int DEFAULT_VIDEO_FRAME_INTERVAL = 3;
        public const int DEFAULT_AUDIO_CHANNELS = 2;
        public const int DEFAULT_AUDIO_SAMPLE_RATE = 48000;
        private const int DEFAULT_AUDIO_BIT_RATE = 256000;

        /// <summary>
        /// Path that mp4parser reads for the real track size. The two flags decide whether a
        /// non-16:9 clip may be resized and whether a 16:9 clip is left untouched.
        /// </summary>
        string inputFile;
        bool allowPassThrough, allowAspectRatioChanges;

        /// <summary>
        /// Gets or sets the audio format exception.
        /// </summary>
        /// <value>
        /// The audio format exception.
        /// </value>
        public Exception AudioFormatException { get; set; }
        /// <summary>
        /// Gets or sets the video format exception.
        /// </summary>
        /// <value>
        /// The video format exception.
        /// </value>
        public Exception VideoFormatException { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="Extended720FormatStrategy"/> class.
        /// </summary>
        /// <param name="inputFile">The input file.</param>
        /// <param name="allowPassThrough">if set to <c>true</c> [allow pass through].</param>
        /// <param name="allowAspectRatioChanges">if set to <c>true</c> [allow aspect ratio changes].</param>
        public Extended720FormatStrategy(string inputFile, bool allowPassThrough, bool allowAspectRatioChanges)
        {
            this.inputFile = inputFile;
            this.allowPassThrough = allowPassThrough;
            this.allowAspectRatioChanges = allowAspectRatioChanges;
        }
        /// <summary>
        /// Creates the audio output format.
        /// </summary>
        /// <param name="inputFormat">The input format.</param>
        /// <returns></returns>
        public MediaFormat CreateAudioOutputFormat(MediaFormat inputFormat)
        {
            try
            {
                // While the static flag is false, audio is not re-encoded and null is returned.
                if (!ExtendedTranscoder.SUPPORTS_AUDIO_RESAMPLING)
                {
                    return null;
                }

                // AAC-LC, 48 kHz stereo at 256 kbps; the input format does not affect it.
                var audioMediaFormat = MediaFormat.CreateAudioFormat("audio/mp4a-latm", DEFAULT_AUDIO_SAMPLE_RATE, DEFAULT_AUDIO_CHANNELS);
                audioMediaFormat.SetInteger(MediaFormat.KeyAacProfile, (int)MediaCodecProfileType.Aacobjectlc);
                audioMediaFormat.SetInteger(MediaFormat.KeyBitRate, DEFAULT_AUDIO_BIT_RATE);
                return audioMediaFormat;
            }
            catch (Exception e)
            {
                // Keeps the failure for ConvertAsync and logs it; the method then falls through to
                // return null.
                this.AudioFormatException = new ExtendedTranscoder.AudioFormatException(e.Message);
                ServiceHelper.LoggingService.LogException(new ExceptionLoggingInfo(e, ServiceHelper.LoggingService.CallerFullName(GetType(), "CreateAudioOutputFormat")));
            }

            return null;
        }

        /// <summary>
        /// Creates the video output format.
        /// </summary>
        /// <param name="inputFormat">The input format.</param>
        /// <returns></returns>
        public MediaFormat CreateVideoOutputFormat(MediaFormat inputFormat)
        {
            try
            {
                int width = inputFormat.GetInteger(MediaFormat.KeyWidth);
                int height = inputFormat.GetInteger(MediaFormat.KeyHeight);

                // Container metadata overrides the codec-reported size when present; a parse
                // failure lands in the catch below.
                var trackSize = GetVideoTrackSize();
                if (trackSize.HasValue)
                {
                    width = (int)trackSize.Value.Width;
                    height = (int)trackSize.Value.Height;
                }

                // longer is passed as the output width and shorter as the output height, so in
                // portrait longer holds 720.
                int longer, shorter;

                //Check landscape
                bool is16by9 = true;
                // Square input counts as landscape. Example: 1920x1080 gives 1920*9 = 17280 =
                // 1080*16, so it stays 16:9 and the output is 1280x720.
                if (width >= height)
                {
                    //Landscape orientation
                    longer = LONGER_LENGTH;
                    shorter = SHORTER_LENGTH;

                    // The ratio test runs for every landscape width, including 1280.
                    if (width != LONGER_LENGTH || width * 9 != height * 16)
                    {
                        if (width * 9 != height * 16)
                        {

                            // Keeps the input ratio at 1280 wide; e.g. 1440x1080 gives
                            // 1280*1080/1440 = 960.0, which ToEven turns into the output height.
                            double l = LONGER_LENGTH * ((double)height / (double)width);

                            shorter = UtilsHelper.IntUtility.ToEven(l, true);

                            is16by9 = false;
                        }
                    }
                }
                else
                {
                    //Portrait orientation
                    longer = SHORTER_LENGTH;
                    shorter = LONGER_LENGTH;

                    // The ratio is checked only when the height differs from 1280, so a portrait
                    // clip exactly 1280 high keeps 720x1280.
                    if (height != LONGER_LENGTH)
                    {
                        if (height * 9 != width * 16)
                        {

                            // Keeps the input ratio at 1280 high; e.g. 1080x1440 gives
                            // 1280*1080/1440 = 960.0 before ToEven.
                            double l = LONGER_LENGTH * ((double)width / (double)height);


                            longer = UtilsHelper.IntUtility.ToEven(l, true);
                            is16by9 = false;
                        }
                    }
                }

                // The aspect check comes first, so a non-16:9 clip is refused whenever resizing is
                // not allowed, whatever allowPassThrough says.
                if (!allowAspectRatioChanges && !is16by9)
                {
                    VideoFormatException = new ExtendedTranscoder.AspectRatioException();
                    return null;
                }

                // A 16:9 clip is left as is when pass-through is allowed; the stored exception
                // lets the caller tell this case apart from a failure.
                if (allowPassThrough && is16by9)
                {
                    VideoFormatException = new ExtendedTranscoder.PassThroughException();
                    return null;
                }

                var format = MediaFormat.CreateVideoFormat("video/avc", longer, shorter);

                format.SetInteger(MediaFormat.KeyBitRate, DEFAULT_VIDEO_BIT_RATE);
                format.SetInteger(MediaFormat.KeyFrameRate, DEFAULT_VIDEO_FRAME_RATE);
                format.SetInteger(MediaFormat.KeyIFrameInterval, DEFAULT_VIDEO_FRAME_INTERVAL);

                // The encoder takes its frames from an input Surface rather than from byte
                // buffers.
                format.SetInteger(MediaFormat.KeyColorFormat, (int)MediaCodecCapabilities.Formatsurface);

                return format;
            }
            catch (Exception e)
            {
                VideoFormatException = new ExtendedTranscoder.VideoFormatException(e.Message);
                ServiceHelper.LoggingService.LogException(new ExceptionLoggingInfo(e, ServiceHelper.LoggingService.CallerFullName(GetType(), "CreateVideoOutputFormat")));
            }

            return null;
        }

        /// <summary>
        /// Gets the video size of the first video track.
        /// </summary>
        /// <returns></returns>
        private Size? GetVideoTrackSize()
        {
            // Parses the whole container at inputFile; anything it throws reaches the caller's
            // catch.
            var movie = Com.Googlecode.Mp4parser.Authoring.Container.Mp4.MovieCreator.Build(inputFile);

            // Picks the first track whose handler type is "vide", ignoring case, or null if there
            // is none.
            var videoTrack = movie.Tracks.FirstOrDefault(t => t.Handler.Equals("vide", StringComparison.OrdinalIgnoreCase));

            if (videoTrack?.TrackMetaData == null)
                return null;

            return new Size(videoTrack.TrackMetaData.Width, videoTrack.TrackMetaData.Height);
        }
    }
}
