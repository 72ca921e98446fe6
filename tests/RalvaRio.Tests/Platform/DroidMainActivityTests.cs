/*
 * Drives DroidMainActivity through the calls Android would make and checks what it sends out:
 * low-memory app events, permission requests, activity launches with their result callbacks, and
 * pending navigation from notification intents. The nested Activity records permission results and
 * launches, and exposes the protected OnNewIntent and OnActivityResult. Its Dispose unsubscribes
 * it from the two messages these tests send it, so one test's activity does not answer messages
 * from later tests. One test swaps in ServiceFake handlers, hence the ServiceFake collection.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using RalvaRio.Controls.Android.Models;
using RalvaRio.Platform.Droid;
using RalvaRio.Tests.Core.Services;
using RalvaRio.Tests.Util;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.ServiceInterfaces;
using Xamarin.Forms;
using Xunit;

namespace RalvaRio.Tests.Platform
{
    [Collection(nameof(ServiceFake))]
    public class DroidMainActivityTests
    {
        // The activity as Android drives it, recording what it asks of Android.
        class Activity : DroidMainActivity, IDisposable
        {
            /// <summary>
            /// Each permission result's request code and permission names, in arrival order.
            /// </summary>
            public readonly List<(int, string[])> PermissionResults = new List<(int, string[])>();
            public readonly List<(Intent, int)> Started = new List<(Intent, int)>();

            public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
            {
                PermissionResults.Add((requestCode, permissions));
                // Recording comes first and the base handling still runs afterwards.
                base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            }

            /// <summary>
            /// Only records the launch, so results reach the activity only through
            /// ActivityResultArrived.
            /// </summary>
            public override void StartActivityForResult(Intent intent, int requestCode) => Started.Add((intent, requestCode));
            public void NewIntent(Intent intent) => OnNewIntent(intent);
            public void ActivityResultArrived(int requestCode, Result resultCode, Intent data) => OnActivityResult(requestCode, resultCode, data);

            public void Dispose()
            {
                MessagingCenter.Unsubscribe<StartActivityMessage>(this, "StartActivityMessage");
                MessagingCenter.Unsubscribe<RequestAndroidPermissionMessage>(this, "RequestAndroidPermissionMessage");
            }
        }

        /// <summary>
        /// xUnit builds a new instance per test, so Init runs before each test and registers a
        /// fresh recording logger.
        /// </summary>
        public DroidMainActivityTests() => FormsTestPlatform.Init();

        [Fact]
        public void TrimLevelsMapToLowMemorySeverities()
        {
            var sent = new List<(AppEventMessage.EventTypes, AppEventLoggingInfo.LowMemorySeverityLevels)>();
            MessagingCenter.Subscribe<AppEventMessage>(this, "AppEvent", message => sent.Add((message.AppEvent, message.LowMemorySeverity)));
            using var activity = new Activity();
            try
            {
                // Six levels are sent and four events are expected, so the assertion also fixes
                // which levels send no event; the expected severities are listed in send order.
                foreach (var level in new[] { TrimMemory.Background, TrimMemory.Moderate, TrimMemory.RunningCritical, TrimMemory.Complete, TrimMemory.UiHidden, TrimMemory.RunningLow })
                    activity.OnTrimMemory(level);
            }
            finally
            {
                // Unsubscribing in finally keeps this handler from collecting events in later
                // tests even if a trim call throws.
                MessagingCenter.Unsubscribe<AppEventMessage>(this, "AppEvent");
            }

            Assert.Equal(new[]
            {
                (AppEventMessage.EventTypes.LowMemoryNotification, AppEventLoggingInfo.LowMemorySeverityLevels.Moderate),
                (AppEventMessage.EventTypes.LowMemoryNotification, AppEventLoggingInfo.LowMemorySeverityLevels.Low),
                (AppEventMessage.EventTypes.LowMemoryNotification, AppEventLoggingInfo.LowMemorySeverityLevels.Critical),
                (AppEventMessage.EventTypes.LowMemoryNotification, AppEventLoggingInfo.LowMemorySeverityLevels.Critical),
            }, sent);
        }

        [Fact]
        public void PermissionMessagesAskOnlyForWhatIsNotGrantedYet()
        {
            using var activity = new Activity();
            // The Guid suffixes make each permission name unique to this run.
            string granted = "test.permission.GRANTED_" + Guid.NewGuid(), asked = "test.permission.ASKED_" + Guid.NewGuid(), single = "test.permission.SINGLE_" + Guid.NewGuid();
            MessagingCenter.Send(new RequestAndroidPermissionMessage(null, granted), "RequestAndroidPermissionMessage");
            MessagingCenter.Send(new RequestAndroidPermissionMessage(new[] { granted, asked }, single), "RequestAndroidPermissionMessage");

            // The first message got a result for granted alone and the second for asked alone, so
            // neither granted again nor single from the second message produced a result; each
            // permission array is joined with commas to compare as one string.
            Assert.Equal(new[] { (1, granted), (1, asked) }, activity.PermissionResults.ConvertAll(result => (result.Item1, string.Join(",", result.Item2))));
        }

        [Fact]
        public void StartActivityMessageLaunchesAndItsCallbackGetsOneResult()
        {
            using var activity = new Activity();
            var intent = new Intent(Intent.ActionGetContent);
            var results = new List<(int, Result, Intent)>();
            MessagingCenter.Send(new StartActivityMessage(intent, 7, (code, result, data) => results.Add((code, result, data))), "StartActivityMessage");
            var returned = new Intent();
            activity.ActivityResultArrived(7, Result.Ok, returned);
            // A second result for code 7 must not reach the callback, which fires once per launch.
            activity.ActivityResultArrived(7, Result.Canceled, null);

            Assert.Equal(new[] { (intent, 7) }, activity.Started);
            Assert.Equal(new[] { (7, Result.Ok, returned) }, results);
        }

        [Fact]
        public void NotificationExtrasBecomeTheBackgroundPendingNavigation()
        {
            ServiceFake.Handlers.Clear();
            ServiceFake.Register<IPushNotificationService>();
            var pending = new List<PushNotification>();
            // Each assignment to the faked service's PendingNavigation property comes in through
            // its set_PendingNavigation accessor and is collected here.
            ServiceFake.Handlers["set_PendingNavigation"] = args => { pending.Add((PushNotification)args[0]); return null; };
            using var activity = new Activity();

            // This intent has a title but no google.message_id, and the single collected
            // notification shows it set no pending navigation.
            activity.NewIntent(new Intent().PutExtra("title", "Ignored"));
            activity.NewIntent(new Intent().PutExtra("google.message_id", "0:1").PutExtra("title", "New lead").PutExtra("messagetwo", "42").PutExtra("notificationEventTypeId", "7"));
            ServiceFake.Handlers.Clear();

            var notification = Assert.Single(pending);
            // No message extra was sent, so Body is null; messagetwo becomes Parameter and the
            // string 7 arrives as the int EventTypeId.
            Assert.Equal(("New lead", null, "42", 7, PushNotification.DeliveryTypes.Background),
                (notification.Title, notification.Body, notification.Parameter, notification.EventTypeId, notification.DeliveryType));
        }
    }
}
