using System.IO;
using System.Linq;
using Xunit;

namespace RalvaRio.Tests.Host
{
    // The user's jobs through the device's stand-in against one server for the class: push notifications, the
    // analytics that the app starts, the licence scan and the customer's videos.
    public class MediaPushTests : IClassFixture<ServerFixture>
    {
        readonly ServerFixture fixture;

        public MediaPushTests(ServerFixture fixture)
        {
            this.fixture = fixture;
        }

        // A New Lead tapped while logged out opens Alex Becker's journey after the login; a Skate Alert received in
        // the app asks VIEW or DISMISS, and VIEW searches for Chris Becker; a Personalized Message's VIEW opens the
        // e-mail that it names (pushnotifications.json 1, 2 and 4).
        [Fact]
        public void NotificationsOpenThePagesThatTheirDetailsName()
        {
            var screens = fixture.Run(new[] { "opennotification title=New Lead message=Alex Becker is a new internet lead. notificationEventTypeId=1 messagetwo=1", "wait" }
                .Concat(ServerFixture.Manager)
                .Concat(new[] { "wait", "push title=Skate Alert message=Chris Becker was skated. notificationEventTypeId=8 messagetwo=2", "wait", "answer VIEW", "wait",
                    "push title=Personalized Message message=Alex Becker replied to your price quote. notificationEventTypeId=7 messagetwo=4", "wait", "answer VIEW", "wait" }).ToArray());

            Assert.Contains("Page CustomerJourneyPage", screens[7]);
            Assert.Contains("LabelExt: Becker", screens[7]);
            Assert.Contains("Alert: Skate Alert", screens[9]);
            Assert.Contains("Buttons: [DISMISS] [VIEW]", screens[9]);
            Assert.Contains("Page SearchCustomerPage", screens[11]);
            Assert.Contains("Entry SearchEntry: \"Chris Becker\"", screens[11]);
            Assert.Contains("Alert: Personalized Message", screens[13]);
            Assert.Contains("Page EmailBodyViewPage: Email", screens[15]);
            Assert.Contains("WebView BodyWebView: HtmlWebViewSource", screens[15]);
        }
        // After the login the settings are fetched (FetchStartupResourceLocationsComplete): App Center starts with the
        // seed's empty id, and both stand-ins keep the app's events from then on in the device's storage. At the next
        // start the settings cached on the device start them before the login: the app's start is recorded.
        [Fact]
        public void AfterTheStartTheAnalyticsReceiveTheAppsEvents()
        {
            var storage = Directory.CreateTempSubdirectory();
            try
            {
                StartTests.RunDevice($"--api http://127.0.0.1:{fixture.Port}/alnovia/api/", storage, null, ServerFixture.Manager.Concat(new[] { "menu", "tap SEARCH CUSTOMERS", "wait" }).ToArray());

                var appCenter = File.ReadAllLines(Path.Combine(storage.FullName, "android-device", "appcenter-logs"));
                Assert.StartsWith("Start android=; Analytics, Crashes", appCenter[0]);
                Assert.Contains(appCenter, line => line.StartsWith("Analytics Endpoint.") && line.Contains("UserId=101"));
                Assert.NotEmpty(File.ReadAllLines(Path.Combine(storage.FullName, "android-device", "amplitude-events")));

                StartTests.RunDevice($"--api http://127.0.0.1:{fixture.Port}/alnovia/api/", storage, null, "wait");
                var secondStart = File.ReadAllLines(Path.Combine(storage.FullName, "android-device", "appcenter-logs")).Skip(appCenter.Length).ToArray();
                Assert.StartsWith("Start android=; Analytics, Crashes", secondStart[0]);
                Assert.StartsWith("Analytics App.Launched", secondStart[1]);
                Assert.Contains("IsLoggedIn=False", secondStart[1]);
            }
            finally
            {
                storage.Delete(true);
            }
        }

        // Riverside Motors has Mob_Enh_LicScan and no subscription: the scanner's alert says it runs in basic mode, and
        // its OK starts the scanner through the 010 bridge, which has no Java SDK here: the app's own alert, back on
        // the search.
        [Fact]
        public void TheLicenceScanRunsInBasicModeUntilTheBridge()
        {
            var screens = fixture.RunShowing("An error occurred while trying to start the license scanner.",
                ServerFixture.Manager.Concat(new[] { "menu", "tap SEARCH CUSTOMERS", "wait", "tap Scan License", "wait", "answer OK", "wait" }).ToArray());

            Assert.Contains("Page LicenseScannerPage", screens[9]);
            Assert.Contains("The enhanced license scan product is not properly setup (subscription not found). Therefore the license scanner will run in basic mode.", screens[9]);
            Assert.Contains("Page SearchCustomerPage", screens[11]);
            Assert.Contains("An error occurred while trying to start the license scanner.", screens[11]);
        }

