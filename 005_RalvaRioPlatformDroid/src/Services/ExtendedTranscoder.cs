/*
 * Runs one transcode on the shared MediaTranscoder and turns its callbacks into an awaitable Task.
 * When a Java exception surfaces, the exception the strategy stored is preferred, known transcoder
 * messages are mapped to the nested types, and anything else is rethrown.
 */
using System;
using Java.IO;
using Net.Ypresto.Androidtranscoder;
using Net.Ypresto.Androidtranscoder.Format;
using System.Threading.Tasks;
using Com.Googlecode.Mp4parser.Authoring.Builder;
using Xamarin.MP4Transcoder;
using System.Linq;
using Android.Media;
using System.IO;

namespace RalvaRio.Platform.Droid.Services
{
    public class ExtendedTranscoder
    {
        /// <summary>
        /// Gets a value indicating whether transcoding supports audio resampling.
        /// </summary>
        public static bool SUPPORTS_AUDIO_RESAMPLING = false;


        public async Task ConvertAsync(Java.IO.File inputFile, Java.IO.File outputFile, IExtendedMediaFormatStrategy strategy, Action<double> progress = null)
        {
            try
            {
                var taskSource = new TaskCompletionSource<object>();

                // The strategy must also implement IMediaFormatStrategy, or this cast throws
                // InvalidCastException, which the Java-only catch does not handle.
                MediaTranscoder.Instance.TranscodeVideo(inputFile.AbsolutePath, outputFile.AbsolutePath, (IMediaFormatStrategy)strategy, new TranscoderListener
                {
                    TranscodeProgress = progress,
                    TranscodeFailed = e =>
                    {
                        // Failure and cancellation use TrySet, so a later signal is ignored;
                        // completion uses SetResult.
                        taskSource.TrySetException(e);
                    },
                    TranscodeCanceled = () =>
                    {
                        taskSource.TrySetCanceled();
                    },
                    TranscodeCompleted = () =>
                    {
                        taskSource.SetResult(null);
                    }
                });

                // Awaiting rethrows what TranscodeFailed stored, so callback errors reach the
                // catch as well as errors thrown by TranscodeVideo itself.
                await taskSource.Task;
            }
            catch (Java.Lang.Exception e)
            {
                // The strategy's stored exceptions win over the transcoder's message, audio first.
                // Example: a 16:9 clip with pass-through allowed leaves both formats null, and the
                // stored PassThroughException is the one thrown.
                if (strategy.AudioFormatException != null)
                {
                    throw strategy.AudioFormatException;
                }

                if (strategy.VideoFormatException != null)
                {
                    throw strategy.VideoFormatException;
                }

                // These checks apply only when the strategy stored nothing; each message text maps
                // to one nested exception.
                if (e.Message.Contains("MediaFormatStrategy returned pass-through for both video and audio.", StringComparison.OrdinalIgnoreCase))
                {
                    throw new PassThroughException();
                }

                if (e.Message.Contains("This video is not 16:9", StringComparison.OrdinalIgnoreCase))
                {
                    throw new AspectRatioException();
                }

                if (e.Message.Contains("extractor does not contain video and/or audio tracks", StringComparison.OrdinalIgnoreCase))
                {
                    throw new AudioTrackMissingException();
                }

                throw e;
            }
        }
        /// <summary>
        /// Its message begins with the text matched above, so it carries the same wording as the
        /// transcoder error it replaces.
        /// </summary>
        public class PassThroughException : Exception { public PassThroughException() : base("MediaFormatStrategy returned pass-through for both video and audio. No transcoding is necessary.") { } }
        public class AspectRatioException : Exception { public AspectRatioException() : base("This video is not 16:9, and is not able to transcode.") { } }
        public class VideoFormatException : Exception { public VideoFormatException(string message) : base(message) { } }
        public class AudioTrackMissingException : Exception { public AudioTrackMissingException() : base("Video does not contain audio tracks.") { } }
        public class AudioFormatException : Exception { public AudioFormatException(string message) : base(message) { } }
    }
}
