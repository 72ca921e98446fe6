/*
 * Checks how Helpers.PushNotifications.GetNotification turns a push message's string dictionary
 * into a notification: title, message, badge, sound, messagetwo and notificationEventTypeId fill
 * Title, Body, Badge, Sound, Parameter and EventTypeId, with badge and the event type read as
 * numbers.
 */
using System.Collections.Generic;
using RalvaRio.Platform.Droid;
using Xunit;

namespace RalvaRio.Tests.Platform
{
    public class PushNotificationParsingTests
    {
        [Fact]
        public void TheMessageKeysBecomeTheNotificationsFields()
        {
            var notification = Helpers.PushNotifications.GetNotification(new Dictionary<string, string>
            {
                ["title"] = "New lead",
                ["message"] = "Call the customer back",
                ["badge"] = "3",
                ["sound"] = "default",
                ["messagetwo"] = "42",
                ["notificationEventTypeId"] = "7",
            });

            Assert.Equal(("New lead", "Call the customer back", 3, "default", "42", 7),
                (notification.Title, notification.Body, notification.Badge, notification.Sound, notification.Parameter, notification.EventTypeId));
        }

        [Fact]
        public void MissingKeysAreNullAndBadNumbersAreZero()
        {
            // Absent keys give null strings, while the unparsable badge "three" and the null event
            // type both come out as 0.
            var notification = Helpers.PushNotifications.GetNotification(new Dictionary<string, string>
            {
                ["badge"] = "three",
                ["notificationEventTypeId"] = null,
            });

            Assert.Equal((null, null, 0, null, null, 0),
                (notification.Title, notification.Body, notification.Badge, notification.Sound, notification.Parameter, notification.EventTypeId));
        }
    }
}
