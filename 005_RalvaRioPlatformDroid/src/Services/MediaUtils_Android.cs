/*
 * Android media helpers that join MP4 files with mp4parser, make PNG thumbnails for videos and
 * open the trimming page. Merge parses every input, sorts its tracks by handler type, appends each
 * group end to end and writes the combined movie to the output path. MediaThumbnail picks a
 * thumbnail API by OS major version for local files and reads a frame with MediaMetadataRetriever
 * for other paths. On failure it logs the exception and returns null.
 */
using Android.Graphics;
using Android.Media;
using Android.Provider;
using RalvaRio.Util.ClassInterfaces;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models.Logging;
using Xamarin.Forms;
using PCLStorage;
using System.Threading.Tasks;
using System;
using Java.IO;
using System.IO;

using Com.Coremedia.Iso.Boxes;
using Com.Googlecode.Mp4parser.Authoring;
using Com.Googlecode.Mp4parser.Authoring.Tracks;
using Com.Googlecode.Mp4parser.Authoring.Builder;
using Com.Googlecode.Mp4parser.Authoring.Container.Mp4;


using System.Collections.Generic;

using Com.Googlecode.Mp4parser.Util;
using RalvaRio.Core.PageModels;
using RalvaRio.Core.Pages;
using RalvaRio.Util.ServiceInterfaces;
using RalvaRio.Core.Models;
using FreshMvvm;


using Java.Util.Concurrent;
using Android.Hardware;
using Android.Widget;
using Android.Content;
using File = Java.IO.File;
using Android.Content.Res;

using Java.Nio;

namespace RalvaRio.Platform.Droid.Services
{
    public class MediaUtils_Android : IMediaUtils
	{

		public MediaUtils_Android()
		{
		}

        public void StichVideos(List<string> paths, string outputFile)
        {
            Merge(paths, outputFile);
        }

        public void Merge(List<string> movies, string outputFile)
        {
            Movie[] inMovies = new Movie[movies.Count];
            // Every input is parsed before the output is opened, so a file that fails to parse
            // throws before anything is written.
            for (int i = 0; i < movies.Count; i++)
            {
                inMovies[i] = MovieCreator.Build(movies[i]);
            }

            List<ITrack> videoTracks = new List<ITrack>();
            List<ITrack> audioTracks = new List<ITrack>();
            for (int j = 0; j < inMovies.Length; j++)
            {
                Movie m = inMovies[j];
                foreach (ITrack t in m.Tracks)
                {
                    // "soun" and "vide" are the MP4 handler types for audio and video, so tracks
                    // with any other handler are left out of the result.
                    if (t.Handler.Equals("soun"))
                        audioTracks.Add(t);
                    if (t.Handler.Equals("vide"))
                        videoTracks.Add(t); 
                }
                   
            }
            Movie result = new Movie();

            // AppendTrack joins tracks in list order, which follows the input order. Empty groups
            // are skipped, so inputs without audio give a video-only file.
            if (audioTracks.Count > 0)
                result.AddTrack(new AppendTrack(audioTracks.ToArray()));
            if (videoTracks.Count > 0)
                result.AddTrack(new AppendTrack(videoTracks.ToArray()));

            IContainer resualtBox = new DefaultMp4Builder().Build(result);
            // Passing false for append makes the stream overwrite any existing output file.
            var fc = new FileOutputStream(outputFile,false).Channel;
            resualtBox.WriteContainer(fc);
            fc.Close();
        }

		public ImageSource MediaThumbnail(string path)
		{
			try
			{
				File file = new File(path);
				Bitmap myBitmap = null;

				if(file.Exists())
				{
                    if (ServiceHelper.AppService.OsVersion.Major >= 10)
                    {
						myBitmap = CreateVideoThumbnailFromFileV10(file);
                    }
                    else
                    {
                        myBitmap = CreateVideoThumbnailFromFileV9(path);
                    }
	
				}
				else
				{
					MediaMetadataRetriever thumbnail = new MediaMetadataRetriever();
					thumbnail.SetDataSource(path, new System.Collections.Generic.Dictionary<string, string>());
					// The time is in microseconds, so this takes the frame closest to one second
					// in.
					myBitmap = thumbnail.GetFrameAtTime(1000000, MediaMetadataRetriever.OptionClosest);
				}

				if (myBitmap != null)
				{
					System.IO.MemoryStream stream = new System.IO.MemoryStream();
					myBitmap.Compress(Bitmap.CompressFormat.Png, 100, stream);

					// The PNG bytes are copied once, and each call of the factory returns a fresh
					// stream over them, so the image can be loaded more than once.
					return ImageSource.FromStream(() => new System.IO.MemoryStream(stream.ToArray()));
				}
			} catch (Exception e) {
		ServiceHelper.LoggingService.LogException (new ExceptionLoggingInfo (e, ServiceHelper.LoggingService.CallerFullName (this.GetType (), "MediaThumbnail"), null, false));
			}

			return null;
		}

        private Bitmap CreateVideoThumbnailFromFileV10(File file)
        {
            return ThumbnailUtils.CreateVideoThumbnail(file,new Android.Util.Size(96, 96), null);
        }

        [Obsolete]
        private Bitmap CreateVideoThumbnailFromFileV9(string path)
        {
            Bitmap imageBitmap = ThumbnailUtils.CreateVideoThumbnail(path, ThumbnailKind.MicroKind);
            return imageBitmap;
        }

        public Task<long?> GetFileSize(string url)
        {
            return null;
        }

        public Task<bool> ConvertForSave(string url, string userOutput = null)
        {
            return Task.FromResult(true);
        }
        public Task<string> DownloadFile(string url, string output, IFolder outputFolder)
        {
            return null;
        }

        public async void TrimVideo(object model, object sender)
        {
            var navService = FreshIOC.Container.Resolve<RalvaRio.Util.ServiceInterfaces.INavigationService>();
            var val = (model as VideoTrimmerModel);
            // Resolves the trimmer page model for the given model and pushes it through the app's
            // navigation service. The sender argument is not used.
            await navService.PushPage(val.ResolvePageModel<VideoTrimmerPageModel, VideoTrimmerModel>(), null);
        }

    }
}
