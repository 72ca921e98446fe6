using System;
using System.IO;
using System.Linq;
using Xunit;

namespace RalvaRio.Tests.Host
{
    // Signing in, Home and the shell, through the device's stand-in against one server's stand-in for the class.
    public class SignInTests : IClassFixture<ServerFixture>
    {
        readonly ServerFixture fixture;

        public SignInTests(ServerFixture fixture)
        {
            this.fixture = fixture;
        }

        // A first login on a device asks to turn biometrics on: declined; later ones do not ask.
        static string[] Login(string userName, string password, bool first = true)
        {
            return new[] { $"type UserNameEntry {userName}", $"type PasswordEntry {password}", "tap LoginButton", first ? "answer CANCEL" : "wait" };
        }

        // Closes the alert that a login may leave (the push registration's, while the device has no token).
        static readonly string[] Alerts = { "answer OK" };
        // The device's locale, in which the app shows its dates.
        static readonly System.Globalization.CultureInfo Device = System.Globalization.CultureInfo.GetCultureInfo("en-US");

        // The server refuses a wrong password and a locked user; the app reads its answer through and alerts. The fresh
        // device offers biometrics before its first login, whatever the password.
        [Fact]
        public void AWrongPasswordAndALockedUserAreRefusedOnTheLoginPage()
        {
            var screens = fixture.RunShowing("An unkown exception occurred while trying to register the new notification subscriber.", Login("sortiz", "Wrong#9").Concat(new[] { "answer OK", "answer OK" }).Concat(Login("pquinn", "Locked#4", false)).Concat(new[] { "answer OK", "answer OK" }).ToArray());

            // The push registration that follows a refused login (it has no session) alerts too, before or after the refusal.
            Assert.Contains("Alert: Authorization Failed", screens[4] + screens[5]);
            Assert.Contains("Page LoginPage", screens[6]);
            Assert.DoesNotContain("Alert:", screens[6]);
            Assert.Contains("Alert: Authorization Failed", screens[10] + screens[11]);
            Assert.DoesNotContain("Alert:", screens[12]);
            Assert.DoesNotContain("Page HomePage", string.Join("", screens));
        }

        // Biometrics turned on at the first login keep the credentials behind the fingerprint: the next start asks for
        // it and logs in.
        [Fact]
        public void BiometricsTurnedOnAtLoginLogInWithTheFingerprintAtTheNextStart()
        {
            var deviceStorage = Directory.CreateTempSubdirectory();
            var api = $"--api http://127.0.0.1:{fixture.Port}/alnovia/api/";
            var first = StartTests.RunDevice(api, deviceStorage, null, "type UserNameEntry sortiz", "type PasswordEntry Showroom#2", "tap LoginButton", "answer OK", "wait").Split("> ");
            var next = StartTests.RunDevice(api, deviceStorage, null, "answer Fingerprint", "wait").Split("> ");
            deviceStorage.Delete(true);

            Assert.Contains("Alert: Biometrics Available", first[3]);
            Assert.Contains("SalesPersonLabel: Sam Ortiz", first[5]);
            Assert.Contains("Page LoginPage", next[0]);
            Assert.Contains("Buttons: [Cancel] [Fingerprint]", next[0]);
            Assert.Contains("SalesPersonLabel: Sam Ortiz", next[2]);
        }

        // Three taps on the logo choose the demo address; Exit demo goes back to the server's, where the login goes.
        [Fact]
        public void ExitDemoGoesBackToTheServer()
        {
            var screens = fixture.Run(new[] { "tap Logo", "tap Logo", "tap Logo", "tap ExitDemoButton" }.Concat(ServerFixture.Salesperson).ToArray());

            Assert.DoesNotContain("Button ExitDemoButton", screens[2]);
            Assert.Contains("Button ExitDemoButton: Exit demo", screens[3]);
            Assert.DoesNotContain("Button ExitDemoButton", screens[4]);
            Assert.Contains("SalesPersonLabel: Sam Ortiz", screens[8]);
        }

