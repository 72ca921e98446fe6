/*
 * Activity that hosts a NORLEROVideoTrimmer view for the video whose location arrives in the
 * intent's Path extra, capped at the media service's maximum video length. It registers itself as
 * both the trim listener and the error listener, and each outcome handled here ends the activity
 * with a result intent: Success with the trimmed Uri, Canceled, or Failed. Results use the names
 * from VideoTrimmerRenderer's ExtraTypes and ResultTypes as keys and values, so whoever reads them
 * must use the same enums.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using Android.OS;

using Life.Sellelio.Videotrimmer;
using Life.Sellelio.Videotrimmer.Interfaces;

using RalvaRio.Platform.Droid.CustomRenderers;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models.Logging;
using static Life.Sellelio.Videotrimmer.Interfaces.IOnNORLEROVideoListener;

namespace RalvaRio.Platform.Droid.NativeViewControllers
{
  [Activity(Theme = "@style/Theme.AppCompat.Light.DarkActionBar", MainLauncher = false, ScreenOrientation = ScreenOrientation.Portrait)]
  public class VideoTrimmerViewController : Activity, IOnTrimVideoListener, IOnNORLEROVideoListener
  {
    #region Variable Declarations
    string path;
    #endregion

    #region Overridden Methods
    /// <summary>
    /// Any exception while reading the extra, inflating the layout or configuring the trimmer is
    /// logged and turned into a Failed result that closes the activity.
    /// </summary>
    protected override void OnCreate(Bundle bundle)
    {
      try
      {
        base.OnCreate(bundle);

        path = Intent.GetStringExtra(VideoTrimmerRenderer.ExtraTypes.Path.ToString());

        SetContentView(Resource.Layout.TrimVideoLayout);
        CreateTrimVideoViewController();
      }
      catch (Exception ex)
      {
        ServiceHelper.LoggingService.LogException<ExceptionLoggingInfo>(new ExceptionLoggingInfo(ex, caller: ServiceHelper.LoggingService.CallerFullName(GetType(), nameof(OnCreate))));

        Failed();
      }
    }
    #endregion

    #region Public Methods
    public void CreateTrimVideoViewController()
    {
      // If the layout has no timeLine view, nothing is configured and no listener is attached.
      var norleRoVideoTrimmer = (NORLEROVideoTrimmer)FindViewById(Resource.Id.timeLine);
      if (norleRoVideoTrimmer != null)
      {
        norleRoVideoTrimmer.SetMaxDuration(ServiceHelper.MediaService.MaxVideoLength);
        norleRoVideoTrimmer.SetVideoURI(Android.Net.Uri.Parse(path));
        norleRoVideoTrimmer.RequestFocus();

        norleRoVideoTrimmer.SetOnTrimVideoListener(this);
        norleRoVideoTrimmer.SetOnNORLEROVideoListener(this);
        norleRoVideoTrimmer.SetVideoInformationVisibility(true);
      }
    }
    #endregion

    #region IOnTrimVideoListener Method Implementations
    public void CancelAction()
    {
      var resultIntent = new Intent();
      resultIntent.PutExtra(VideoTrimmerRenderer.ExtraTypes.Result.ToString(), VideoTrimmerRenderer.ResultTypes.Canceled.ToString());

      SetResult(Result.Canceled, resultIntent);
      Finish();
    }

    /// <summary>
    /// The trimmed Uri goes in the Uri extra as a string with result code Ok, while cancel and
    /// failure both use Canceled and differ only in the Result extra.
    /// </summary>
    public void GetResult(Android.Net.Uri result)
    {
      var resultIntent = new Intent();
      resultIntent.PutExtra(VideoTrimmerRenderer.ExtraTypes.Uri.ToString(), result.ToString());
      resultIntent.PutExtra(VideoTrimmerRenderer.ExtraTypes.Result.ToString(), VideoTrimmerRenderer.ResultTypes.Success.ToString());

      SetResult(Result.Ok, resultIntent);
      Finish();
    }

    public void Failed()
    {
      var resultIntent = new Intent();
      resultIntent.PutExtra(VideoTrimmerRenderer.ExtraTypes.Result.ToString(), VideoTrimmerRenderer.ResultTypes.Failed.ToString());

      SetResult(Result.Canceled, resultIntent);
      Finish();
    }

    public void OnError(string p0)
    {
      try
      {
        // A null or empty message is replaced by a default text, wrapped in an exception and
        // thrown and caught at once, so it is logged like other failures before Failed closes the
        // activity.
        var error = string.IsNullOrEmpty(p0) ? "An unknown exception occurred." : p0;
        var exception = new Exception(error);
        throw exception;
      }
      catch (Exception ex)
      {
        ServiceHelper.LoggingService.LogException<ExceptionLoggingInfo>(new ExceptionLoggingInfo(ex, caller: ServiceHelper.LoggingService.CallerFullName(GetType(), nameof(OnError))));
        Failed();
      }
    }

    public void OnTrimStarted()
    {
    }

    public void OnVideoPrepared()
    {
    }
#endregion
  }
}
