/*
 * Implements Android media operations over a shared base media service: joining MP4 clips,
 * extracting video thumbnails and transcoding files to another format. Stitching and the audio
 * repair step rebuild movies from MP4 tracks picked by handler type and write them with an MP4
 * builder to a file stream. Conversion runs in two layers. The public ConvertTo validates input,
 * picks a GUID output path beside the input and cleans up files. The private ConvertTo drives the
 * transcoder and handles pass-through and missing-audio failures, re-entering itself at most once
 * after AddAudioTrack has added silent audio. Errors are logged rather than thrown, and callers
 * see them as a false, null or unsuccessful result.
 */
using Android.Content;
using Android.Graphics;
using Android.Media;
using Android.OS;
using Android.Provider;
using Android.Util;
using Com.Coremedia.Iso.Boxes;
using Com.Googlecode.Mp4parser;
using Com.Googlecode.Mp4parser.Authoring;
using Com.Googlecode.Mp4parser.Authoring.Builder;
using Com.Googlecode.Mp4parser.Authoring.Container.Mp4;
using Com.Googlecode.Mp4parser.Authoring.Tracks;
using RalvaRio.Core.Services;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.ServiceInterfaces;
using Java.IO;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Movie = Com.Googlecode.Mp4parser.Authoring.Movie;
using Path = System.IO.Path;

namespace RalvaRio.Platform.Droid.Services
{
    public class DroidMediaService : MediaService
    {
        /// <summary>
        /// MP4 handler types that tell sound tracks from video tracks. They are compared
        /// case-insensitively, and tracks with any other handler type are ignored by Merge and
        /// AddAudioTrack.
        /// </summary>
        public const string AUDIO_HANDLER_KEY = "soun";
        public const string VIDEO_HANDLER_KEY = "vide";

        public override bool SupportsPassThroughConversion => true;
        public override bool SupportsAspectRatioChanges => true;

        public DroidMediaService(IAppService appService, IClientService clientService, IFileService fileService, ILoggingService logger) : base(appService, clientService, fileService, logger)
        {
        }