        // The BraneRen sign-on with biometrics turned on: the device has no Custom Tabs browser, so the web-auth session
        // fails (the renderer's alert) and the app falls back to the tenant's sign-in page, whose token opens kbrandt's
        // Home; the next start on the device opens Home again without an alert; LOGOUT signs out of the tenant and returns
        // to login, where the sign-on starts again.
        [Fact]
        public void BraneRenSignOnOpensHomeAndLogoutReturnsToLogin()
        {
            var deviceStorage = Directory.CreateTempSubdirectory();
            var api = $"--api http://127.0.0.1:{fixture.Port}/alnovia/api/";
            var expected = "An error occurred while trying to start the SSO web-auth session.";
            var first = StartTests.RunDeviceShowing(expected, api, deviceStorage, null, "tap BraneRenSsoButton", "answer OK", "answer OK", "wait").Split("> ");
            var next = StartTests.RunDeviceShowing(expected, api, deviceStorage, null, "menu", "tap LOGOUT", "wait", "tap BraneRenSsoButton", "answer OK", "wait").Split("> ");
            deviceStorage.Delete(true);

            var failed = "Alert: Application Exception" + Environment.NewLine + "  An error occurred while trying to start the SSO web-auth session.";
            Assert.Contains("Alert: Biometrics Available", first[1]);
            // The sign-in goes on behind the alert, over the tenant's page or already Home.
            Assert.Contains(failed, first[2]);
            Assert.Contains(failed, next[4]);
            Assert.Contains("SalesPersonLabel: Kai Brandt", first[4]);
            Assert.Contains("SalesPersonLabel: Kai Brandt", next[0]);
            Assert.DoesNotContain("Alert:", next[0]);
            Assert.Contains("Page LoginPage", next[3]);
            Assert.DoesNotContain("Alert:", next[3]);
            Assert.Contains("SalesPersonLabel: Kai Brandt", next[6]);
        }

        // Forgot password: the challenge question (a wrong answer once), the PIN sent (a wrong PIN once), a new password
        // that logs in; each refusal shows the server's reason.
        [Fact]
        public void ForgotPasswordRecoversWithTheQuestionAndPinAndLogsIn()
        {
            var screens = fixture.Run("tap ForgotPasswordButton", "wait", "type UsernameEntry rhale", "tap BeginButton", "wait",
                "type AnswerEntry Roosevelt", "tap QuestionNextButton", "wait", "type AnswerEntry Lincoln Elementary", "tap QuestionNextButton", "wait",
                "type PinEntry 111111", "tap VerifyPinButton", "wait", "type PinEntry 771203", "tap VerifyPinButton", "wait",
                "type NewPasswordEntry Recovered#61", "type NewPasswordConfirmationEntry Recovered#61", "tap ChangePasswordButton", "wait");

            Assert.Contains("QuestionLabel: What was the name of your first school?", screens[5]);
            Assert.Contains("QuestionLabel: What was the name of your first school?", screens[8]);
            Assert.Contains("AnswerEntry: \"\"", screens[8]);
            Assert.Contains("AnswerFailedLabel: The answer is not correct.", screens[8]);
            Assert.Contains("PinSentToLabel: r****@riverside-motors.example", screens[11]);
            Assert.Contains("PinEntry: \"\"", screens[14]);
            Assert.Contains("PinFailedLabel: The PIN is not correct.", screens[14]);
            Assert.Contains("NewPasswordEntry", screens[17]);
            Assert.Contains("SalesPersonLabel: Robin Hale", screens[21]);
        }

        // An expired password signs in to Home, which asks for a new one (a too-short one once); the new one logs in.
        [Fact]
        public void AnExpiredPasswordIsChangedOnHomeAndTheNewOneLogsIn()
        {
            var screens = fixture.Run(Login("lchen", "Expired#3").Concat(Alerts).Concat(new[]
            {
                "type CurrentPasswordEntry Expired#3", "type NewPasswordEntry Short#1", "type ReNewPasswordEntry Short#1", "tap SubmitButton",
                "type NewPasswordEntry Renewed#33", "type ReNewPasswordEntry Renewed#33", "tap SubmitButton", "wait", "menu", "tap LOGOUT", "wait",
            }).Concat(Login("lchen", "Renewed#33", false)).ToArray());

            Assert.Contains("Popup Page ChangePasswordPopupPage", screens[4]);
            Assert.Contains("PasswordErrorLabel: The Password must be 8 to 32 characters in length.", screens[9]);
            Assert.DoesNotContain("ChangePasswordPopupPage", screens[13]);
            Assert.Contains("Page LoginPage", screens[16]);
            Assert.Contains("SalesPersonLabel: Lee Chen", screens[20]);
            Assert.DoesNotContain("ChangePasswordPopupPage", screens[20]);
        }

