/*
 * Full-screen portrait activity that plays the video named in the PATH intent extra with standard
 * media controls and sets a canceled result when the user backs out.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Widget;

using RalvaRio.Util.Helpers;

namespace RalvaRio.Platform.Droid.NativeViewControllers
{
	[Activity (Theme = "@android:style/Theme.NoTitleBar.Fullscreen", MainLauncher = false, ScreenOrientation = ScreenOrientation.Portrait )]			
	public class VideoPlayerViewController : Activity 
	{
		string path;
			VideoView videoView;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			path = Intent.GetStringExtra ("PATH") ?? "";

			SetContentView(Resource.Layout.PreviewVideoLayout);

			videoView = FindViewById<VideoView>(Resource.Id.videoView);
			CreatePreviewVideoViewController();
		}

		public void CreatePreviewVideoViewController()
		{
      string uri = "file://" + path;
      if (UtilsHelper.UriUtils.IsValid(path))
      {
        uri = path;
      }

      videoView.SetMediaController(new MediaController(this));
			videoView.SetVideoPath(uri);
			videoView.RequestFocus();
			videoView.SetZOrderOnTop(true);
			videoView.Start();
		}

		public override void OnBackPressed ()
		{
			Intent resultIntent = new Intent();

			resultIntent.PutExtra ("done", "done");
			// The result is set before base.OnBackPressed finishes the activity, so the caller
			// receives the done extra.
			SetResult (Result.Canceled, resultIntent);

			base.OnBackPressed ();
		}
	}
}