        // Alex Becker's videos: a new recording (at the top) gets its thumbnail with no alert; the walk-around (the second
        // card) is trimmed, the recording given audio and played, each in the app's activity that the page starts (the
        // trimmer's and the audio's Java SDKs do nothing here: back cancels; the player shows the file and back returns to
        // the list); then it is sent to the storage and saved: it lists again for him; the seeded walk-around is deleted.
        // The server's address also points AWSSDK.S3 at the server's storage (the SDK's endpoint setting).
        [Fact]
        public void ARecordedVideoIsSentAndListsForTheCustomerAndOneIsDeleted()
        {
            string[] videos = { "tap NavButton", "wait", "tap VideosMenuItem", "wait" };
            var screens = fixture.Run(ServerFixture.Manager
                .Concat(new[] { "menu", "tap SEARCH CUSTOMERS", "wait", "type SearchEntry Alex Becker", "tap SearchButton", "wait", "tap Alex Becker", "wait" })
                .Concat(videos)
                .Concat(new[] { "tap RecordButton", "wait", "toggle SelectSwitch in VID_2", "tap TrimButton in walkaround", "wait", "back", "tap AddAudioButton", "wait", "back",
                    "tap PlayButton", "wait", "back", "tap SendButton", "wait", "back", "wait" })
                .Concat(videos)
                .Concat(new[] { "toggle SelectSwitch", "tap DeleteButton", "wait" }).ToArray());

            Assert.DoesNotContain("Alert:", screens[18]);
            var recorded = screens[18].Split('\n').Single(line => line.StartsWith("  Label: VID_2")).Substring("  Label: ".Length);
            Assert.Contains("Page VideoTrimmerPage", screens[21]);
            Assert.Contains("Label: VID_walkaround.mp4", screens[21]);
            Assert.Contains("Activity VideoTrimmerViewController\n  NORLEROVideoTrimmer timeLine", screens[21]);
            Assert.Contains("Activity VideoAudioViewController", screens[24]);
            Assert.Contains("TextView record_label: Press and hold to record audio", screens[24]);
            Assert.Contains("Page VideoPlayerPage", screens[27]);
            Assert.Matches("Activity VideoPlayerViewController\n  VideoView videoView: file://\\S+/" + System.Text.RegularExpressions.Regex.Escape(recorded) + " \\(playing\\)", screens[27]);
            Assert.Contains("Page EditVideoPage", screens[28]);
            Assert.DoesNotContain("Activity", screens[28]);
            Assert.Contains("Button SendButton: Send (disabled)", screens[30]);
            Assert.Contains("Label: VID_walkaround.mp4", screens[36]);
            Assert.Contains("Label: " + recorded, screens[36]);
            Assert.DoesNotContain("VID_walkaround.mp4", screens[39]);
            Assert.Contains("Label: " + recorded, screens[39]);
        }

        // Two recordings, each selected in its row, are joined: each clip is first converted, and the camera's blank
        // clips have no tracks for the transcoder; the retry that adds the silent audio reaches mp4parser (012), whose
        // Java SDK does nothing here: the app's alert, and no joined video.
        [Fact]
        public void JoiningTwoRecordingsEndsAtMp4Parser()
        {
            var screens = fixture.Run(ServerFixture.Manager
                .Concat(new[] { "menu", "tap SEARCH CUSTOMERS", "wait", "type SearchEntry Alex Becker", "tap SearchButton", "wait", "tap Alex Becker", "wait",
                    "tap NavButton", "wait", "tap VideosMenuItem", "wait" })
                .Concat(new[] { "tap RecordButton", "wait", "toggle SelectSwitch in VID_2", "tap RecordButton", "wait",
                    "toggle SelectSwitch in VID_2", "tap JoinButton", "wait" }).ToArray());

            Assert.Equal(2, screens[22].Split('\n').Count(line => line == "  Switch SelectSwitch: on"));
            Assert.Contains("Button JoinButton: Join\n", screens[22]);
            Assert.Contains("Unable to join the videos.", screens[24]);
            Assert.DoesNotContain("_joined", screens[24]);
        }
    }
}