        /// <summary>
        /// Wraps Merge so failures never throw. Any exception is logged with the list of paths, and
        /// the finally block deletes the partly written output file, so a false result leaves no
        /// stray file behind. Merge itself runs synchronously on the calling thread.
        /// </summary>
        public override async Task<bool> StitchVideos(List<string> paths, string outputFile)
        {
            bool success = false;

            try
            {
                Merge(paths, outputFile);
                success = true;
            }
            catch (Exception e)
            {
                MediaExceptionLoggingInfo info = new MediaExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), "StitchVideos"), null);
                info.StitchPaths = paths;
                Logger.LogException(info);
            }
            finally
            {
                if (!success)
                {
                    await FileService.DeleteFile(outputFile);
                }
            }

            return success;
        }

        /// <summary>
        /// Concatenates the clips in list order. Every sound track of every clip goes into one
        /// appended audio track and every video track into one appended video track, so clips A, B
        /// and C yield audio A+B+C and video A+B+C. A track type found in no clip is left out of
        /// the result. Exceptions from parsing or writing reach the caller.
        /// </summary>
        public void Merge(List<string> movies, string outputFile)
        {
            Movie[] inMovies = new Movie[movies.Count];

            for (var i = 0; i < movies.Count; i++)
            {
                inMovies[i] = MovieCreator.Build(movies[i]);
            }

            List<ITrack> videoTracks = new List<ITrack>();
            List<ITrack> audioTracks = new List<ITrack>();

            foreach (Movie m in inMovies)
            {
                foreach (ITrack t in m.Tracks.Cast<ITrack>())
                {
                    if (t.Handler.Equals(AUDIO_HANDLER_KEY, StringComparison.OrdinalIgnoreCase))
                    {
                        audioTracks.Add(t);
                    }

                    if (t.Handler.Equals(VIDEO_HANDLER_KEY, StringComparison.OrdinalIgnoreCase))
                    {
                        videoTracks.Add(t);
                    }
                }
            }

            Movie result = new Movie();

            if (audioTracks.Count > 0)
            {
                // AppendTrack joins the tracks end to end in the order they were collected, which
                // follows the order of the input list.
                result.AddTrack(new AppendTrack(audioTracks.ToArray()));
            }

            if (videoTracks.Count > 0)
            {
                result.AddTrack(new AppendTrack(videoTracks.ToArray()));
            }

            IContainer out2 = new DefaultMp4Builder().Build(result);

            // The false argument truncates any existing file at outputFile instead of appending to
            // it, and the using block closes the stream once the container is written.
            using (FileOutputStream fop2 = new FileOutputStream(outputFile, false))
            {
                out2.WriteContainer(fop2.Channel);
            }
        }

        /// <summary>
        /// Produces a PNG-backed ImageSource for a video, or null for an empty path or any failure,
        /// which is logged. Local files go through ThumbnailUtils, with the API chosen by OS
        /// version. Paths that are not an existing local file are handed to MediaMetadataRetriever
        /// as a data source with no extra headers.
        /// </summary>
        public override ImageSource GetVideoThumbnail(string path)
        {
            try
            {
                if (string.IsNullOrEmpty(path))
                {
                    return null;
                }

                Bitmap result = null;

                var file = new Java.IO.File(path);

                if (file.Exists())
                {
                    if (ServiceHelper.AppService.OsVersion.Major >= 10) // Android Q
                    {
                        result = CreateVideoThumbnailFromFileV10(file);
                    }
                    else
                    {
                        result = CreateVideoThumbnailFromFileV9(path);
                    }
                }
                else
                {
                    var mediaMetadataRetriever = new MediaMetadataRetriever();
                    mediaMetadataRetriever.SetDataSource(path, new Dictionary<string, string>());
                    // The time is in microseconds, so this grabs the frame closest to one second
                    // into the video.
                    result = mediaMetadataRetriever.GetFrameAtTime(1000000, Option.Closest);
                }

                // ThumbnailUtils and GetFrameAtTime can both return null; throwing here sends that
                // case to the logging catch below.
                if (result == null)
                {
                    throw new Exception("An unknown exception occurred while trying to get the Bitmap.");
                }

                // From Java to C#
                ImageSource imageSource = null;
                var stream = new MemoryStream();
                if (result.Compress(Bitmap.CompressFormat.Png, 100, stream))
                {
                    // The factory builds a fresh stream from the byte array each time it runs, so
                    // the image source can be read more than once.
                    imageSource = ImageSource.FromStream(() =>
                    {
                        return new MemoryStream(stream.ToArray());
                    });
                }

                if (imageSource == null)
                {
                    throw new Exception("An unknown exception occurred while trying to get the ImageSource.");
                }

                return imageSource;
            }
            catch (Exception e)
            {
                MediaExceptionLoggingInfo info = new MediaExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), "GetVideoThumbnail"), path);
                Logger.LogException(info);
            }

            return null;
        }

        private Bitmap CreateVideoThumbnailFromFileV10(Java.IO.File file)
        {
            // Scales the thumbnail to fit within 400 by 400 pixels; the null argument passes no
            // cancellation signal.
            return ThumbnailUtils.CreateVideoThumbnail(file, new Android.Util.Size(400, 400), null);
        }

        [Obsolete]
        private Bitmap CreateVideoThumbnailFromFileV9(string path)
        {
            // Older path-based API with the fixed micro thumbnail size, used for OS versions below
            // 10.
            Bitmap result = ThumbnailUtils.CreateVideoThumbnail(path, ThumbnailKind.MicroKind);
            return result;
        }


        /// <summary>
        /// Converts one media format to another native format.
        /// </summary>
        /// <param name="inputFile">Input media file absolute path to be converted.</param>
        /// <param name="extension">Attempts to convert the input file to a format with extension. E.g. .mp4</param>
        /// <param name="allowPassThrough">Setting this to true will pass through the file to the output format when tracks are not detected.</param>
        /// <param name="allowAspectRatioChanges">Setting this to true will allow non-proportional output media sizes.</param>
        /// <param name="overwriteInputFile">If this is set to true, the input file will be overwritten with the converted file.</param>
        /// <param name="deleteInputFile">Delete the input file after conversion? Has no effect if overwriteInputFile is true.</param>
        /// <returns>Conversion result holding the output file absolute path, or null if the input file or extension is empty.</returns>
        public override async Task<MediaConversionResponse> ConvertTo(string inputFile, string extension, bool allowPassThrough = true, bool allowAspectRatioChanges = false,
            bool overwriteInputFile = false, bool deleteInputFile = true)
        {
            string outputFile = null;
            MediaConversionResponse retVal = new MediaConversionResponse();

            // An overwritten input holds the converted result, so deleting it afterwards would
            // destroy the output; overwriting therefore always turns deletion off.
            deleteInputFile = overwriteInputFile ? false : deleteInputFile;

            try
            {
                #region Validation
                if (string.IsNullOrEmpty(inputFile) || string.IsNullOrEmpty(extension))
                {
                    // Returns before any file is created. The finally block still runs, but with
                    // an unsuccessful response and a null output path it deletes nothing.
                    return null;
                }

                // Lowercased before the lookup, so ".MP4" would match an entry ".mp4", and the
                // output file gets the lowercase extension.
                extension = extension.ToLower();

                if (!ConvertibleExtensions.Contains(extension))
                {
                    throw new Exception($"Converting media to {extension} is currently not supported.");
                }
                #endregion

                #region Initialize
                string inputFileDirectory = Path.GetDirectoryName(inputFile);
                // The output is placed next to the input under a fresh GUID name, so it never
                // collides with the input; /media/clip.webm with ".mp4" becomes /media/<guid>.mp4.
                outputFile = Path.Combine(inputFileDirectory, $"{Guid.NewGuid()}{extension}");

                Java.IO.File inputFile2 = new Java.IO.File(inputFile);
                Java.IO.File outputFile2 = new Java.IO.File(outputFile);
                #endregion

                Extended720FormatStrategy strategy = new Extended720FormatStrategy(inputFile, allowPassThrough, allowAspectRatioChanges);
                // isRetry starts false, so the private overload may add a silent audio track and
                // retry once.
                MediaConversionResponse convert = await ConvertTo(inputFile2, outputFile2, strategy, allowPassThrough, false);

                if (convert.Success)
                {
                    if (overwriteInputFile)
                    {
                        // The temporary output is deleted whether or not the copy succeeded. A
                        // failed copy then throws, leaving the response unsuccessful, so the
                        // finally block does not delete the input.
                        bool overwritten = await FileService.CopyFile(outputFile, inputFile, true);
                        await FileService.DeleteFile(outputFile);

                        if (!overwritten)
                        {
                            throw new Exception("Failed to overwrite the input file after successful conversion");
                        }
                    }

                    retVal.OutputFile = overwriteInputFile ? inputFile : outputFile;
                    retVal.Success = true;
                }
            }
            catch (Exception e)
            {
                MediaExceptionLoggingInfo info = new MediaExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), "ConvertTo"), inputFile);
                Logger.LogException(info);
            }
            finally
            {
                // Cleanup depends only on the final success flag. Success removes the input when
                // asked; failure removes any named output file, including the GUID output of a
                // conversion that failed partway.
                if (retVal.Success)
                {
                    if (deleteInputFile)
                    {
                        await FileService.DeleteFile(inputFile);
                    }
                }
                else if (!string.IsNullOrEmpty(outputFile))
                {
                    await FileService.DeleteFile(outputFile);
                }
            }

            return retVal;
        }
        
        /// <summary>
        /// Runs the transcoder and maps its outcome onto a response whose OutputFile is preset to
        /// the target path. Progress below 95 percent counts as failure. A pass-through exception
        /// copies the input as-is when allowed. A missing-audio exception on the first attempt
        /// rebuilds the input with silent audio and converts that once, with isRetry true so it
        /// cannot loop. Every other failure, and the pass-through copy too, is logged before
        /// returning.
        /// </summary>
        private async Task<MediaConversionResponse> ConvertTo(Java.IO.File inputFile, Java.IO.File outputFile, IExtendedMediaFormatStrategy strategy, bool allowPassThrough, bool isRetry)
        {
            MediaConversionResponse retVal = new MediaConversionResponse
            {
                OutputFile = outputFile.Path
            };

            string inputFilePath = null;
            string outputFilePath = null;

            try
            {
                inputFilePath = inputFile.Path;
                outputFilePath = outputFile.Path;
                string outputExtension = Path.GetExtension(outputFilePath);

                #region Convert
                ExtendedTranscoder transcoder = new ExtendedTranscoder();

                double percentCompleted = 0d;
                await transcoder
                    .ConvertAsync(
                                    inputFile,
                                    outputFile,
                                    strategy,
                                    (double progress) =>
                                    {
                                        percentCompleted = progress;
                                    }
                                 );

                // The callback keeps only the last reported progress, so a run whose final report
                // was 0.9 is rejected even though no exception was raised.
                if (percentCompleted < 0.95)
                {
                    throw new Exception($"Failed to convert {inputFilePath} to {outputExtension}. Percent completed: {percentCompleted}");
                }
                #endregion

                retVal.Success = true;
            }
            catch (Exception e)
            {
                //Copy temporarily. Prior to this method, the HTML5 media recorder was .mp4 compatible but android gives the option of .webm
                //This lets the user see the output until the client finds a better solution to play .webm
                if (e is ExtendedTranscoder.PassThroughException && allowPassThrough)
                {
                    // Success now depends only on the copy; the exception is still logged below.
                    retVal.Success = await FileService.CopyFile(inputFilePath, outputFilePath, true);
                }
                else if (e is ExtendedTranscoder.AudioTrackMissingException && !isRetry)
                {
                    MediaConversionResponse addAudioTrack = AddAudioTrack(inputFilePath);

                    if (addAudioTrack.Success)
                    {
                        Java.IO.File addAudioOutputFile = new Java.IO.File(addAudioTrack.OutputFile);
                        var convert = await ConvertTo(addAudioOutputFile, outputFile, strategy, allowPassThrough, true);
                        // The intermediate file with the silent track is removed after the retry,
                        // whatever its result.
                        await FileService.DeleteFile(addAudioOutputFile.Path);

                        return convert; 
                    }
                }

                MediaExceptionLoggingInfo info = new MediaExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), "ConvertTo"), inputFilePath);
                Logger.LogException(info);
            }

            return retVal;
        }

        /// <summary>
        /// Writes a copy of the input with a silent AAC track added when it has a video track but
        /// no sound track, and returns that copy's path in OutputFile. If a sound track already
        /// exists, the movie is rewritten unchanged. Failures, including a missing video track, are
        /// logged and give an unsuccessful response.
        /// </summary>
        private MediaConversionResponse AddAudioTrack(string inputFile)
        {
            MediaConversionResponse retVal = new MediaConversionResponse();

            try
            {
                string silentFile = Path.Combine(AppService.TempStoragePath, "Media/Silent.aac");

                // The silent clip is copied from the assets into temp storage once and reused by
                // later calls.
                if (!System.IO.File.Exists(silentFile))
                {
                    var read = FileService.ReadAllBytes(Path.Combine(AppService.AssetsPath, "Media/Silent.aac"));
                    if (!read.Success)
                    {
                        throw new Exception("Failed to read the silent audio file.");
                    }

                    var write = FileService.WriteAllBytes(silentFile, read.Result);
                    if (!write.Success)
                    {
                        throw new Exception("Failed to write the silent audio file.");
                    }
                }

                string directory = Path.GetDirectoryName(inputFile);
                // The output goes in the input's directory, with the base class's preferred video
                // format as its extension.
                string outputFile = Path.Combine(directory, $"{Guid.NewGuid()}{PreferredVideoFormat}");

                var videoTracks = new List<ITrack>();
                var audioTracks = new List<ITrack>();

                var inputMedia = MovieCreator.Build(inputFile);

                var audioTrack = inputMedia.Tracks.FirstOrDefault(x => x.Handler.Equals(AUDIO_HANDLER_KEY, StringComparison.OrdinalIgnoreCase));
                var videoTrack = inputMedia.Tracks.FirstOrDefault(x => x.Handler.Equals(VIDEO_HANDLER_KEY, StringComparison.OrdinalIgnoreCase));

                if (videoTrack == null)
                {
                    throw new Exception("Cannot add audio, video track does not exist.");
                }

                if (audioTrack == null)
                {
                    ITrack audio = new AACTrackImpl(new FileDataSourceImpl(silentFile));

                    var durationMicro = Helpers.Media.GetDuration(videoTrack);
                    // Counts how many samples of the silent clip cover the video's duration, so
                    // the cropped audio ends with the video; a null result means no usable
                    // duration was found.
                    var numSamples = Helpers.Media.GetSampleAt(audio, durationMicro, 250);

                    if (numSamples == null)
                    {
                        throw new Exception("Cannot add audio, duration of video could not be determined.");
                    }

                    var croppedAudio = new ExtendedCroppedTrack(audio, 0, numSamples.Value);

                    inputMedia.AddTrack(croppedAudio);
                }

                IContainer output = new DefaultMp4Builder().Build(inputMedia);
                using (FileOutputStream fop2 = new FileOutputStream(outputFile, false))
                {
                    output.WriteContainer(fop2.Channel);
                }

                retVal.OutputFile = outputFile;
                retVal.Success = true;
            }
            catch (Exception e)
            {
                MediaExceptionLoggingInfo info = new MediaExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), "AddAudioTrack"), inputFile);
                Logger.LogException(info);
            }

            return retVal;
        }


    }
}
