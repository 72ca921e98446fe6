/*
 * Hosts the video-trimming page by launching a separate Android activity rather than drawing
 * native views. When the page is attached, it takes the source path from the page model, passes it
 * to that activity and waits for the main activity's ActivityResult event. If the result carries a
 * "Uri" extra, the trimmed file is moved next to the source under a new GUID name. The renderer
 * then navigates back either way.
 */
using System;
using System.Diagnostics;
using System.IO;
using Android.App;
using Android.Content;
using Android.Webkit;
using RalvaRio.Core.Pages;
using RalvaRio.Core.PageModels;
using RalvaRio.Util;
using FreshMvvm;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Environment = Android.OS.Environment;

namespace RalvaRio.Platform.Droid.NativeViewControllers
{
	public class VideoTrimmerRenderer : PageRenderer
	{
		private VideoTrimmerPage page;
		private VideoTrimmerPageModel pageModel;
		private DroidMainActivity mainActivity;
		private Intent trimVideoActivity;
		private string path;

		public  VideoTrimmerRenderer (Android.Content.Context context) : base (context)
		{
			// The context must be a DroidMainActivity, or mainActivity is null and the next two
			// lines throw.
			mainActivity = this.Context as DroidMainActivity;

			trimVideoActivity = new Intent(this.mainActivity, typeof(VideoTrimmerViewController));
			// This subscription is removed on the first result, so each renderer handles exactly
			// one activity result.
			mainActivity.ActivityResult += HandleActivityResult;
		}


		protected override void OnElementChanged(ElementChangedEventArgs<Page> e)
		{
			base.OnElementChanged(e);

			this.page = e.NewElement as VideoTrimmerPage;
			this.pageModel = (VideoTrimmerPageModel)this.page.GetModel();
			path = pageModel.ViewModel.Path;
			// The trimming activity reads the source file location from the "Path" extra.
			trimVideoActivity.PutExtra("Path", path);

			mainActivity.StartActivityForResult(trimVideoActivity, 0);
		}

        public void done()
        {
			System.Console.WriteLine("done");
        }

		public void StopLoading()
		{
		}

		public void GoBackPressed()
		{
			pageModel.BackButtonClicked();
		}

		public void StartLoading()
		{
		}


		void HandleActivityResult (object sender, DroidMainActivity.ActivityResultEventArgs e)
		{
			this.mainActivity.ActivityResult -= HandleActivityResult;
			System.Console.WriteLine ($"Activity result is {e.ResultCode}");
			if(e.Data != null && e.Data.GetStringExtra("Uri") != null)
			{
				var trimName = Guid.NewGuid().ToString();
				// This keeps everything up to and including the last slash, so "/a/b/clip.mp4"
				// becomes "/a/b/<guid>.mp4".
				var newPath = path.Substring(0, path.LastIndexOf('/') + 1) + trimName + ".mp4";
				System.IO.File.Move(e.Data.GetStringExtra("Uri"), newPath);
				System.IO.File.Delete(e.Data.GetStringExtra("Uri"));
			}
			GoBackPressed();
		}
	}
}