        // Home shows My Day (a premium company) and, behind its button, the organizer: each filter shows its
        // activities, an organizer item opens Complete Activity, an appointment its customer's journey; the To
        // picker reloads the organizer for its range.
        [Fact]
        public void HomeShowsMyDayAndTheOrganizerWithItsFilters()
        {
            var screens = fixture.Run(ServerFixture.Manager.Concat(Alerts).Concat(new[]
            {
                "tap OrganizerButton", "wait", "tap OrganizerTextButton", "tap OrganizerAppointmentsButton", "tap OrganizerPhoneButton", "tap OrganizerEmailButton",
                "tap OrganizerAllButton", "tap Phone Call", "wait", "back", "tap MyDayButton", "tap Alex Becker", "wait",
                "back", "tap OrganizerButton", "pick ToPicker " + DateTime.Today.AddDays(1).ToString("d", Device), "wait", "wait", "wait",
            }).ToArray());

            Assert.Contains("ListView AppointmentsListView" + Environment.NewLine + "    - Alex Becker", screens[4]);
            Assert.DoesNotContain("OrganizerListView", screens[4]);
            Assert.Contains("ExtendedDatePicker FromPicker: " + DateTime.Today.ToString("d", Device), screens[7]);
            Assert.Contains("    - Text Message Sales" + Environment.NewLine + "  Button", screens[8]);
            Assert.Contains("    - Sales Appointment Sales" + Environment.NewLine + "  Button", screens[9]);
            Assert.Contains("    - Phone Call Sales" + Environment.NewLine + "  Button", screens[10]);
            Assert.Contains("    - Send Email Sales" + Environment.NewLine + "  Button", screens[11]);
            Assert.Equal(4, screens[12].Split(Environment.NewLine).Count(line => line.EndsWith(" Sales") && line.StartsWith("    - ")));
            Assert.Contains("Page CompleteActivityPage", screens[14]);
            Assert.Contains("Page CustomerJourneyPage", screens[18]);
            // The cached list shows first; the server's copy for the range follows.
            Assert.Contains(screens.Skip(21), screen => screen.Split(Environment.NewLine).Count(line => line.EndsWith(" Sales") && line.StartsWith("    - ")) == 6);
        }

        // The side menu shows dmorgan's 15 items and each opens its page; LOGOUT returns to login, where back asks to exit.
        [Fact]
        public void TheMenuOpensEachPageAndLogoutReturnsToLogin()
        {
            var pages = new[]
            {
                ("HOME", "HomePage"), ("PROSPECTS", "ProspectsPage"), ("SEARCH CUSTOMERS", "SearchCustomerPage"), ("RECENTLY ACTIONED", "RecentlyActionedCustomerPage"),
                ("INTERNET LEADS", "InternetLeadsPage"), ("REPORTS", "ReportsPage"), ("DESKLOG STATISTICS", "DeskLogStatsPage"), ("MANAGER DASHBOARD", "DesklogStatisticsNYPage"),
                ("SERVICE EQUITY", "ServiceEquityPage"), ("APPRAISAL LOG", "AppraisalLogPage"), ("INVENTORY", "InventoryPage"), ("VEHICLE COMPARISON", "VehicleComparisonPage"),
                ("TEXTING", "TextingPage"), ("EMAIL", "EmailPage"),
            };
            // A page whose data the server does not answer yet alerts (handled exceptions): those alerts are closed.
            var screens = fixture.Run(ServerFixture.Manager.Concat(Alerts).Concat(pages.SelectMany(page => new[] { "menu", "tap " + page.Item1, "wait", "answer OK", "answer OK" }))
                .Concat(new[] { "menu", "tap LOGOUT", "wait", "back" }).ToArray());

            Assert.Equal(15, screens[6].Split(Environment.NewLine).Count(line => line.EndsWith(" (tappable)") && line.StartsWith("  Label: ")));
            for (var index = 0; index < pages.Length; index++)
            {
                Assert.Contains("Page " + pages[index].Item2 + ":", screens[7 + 5 * index]);
            }
            Assert.Contains("Page LoginPage", screens[6 + 5 * pages.Length + 2]);
            Assert.Contains("Alert: Exit Application", screens[6 + 5 * pages.Length + 3]);
        }

        // Joining the OnPoint queue gives the salesperson his position; when another user leaves the queue, his
        // notifyClients reaches the first through OnPointHub's updateView and the first's position moves up.
        [Fact]
        public void JoiningTheQueueGivesAPositionThatAnotherUsersChangeUpdates()
        {
            string[] manager = null;
            var screens = StartTests.RunDevice($"--api http://127.0.0.1:{fixture.Port}/alnovia/api/", null,
                () => manager = fixture.Run(ServerFixture.Manager.Concat(Alerts).Concat(new[] { "wait", "toggle QueuePositionSwitch", "wait" }).ToArray()),
                ServerFixture.Salesperson.Concat(Alerts).Concat(new[] { "wait", "toggle QueuePositionSwitch", "wait", null, "wait" }).ToArray()).Split("> ");

            Assert.Contains("QueuePositionLabel: NOT AVAILABLE", screens[6]);
            Assert.Contains("QueuePositionLabel: 3", screens[8]);
            Assert.Contains("QueuePositionLabel: NOT AVAILABLE", manager[8]);
            Assert.Contains("QueuePositionLabel: 2", screens[10]);
        }
    }
}
