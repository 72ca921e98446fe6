/*
 * Plays a recorded video muted and lets the user press and hold a button to record microphone
 * audio over it, then splices that audio into the video's sound track and writes a new MP4.
 * OnCreate reads the source and output paths from the intent, wires the views and creates the temp
 * audio folder. Touch down calls StartRecording, which notes the playback position and starts
 * video and recorder together. Touch up calls StopRecording, which merges through
 * SaveTempRecording and AddAudioTrackToRecording and then finishes with Completed. Any caught
 * failure finishes with Failed instead, and the caller tells the outcomes apart by the Result
 * extra.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

using Android.App;
using Android.Content.PM;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using RalvaRio.Platform.Droid.CustomRenderers;
using RalvaRio.Platform.Droid.Services;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models.Logging;
using Com.Googlecode.Mp4parser;
using Com.Googlecode.Mp4parser.Authoring;
using Com.Googlecode.Mp4parser.Authoring.Tracks;
using Com.Googlecode.Mp4parser.Authoring.Container.Mp4;
using Com.Googlecode.Mp4parser.Authoring.Builder;
using Com.Coremedia.Iso.Boxes;
using Java.IO;
using Java.Nio.Channels;

namespace RalvaRio.Platform.Droid.NativeViewControllers
{
    /// <summary>
    /// Implementing MediaPlayer.IOnPreparedListener lets the VideoView hand its player to
    /// OnPrepared once the video is ready.
    /// </summary>
    [Activity(Theme = "@android:style/Theme.NoTitleBar.Fullscreen", ScreenOrientation = ScreenOrientation.Portrait, MainLauncher = false)]
    public class VideoAudioViewController : Activity, MediaPlayer.IOnPreparedListener
    {
        //  Members
        private string path;
        /// <summary>
        /// Destination of the merged MP4; an existing file there is deleted before writing.
        /// </summary>
        private string outputFilePath;
        private ImageButton recordButton;
        private VideoView videoView;
        private MediaController mediaController;
        private MediaPlayer mediaPlayer;
        private TextView recordLabel;
        private MediaRecorder mRecorder = null;
        /// <summary>
        /// Playback position in milliseconds taken when recording starts; AddAudioTrackToRecording
        /// uses it as the point where the recorded audio begins.
        /// </summary>
        private int videoPlayerCurrentTime;
        /// <summary>
        /// Path of the current AAC recording, built from fname_base and audioCount inside the Audio
        /// temp folder.
        /// </summary>
        private string audioPath;
        private int audioCount;
        private string fname_base;
        private string folder;
        /// <summary>
        /// Copy of path used as the source for the extractor, the bitrate lookup and MovieCreator.
        /// </summary>
        private string originalVideo;
        /// <summary>
        /// Request code that OnRequestPermissionsResult matches to recognise the record-audio
        /// permission answer.
        /// </summary>
        public int REQUEST_AUDIO = 100;

        #region Setup

        /// <summary>
        ///  Create main activity.
        /// </summary>
        /// <param name="bundle"> Activity Bundle</param>
        protected override void OnCreate(Bundle bundle)
        {
            try
            {
                base.OnCreate(bundle);

                // Retrieve extras
                path = Intent.GetStringExtra(VideoAudioRenderer.ExtraTypes.Path.ToString());
                // The merged video is written to this separate path, so the source file at path is
                // only read.
                outputFilePath = Intent.GetStringExtra(VideoAudioRenderer.ExtraTypes.OutputPath.ToString());

                originalVideo = path;
                // Set main view.
                SetContentView(Resource.Layout.RecordAudioLayout);
                
                // Local view references.
                videoView = (VideoView)FindViewById(Resource.Id.videoView);

                // Must follow the FindViewById call above because it configures videoView.
                CreatePreviewVideoViewController();

                SetUpRecordLabel();
                SetUpRecordButton();

                audioCount = 0;
                // For example, a path ending in clip.mp4 gives "clip", so recordings are named
                // clip_0.aac, clip_1.aac and so on.
                fname_base = System.IO.Path.GetFileNameWithoutExtension(path);

                // Must run before any recording, because StartRecording builds audioPath from
                // folder.
                SetUpFolders();
            }
            catch (Exception ex)
            {
                ServiceHelper.LoggingService.LogException(new ExceptionLoggingInfo(ex, ServiceHelper.LoggingService.CallerFullName(GetType(), nameof(OnCreate))));
                // Any setup error ends the activity with the Failed result rather than leaving a
                // half-built screen.
                Failed();
            }
        }
        /// <summary>
        /// Checks upon resume if the record audio permission is enabled.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();

            // Checked on every resume, so the request is made again if the user revoked the
            // permission while the activity was in the background.
            if (ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.RecordAudio) != Permission.Granted)
                ActivityCompat.RequestPermissions(this, new string[] { Android.Manifest.Permission.RecordAudio }, REQUEST_AUDIO);
        }

        /// <summary>
        /// Require record audio permission.
        /// </summary>
        /// <param name="requestCode">Request code int value.</param>
        /// <param name="permissions">String array of permissions.</param>
        /// <param name="grantResults">Permission array of results</param>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            if(requestCode == REQUEST_AUDIO)
            {
                // Only exactly one granted result counts; an empty array, as returned when the
                // request is interrupted, counts as denied.
                var permissionsGranted = grantResults.Length == 1 && grantResults[0] == Permission.Granted;
                if (!permissionsGranted)
                {
                    // Without the microphone the screen cannot record, so it is closed.
                    OnBackPressed();
                    return;
                }
            }
            else
            {
                // Request codes other than REQUEST_AUDIO go to the base handler.
                base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            }
        }

        #endregion

        #region Render Result
        /// <summary>
        /// Cancel media recording.
        /// </summary>
        public void Cancel()
        {
            var intent = new Android.Content.Intent();
            intent.PutExtra(VideoAudioRenderer.ExtraTypes.Result.ToString(), VideoAudioRenderer.ResultTypes.Canceled.ToString());
            // Uses Result.Canceled with a Canceled extra, the same code Failed uses, so only the
            // extra separates the two.
            SetResult(Result.Canceled, intent);
            Finish();
        }

        /// <summary>
        /// Completed  Video/Audio recording.
        /// </summary>
        public void Completed()
        {
            var intent = new Android.Content.Intent();
            intent.PutExtra(VideoAudioRenderer.ExtraTypes.Result.ToString(), VideoAudioRenderer.ResultTypes.Success.ToString());
            // The only path that reports Result.Ok; the merged file is already written when this
            // runs.
            SetResult(Result.Ok, intent);
            Finish();
        }

        /// <summary>
        /// Finishes media record activity.
        /// </summary>
        public void Failed()
        {
            var intent = new Android.Content.Intent();
            intent.PutExtra(VideoAudioRenderer.ExtraTypes.Result.ToString(), VideoAudioRenderer.ResultTypes.Failed.ToString());
            // Result.Canceled with the Failed extra lets the caller tell an error apart from a
            // user cancel.
            SetResult(Result.Canceled, intent);
            Finish();
        }
        #endregion

        #region Local Methods

        /// <summary>
        /// Setup temporary folder for recording audio files.
        /// </summary>
        private void SetUpFolders()
        {
            folder = System.IO.Path.Combine(ServiceHelper.AppService.TempStoragePath, "Audio");
            // CreateDirectory does nothing if the folder already exists, so reopening the activity
            // is harmless.
            System.IO.Directory.CreateDirectory(folder);
        }

        /// <summary>
        /// Create preview video from record activity file path.
        /// </summary>
        public void CreatePreviewVideoViewController()
        {
            mediaController = new MediaController(this);
            videoView.SetMediaController(mediaController);
            videoView.SetVideoPath("file://" + path);
            videoView.RequestFocus();
            // When the video is ready, OnPrepared receives its MediaPlayer.
            videoView.SetOnPreparedListener(this);
        }

        /// <summary>
        /// Action event when view is prepared.
        /// </summary>
        /// <param name="mp">Onprepared media player.</param>
        public void OnPrepared(MediaPlayer mp)
        {
            mediaPlayer = mp;
            // Volume zero on both channels mutes the original sound during preview and recording.
            mediaPlayer.SetVolume(0, 0);
            // A timeout of 0 keeps the controller on screen until it is hidden explicitly.
            mediaController.Show(0);
        }

        /// <summary>
        /// Setup the label above the record audio button.
        /// </summary>
        public void SetUpRecordLabel()
        {
            recordLabel = (TextView)FindViewById(Resource.Id.record_label);
            recordLabel.Text = "Press and hold to record audio";
        }

        /// <summary>
        /// Create the record audio button for recording audio tracks.
        /// </summary>
        public void SetUpRecordButton()
        {
            recordButton = (ImageButton)FindViewById(Resource.Id.record_button);
            // Press starts and release stops, so one recording lasts exactly as long as the button
            // is held.
            recordButton.Touch += async (sender, e) =>
            {
                if (e.Event.Action == Android.Views.MotionEventActions.Down)
                {
                    StartRecording();
                }
                else if (e.Event.Action == Android.Views.MotionEventActions.Up)
                {
                    await StopRecording();
                }
            };
        }

        /// <summary>
        /// Retrieves the bit rate of the audio from the video file.
        /// </summary>
        /// <param name="format">The audio format.
        /// <param name="videoFilePath">The video file path.
        /// <returns>The bit rate.</returns>
        private int GetBitRate(MediaFormat format, string videoFilePath)
        {
            int bitRate = 0;

            try
            {
                // Stage one of the fallback chain reads the bitrate stored in the track format,
                // defaulting to 0 when absent.
                bitRate = format.GetInteger(MediaFormat.KeyBitRate, bitRate);

                if (bitRate == 0)
                {
                    int sampleRate = format.GetInteger(MediaFormat.KeySampleRate, 0);
                    int bitsPerSample = format.GetInteger("bits-per-sample", 0);

                    if ((sampleRate > 0) && (bitsPerSample > 0))
                    {
                        // For example, 44100 Hz at 16 bits per sample gives 705600.
                        bitRate = sampleRate * bitsPerSample;
                    }

                    if (bitRate == 0)
                    {
                        // Thrown only to be logged by the catch below, which then lets the
                        // metadata fallback run.
                        throw new Exception("The audio bitrate could not be determined from the audio track format.");                        
                    }
                }
            }
            catch (Exception ex)
            {
                ServiceHelper.LoggingService.LogException(new ExceptionLoggingInfo(ex, ServiceHelper.LoggingService.CallerFullName(GetType(), nameof(GetBitRate))));
            }

            if (bitRate == 0)
            {
                try
                {
                    var metaRetriever = new MediaMetadataRetriever();
                    metaRetriever.SetDataSource(videoFilePath);

                    // A failed parse leaves bitRate at 0, so the 256000 default below applies.
                    if (!int.TryParse(metaRetriever.ExtractMetadata(MetadataKey.Bitrate), out bitRate))
                    {
                        throw new Exception("The audio bitrate could not be determined from the meta-data.");
                    }
                }
                catch (Exception ex)
                {
                    ServiceHelper.LoggingService.LogException(new ExceptionLoggingInfo(ex, ServiceHelper.LoggingService.CallerFullName(GetType(), nameof(GetBitRate))));
                }                
            }

            // If we cannot determine the bitrate then use a sensible default subjective to the quality of audio required (256 kbit/s).
            if (bitRate == 0)
            {
                // Reached only when the format and the metadata both failed to give a nonzero
                // value.
                bitRate = 256000;
            }

            return bitRate;
        }

        /// <summary>
        /// Starts audio recording.
        /// </summary>
        public void StartRecording()
        {
            try
            {
                // Update buttons and label.
                recordButton.SetImageResource(Resource.Drawable.microphone_active);
                recordLabel.Text = "Recording...";

                // Built before the increment, so the first recording uses suffix _0 and audioCount
                // then becomes 1.
                audioPath = System.IO.Path.Combine(folder, $"{fname_base}_{audioCount}.aac");

                audioCount++;
                // Check the recorder was shut down properly.
                if (mRecorder != null)
                {
                    // Drops a recorder left over from an earlier attempt before a new one is
                    // created.
                    mRecorder.Release();
                    mRecorder = null;
                }

                var extractor = new MediaExtractor();
                extractor.SetDataSource(originalVideo);

                // Track 1 is the fallback format when no track has the AAC mime type below.
                var format = extractor.GetTrackFormat(1);

                for (int i = 0; i < extractor.TrackCount; i++)
                {
                    if (extractor.GetTrackFormat(i).GetString(MediaFormat.KeyMime) == "audio/mp4a-latm")
                    {
                        format = extractor.GetTrackFormat(i);
                        break;
                    }
                }
                // Start recording (aac)
                mRecorder = new MediaRecorder();
                mRecorder.SetAudioSource(AudioSource.Mic);
                // Channel count, bitrate and sample rate copy the source audio, so the recorded
                // samples match the original track they are spliced into.
                mRecorder.SetAudioChannels(format.GetInteger(MediaFormat.KeyChannelCount));
                mRecorder.SetOutputFormat(OutputFormat.Aac);
                mRecorder.SetAudioEncoder(AudioEncoder.Aac);
                mRecorder.SetOutputFile(audioPath);
                mRecorder.SetAudioEncodingBitRate(GetBitRate(format, originalVideo));
                mRecorder.SetAudioSamplingRate(format.GetInteger(MediaFormat.KeySampleRate));
                // Prepare must come after all the Set calls and before Start.
                mRecorder.Prepare();

                // Read before video playback starts, so the position marks exactly where the new
                // audio begins.
                videoPlayerCurrentTime = videoView.CurrentPosition;
                videoView.Start();
                mRecorder.Start();
            }
            catch (Exception ex)
            {
                ServiceHelper.LoggingService.LogException(new ExceptionLoggingInfo(ex, ServiceHelper.LoggingService.CallerFullName(GetType(), nameof(StartRecording))));
                Failed();
            }
        }

        /// <summary>
        /// Stops recording audio.
        /// </summary>
        public async Task StopRecording()
        {
            try
            {
                // Return the buttons and label to original state.
                recordButton.SetImageResource(Resource.Drawable.microphone);
                recordLabel.Text = "Adding Audio...";
                // Hiding the button blocks another recording while the merge runs.
                recordButton.Visibility = Android.Views.ViewStates.Invisible;

                // Pause video and stop recording.
                videoView.Pause();

                // Stopping finalises the AAC file so AACTrackImpl can read it during the merge.
                mRecorder.Stop();
                mRecorder.Release();
                // Setting this to null lets StartRecording create a fresh recorder.
                mRecorder = null;

                // After a single merge the activity finishes with success, so each launch records
                // one clip.
                await SaveTempRecording();
                Completed();
            }
            catch (Exception ex)
            {
                ServiceHelper.LoggingService.LogException(new ExceptionLoggingInfo(ex, ServiceHelper.LoggingService.CallerFullName(GetType(), nameof(StopRecording))));
                Failed();
            }
        }

        /// <summary>
        /// Saves temporary recording.
        /// </summary>
        public async Task SaveTempRecording()
        {
            await AddAudioTrackToRecording();
            // Runs only if the merge did not throw; otherwise StopRecording's catch reports
            // Failed.
            DoneSaving();
        }

        /// <summary>
        /// Resets labels and buttons.
        /// </summary>
        public void DoneSaving()
        {
            // Restores the idle label and button, although Completed closes the activity right
            // after.
            recordLabel.Text = "Press and hold to record audio";
            recordButton.Visibility = Android.Views.ViewStates.Visible;
        }

        /// <summary>
        /// Adds  audio track to original video.
        /// </summary>
        private async Task AddAudioTrackToRecording()
        {
            var audioTracksToAppend = new List<ITrack>();
            var movie = MovieCreator.Build(originalVideo);
            // "soun" and "vide" are the MP4 handler types for sound and video tracks.
            var audioTrack = movie.Tracks.FirstOrDefault(x => x.Handler.Equals("soun", StringComparison.OrdinalIgnoreCase));
            var videoTrack = movie.Tracks.FirstOrDefault(x => x.Handler.Equals("vide", StringComparison.OrdinalIgnoreCase));

            if (audioTrack == null)
                throw new Exception("The audio track was not found.");

            if (videoTrack == null)
                throw new Exception("The video track was not found.");

            audioTracksToAppend.Clear();

            // Part of original video to keep
            var firstCroppedTrack = new ExtendedCroppedTrack(audioTrack, 0, 1); 
            // Stays 0 unless some original audio is kept before the recording.
            var firstTrackDuration = 0L;

            if (videoPlayerCurrentTime > 0)
            {
                // Finds the source audio sample at the recording start position; null or 0 leaves
                // the default first segment.
                var sampleToKeepIndex = Helpers.Media.GetSampleAt(audioTrack, videoPlayerCurrentTime, 250);

                if (sampleToKeepIndex > 0)
                {
                    // Keeps the original audio from the start up to the recording point, e.g. a
                    // start at 3000 ms keeps the samples before roughly 3 s.
                    firstCroppedTrack = new ExtendedCroppedTrack(audioTrack, 0, sampleToKeepIndex.Value);
                    firstTrackDuration = Helpers.Media.GetDuration(firstCroppedTrack);
                }
            }

            audioTracksToAppend.Add(firstCroppedTrack);

            // Create audio track.

            var recordedTrack = new AACTrackImpl(new FileDataSourceImpl(audioPath));            
            // Length of the new audio, used below to find where the original audio resumes.
            var recordedDuration = Helpers.Media.GetDuration(recordedTrack);            
            var recordedIndex = recordedTrack.GetSampleDurations().Count() - 1;
            // Crops the recording from its first to its last sample index.
            var newRecordedTrack = new ExtendedCroppedTrack(recordedTrack, 0, recordedIndex);

            audioTracksToAppend.Add(newRecordedTrack);
            
            // Part of original video to keep
            var startTime = firstTrackDuration + recordedDuration;
            // Both this and startTime come from GetDuration, so they are in the same units and can
            // be compared.
            var duration = Helpers.Media.GetDuration(audioTrack);

            // If the first segment plus the recording reaches the end of the original, no tail is
            // added and the audio ends with the recording.
            if (duration > startTime)
            {
                // For example, a 3000 first segment plus a 2000 recording resumes the original
                // audio at the sample nearest 5000.
                var sampleToKeepIndex = Helpers.Media.GetSampleAt(audioTrack, startTime, 250);
                var sampleLastIndex = audioTrack.GetSampleDurations().Count() - 1;

                // The tail is added only when at least one sample remains after the resume point.
                if(sampleToKeepIndex < sampleLastIndex)
                {
                    var cropedTrackEnd = new ExtendedCroppedTrack(audioTrack, sampleToKeepIndex.Value, sampleLastIndex);
                    audioTracksToAppend.Add(cropedTrackEnd);
                }
            }

            // Add audio track to original file.
            var tracksToAdd = new List<ITrack>();
            tracksToAdd.Add(videoTrack);
            tracksToAdd.Add(new AppendTrack(audioTracksToAppend.ToArray()));
            // Replaces every track in the movie with the untouched video track plus a single audio
            // track made of the appended segments.
            movie.Tracks = tracksToAdd.ToArray();

            //  Add audio track to original file..
            IContainer outContainer = new DefaultMp4Builder().Build(movie);

            // Clears any earlier output so the new container is written to a fresh file.
            if (System.IO.File.Exists(outputFilePath))
                await ServiceHelper.FileService.DeleteFile(outputFilePath);
            
            // The false flag opens the stream for overwriting, not appending.
            var outputStram = new FileOutputStream(outputFilePath, false);
            var fc = outputStram.Channel;
            outContainer.WriteContainer(fc);
            // Closing the channel after WriteContainer completes the file write.
            fc.Close();
        }
        #endregion
    }
}
