/*
 * Static Android helpers grouped in nested classes: converting device pixels by screen density,
 * building push notifications, and measuring MP4 tracks. For notifications, GetNotificationBuilder
 * picks a path by the app's reported OS major version. On 8 and above it first registers the
 * primary channel through CreateNotificationChannel and builds with that channel id, while older
 * versions build without a channel and may add the default sound. Failures in these paths are
 * logged through ServiceHelper.LoggingService and come back as a null builder or channel id
 * instead of an exception. GetNotification maps a message's string data dictionary into a
 * PushNotification, and Media converts track timescale units into milliseconds.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Media;
using Android.OS;
using Android.Text;
using Com.Googlecode.Mp4parser;
using Com.Googlecode.Mp4parser.Authoring;
using Com.Googlecode.Mp4parser.Authoring.Builder;
using Com.Googlecode.Mp4parser.Authoring.Container.Mp4;
using Com.Googlecode.Mp4parser.Authoring.Tracks;

using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using global::Android.Net;
using Xamarin.Forms;

using static Android.App.Notification;

namespace RalvaRio.Platform.Droid
{
  public static class Helpers
  {
    #region Returns Methods
    /// <summary>
    /// Divides by the system display density, so with a density of 2.0 a value of 200 becomes 100.
    /// </summary>
    public static double ToActualPixels(double devicePixels)
    {
      return devicePixels / Resources.System.DisplayMetrics.Density;
    }

    public static class PushNotifications
    {
      #region Constant Variables
      public const string PRIMARY_CHANNEL_NAME = "Primary Notifications";
      const string NOTIFICATION_SERVICE = global::Android.Content.Context.NotificationService;
      public const string TITLE_KEY = "title";
      public const string MESSAGE_KEY = "message";
      public const string MESSAGE_TWO_KEY = "messagetwo";
      public const string BADGE_KEY = "badge";
      public const string SOUND_KEY = "sound";
      public const string EVENT_TYPE_KEY = "notificationEventTypeId";
      public const string GOOGLE_MESSAGE_ID_KEY = "google.message_id";
      #endregion

      #region Returns Methods
      /// <summary>
      /// Returns null below Android 8. On 8 and above it registers a channel whose id comes from
      /// the default_notification_channel_id string resource, with default importance and badges
      /// shown. If an exception is thrown it is logged and whatever channelId held is returned,
      /// which is null unless the failure came after the resource lookup.
      /// </summary>
      public static string CreateNotificationChannel(Context context)
      {
        string channelId = null;
        try
        {
          if (ServiceHelper.AppService.OsVersion.Major < 8)
          {
            return null;
          }

          channelId = context.Resources.GetString(Resource.String.default_notification_channel_id);
          var channelName = PRIMARY_CHANNEL_NAME;

          var notificationManager = (NotificationManager)context.GetSystemService(NOTIFICATION_SERVICE);
          var primaryChannel = new NotificationChannel(channelId, channelName, NotificationImportance.Default);
          primaryChannel.SetShowBadge(true);
          notificationManager.CreateNotificationChannel(primaryChannel);

          return channelId;
        }
        catch (Exception ex)
        {
          ServiceHelper.LoggingService.LogException(new ExceptionLoggingInfo(ex, ServiceHelper.LoggingService.CallerFullName(typeof(UtilsHelper), nameof(CreateNotificationChannel))));
        }

        return channelId;
      }

      /// <summary>
      /// Returns null when an exception is thrown or when the version 8 path could not get a
      /// channel id, so callers must check the result. ongoing only reaches the version 8 builder
      /// and addSound only the older one.
      /// </summary>
      public static Notification.Builder GetNotificationBuilder(Context context, string title, string body, PendingIntent pendingIntent, bool autoCancel = true, bool ongoing = false, bool addSound = true)
      {
        Notification.Builder builder = null;
        try
        {
          if (ServiceHelper.AppService.OsVersion.Major >= 8)
          {
            builder = GetNotificationBuilderV8(context, title, body, pendingIntent, autoCancel, ongoing);
          }
          else
          {
            builder = GetNotificationBuilderV7(context, title, body, pendingIntent, autoCancel, addSound);
          }
        }
        catch (Exception ex )
        {
          ServiceHelper.LoggingService.LogException(new ExceptionLoggingInfo(ex, ServiceHelper.LoggingService.CallerFullName(typeof(UtilsHelper), nameof(GetNotificationBuilder))));
        }

        return builder;
      }

      [Obsolete]
      static Notification.Builder GetNotificationBuilderV7(Context context, string title, string body, PendingIntent pendingIntent, bool autoCancel, bool addSound)
      {
        // Both icons are read from theme ids with .Value, so those ids must be set or building
        // fails and GetNotificationBuilder returns null.
        var builder = new Notification.Builder(context)
          .SetSmallIcon(ServiceHelper.AppService.Theme.NotificationSmallIconId.Value)
          .SetLargeIcon(BitmapFactory.DecodeResource(context.Resources, ServiceHelper.AppService.Theme.AppIconId.Value))
          .SetContentTitle(title)
          .SetContentText(body)
          .SetAutoCancel(autoCancel)
          .SetContentIntent(pendingIntent);

        if (addSound)
        {
          builder.SetDefaults(NotificationDefaults.Sound);
        }

        return builder;
      }

      static Notification.Builder GetNotificationBuilderV8(Context context, string title, string body, PendingIntent pendingIntent, bool autoCancel, bool ongoing)
      {

        // The channel is registered again on every builder request, and a null or empty id stops
        // the build with null.
        var notificationChannelId = CreateNotificationChannel(context);
        if (string.IsNullOrEmpty(notificationChannelId))
        {
          return null;
        }

        var builder = new Notification.Builder(context, notificationChannelId)
          .SetSmallIcon(ServiceHelper.AppService.Theme.NotificationSmallIconId.Value)
          .SetLargeIcon(BitmapFactory.DecodeResource(context.Resources, ServiceHelper.AppService.Theme.AppIconId.Value))
          .SetBadgeIconType(NotificationBadgeIconType.Small)
          .SetContentTitle(title)
          .SetContentText(body)
          .SetAutoCancel(autoCancel)
          .SetOngoing(ongoing)
          .SetContentIntent(pendingIntent)
          .SetChannelId(notificationChannelId);  /* this param is ignored by android OS 7 and lower but it's needed to 
                                                  * show the notification in android OS 8 and higher */

        return builder;
      }

      /// <summary>
      /// Missing keys leave the string properties null, while badge and event type fall back to 0
      /// when absent or not an integer, so a badge value of "x" gives 0.
      /// </summary>
      public static PushNotification GetNotification(IDictionary<string, string> data)
      {
        var badge = 0;
        var eventTypeId = 0;

        PushNotification notification = new PushNotification();
        notification.Title = GetValue(data, TITLE_KEY);
        notification.Body = GetValue(data, MESSAGE_KEY);

        Int32.TryParse(GetValue(data, BADGE_KEY), out badge);
        notification.Badge = badge;

        notification.Sound = GetValue(data, SOUND_KEY);
        notification.Parameter = GetValue(data, MESSAGE_TWO_KEY);

        Int32.TryParse(GetValue(data, EVENT_TYPE_KEY), out eventTypeId);
        notification.EventTypeId = eventTypeId;

        return notification;
      }

      /// <summary>
      /// Returns null for an absent key, where the dictionary indexer alone would throw.
      /// </summary>
      static string GetValue(IDictionary<string, string> data, string key)
      {
        string result = null;

        if (data.ContainsKey(key))
        {
          result = data[key];

        }

        return result;
      }
      #endregion
    }

    public static class Media
    {
      #region Returns Methods
      public static long GetDuration(ITrack track)
      {
        // Duration is in timescale units, so 90000 units at a timescale of 30000 give 3.0 seconds,
        // returned as 3000.
        return Convert.ToInt64((((double)track.Duration) / ((double)track.TrackMetaData.Timescale)) * 1000);
      }

      /// <summary>
      /// Finds the sample whose end time lies closest to millisecond and returns its index only if
      /// that distance is at most maxPrecision. Each sample's duration is rounded to milliseconds
      /// on its own before being added to the running time. Example with timescale 1000 and
      /// durations 500, 500, 500: end times 500, 1000, 1500 give distances 600, 100, 400 for 1100,
      /// so index 1 is returned, while for 2000 the best distance is 500 and null is returned.
      /// </summary>
      public static long? GetSampleAt(ITrack track, long millisecond, int maxPrecision = 250)
      {
        var durations = track.GetSampleDurations();
        if (durations.Length == 0)
        {
          return null;
        }

        var calcualted = new Dictionary<int, long>();
        long time = 0;

        for (int i = 0; i < durations.Length; i++)
        {
          time += Convert.ToInt64((((double)durations[i]) / ((double)track.TrackMetaData.Timescale)) * 1000);
          calcualted.Add(i, Math.Abs(millisecond - time));
        }

        // OrderBy is stable, so on equal distances the lowest sample index wins.
        var selected = calcualted.OrderBy(kv => kv.Value).First();
        if (selected.Value <= maxPrecision)
        {
          return selected.Key;
        }

        return null;
      }

      #endregion
    }
    #endregion
  }
}
