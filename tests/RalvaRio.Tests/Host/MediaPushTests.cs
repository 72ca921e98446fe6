using System.Linq;
using Xunit;

namespace RalvaRio.Tests.Host
{
    // Issue 28's jobs through the device's stand-in against one server for the class: push notifications, the
    // analytics that the app starts, the licence scan and the customer's videos.
    public class MediaPushTests : IClassFixture<ServerFixture>
    {
        readonly ServerFixture fixture;

        public MediaPushTests(ServerFixture fixture)
        {
            this.fixture = fixture;
        }

        // A New Lead tapped while logged out opens Alex Becker's journey after the login; a Skate Alert received in
        // the app asks VIEW or DISMISS, and VIEW searches for Chris Becker (pushnotifications.json 1 and 2).
        [Fact]
        public void NotificationsOpenThePagesThatTheirDetailsName()
        {
            var screens = fixture.Run(new[] { "opennotification title=New Lead message=Alex Becker is a new internet lead. notificationEventTypeId=1 messagetwo=1", "wait" }
                .Concat(ServerFixture.Manager)
                .Concat(new[] { "wait", "push title=Skate Alert message=Chris Becker was skated. notificationEventTypeId=8 messagetwo=2", "wait", "answer VIEW", "wait" }).ToArray());

            Assert.Contains("Page CustomerJourneyPage", screens[7]);
            Assert.Contains("LabelExt: Becker", screens[7]);
            Assert.Contains("Alert: Skate Alert", screens[9]);
            Assert.Contains("Buttons: [DISMISS] [VIEW]", screens[9]);
            Assert.Contains("Page SearchCustomerPage", screens[11]);
            Assert.Contains("Entry SearchEntry: \"Chris Becker\"", screens[11]);
        }
    }
}
