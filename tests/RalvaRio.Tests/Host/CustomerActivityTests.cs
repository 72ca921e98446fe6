/*
 * Drives the app end to end through ServerFixture.Run, which takes text commands ("tap", "type",
 * "pick", "answer", "wait", "back") and returns a text dump of the screen: one before the first
 * command, then one after each command. Most tests log in as the manager and open the searched
 * customer's details through AlexBecker; OnAlexBecker then trims the dumps so that index k is the
 * screen after its own k-th command. Assertions pick screens by position, so adding or removing a
 * command shifts every later index. All tests of the class share one fixture and its server, so
 * what one test saves stays for the others.
 */
using System;
using System.Globalization;
using System.Linq;
using Xunit;

namespace RalvaRio.Tests.Host
{
    // A customer's actions from his details (SEARCH CUSTOMERS, "Becker", Alex Becker): the header's
    // menu, notes, co-buyers, click-to-call, activities, customer questions and insurance.
    public class CustomerActivityTests : IClassFixture<ServerFixture>
    {
        /// <summary>
        /// xUnit creates one ServerFixture for the whole class and passes it to every test
        /// instance.
        /// </summary>
        readonly ServerFixture fixture;

        public CustomerActivityTests(ServerFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Opens the menu, searches customers by last name and taps the customer's row. The final
        /// wait lets the details page load before the screen is read.
        /// </summary>
        static readonly string[] AlexBecker = { "menu", "tap SEARCH CUSTOMERS", "wait", "type SearchEntry Becker", "tap SearchButton", "wait", "tap Alex Becker", "wait" };

        /// <summary>dmorgan opens Alex Becker's details, then gives the commands: the screen after each of them.</summary>
        string[] OnAlexBecker(params string[] commands)
        {
            // The run always starts with the manager's login, followed by the navigation to the
            // details.
            var login = ServerFixture.Manager.Concat(AlexBecker).ToArray();
            // Skipping login.Length + 1 drops the initial screen and one screen per login command.
            // Index 0 is then the loaded details, and index k follows commands[k-1]. For example,
            // OnAlexBecker("tap NavButton", "wait") yields details, after the tap, after the wait,
            // after quit.
            return fixture.Run(login.Concat(commands).ToArray()).Skip(login.Length + 1).ToArray();
        }

        /// <summary>The screen after the last command (the run ends with quit).</summary>
        static string LastScreen(string[] screens) => screens[screens.Length - 2];

        /// <summary>
        /// Uses the invariant culture so the expected text is the same on every machine: month and
        /// day without leading zeros, a 12-hour clock and AM or PM.
        /// </summary>
        static string Stamp(DateTime date) => date.ToString("M/d/yyyy h:mm tt", CultureInfo.InvariantCulture);

        [Fact]
        public void TheHeadersMenuClosesAndItsItemsOpenTheirPages()
        {
            // Indices count the commands: 1 opens the menu, 3 follows CloseButton, 7 and 13 follow
            // the menu items, 19 follows the second open of the same item, and 21 follows the
            // single back after it.
            var screens = OnAlexBecker("tap NavButton", "wait", "tap CloseButton", "wait",
                "tap NavButton", "wait", "tap InsuranceOtherMenuItem", "wait", "back", "wait",
                "tap NavButton", "wait", "tap CreditAppDispositionMenuItem", "wait", "back", "wait",
                "tap NavButton", "wait", "tap CreditAppDispositionMenuItem", "wait", "back", "wait");

            Assert.Contains("Popup Page CustomerHeaderBarPopupMenu", screens[1]);
            Assert.DoesNotContain("Popup Page", screens[3]);
            Assert.Contains("Page InsuranceOtherPage", screens[7]);
            Assert.Contains("Page CreditAppDispositionPage", screens[13]);
            // Opened a second time, the page opens once: one back returns to the details.
            Assert.Contains("Page CreditAppDispositionPage", screens[19]);
            Assert.Contains("Page CustomerDetailsPage", screens[21]);
        }

        [Fact]
        public void AnEmptyNoteCannotBeSavedAndASavedNoteShowsInThePreviousActivities()
        {
            // Screen 3 is read right after AddNoteMenuItem, while the editor is still empty. The
            // last screen is the previous-activities list after the save.
            var screens = OnAlexBecker("tap NavButton", "wait", "tap AddNoteMenuItem", "wait",
                "type NoteEditor Trade-in papers received", "tap SaveButton", "wait", "wait", "tap PreviousActivitiesButton", "wait");

            Assert.Contains("Button SaveButton: Save (disabled)", screens[3]);
            // The note's type label is directly followed by a label with today's date.
            Assert.Contains("Label: Note" + Environment.NewLine + "  Label: " + DateTime.Now.ToString("M/d/yyyy", CultureInfo.InvariantCulture), LastScreen(screens));
        }

        [Fact]
        public void ANewCoBuyerWithAMissingFieldShowsTheAlertThenIsSaved()
        {
            // The first save has only a first name, so screen 4 shows the missing-information
            // alert. After OK, the last name and relationship complete the form, and the second
            // save returns to the details with no alert.
            var screens = OnAlexBecker("tap AddCobuyerButton", "wait", "type FirstNameEntry Jamie", "tap SaveButton", "wait",
                "answer OK", "type LastNameEntry Becker", "pick RelationshipTypePicker Spouse", "tap SaveButton", "wait");

            Assert.Contains("Page AddEditCobuyerPage", screens[1]);
            // The parenthesized title stands where a picked item would show, so no up type is
            // selected yet.
            Assert.Contains("ExtendedPicker uptypepicker: (Up type) choices: Showroom | Internet | Phone | Service", screens[1]);
            Assert.Contains("Alert: Missing Information", screens[4]);
            Assert.Contains("Page CustomerDetailsPage", LastScreen(screens));
            Assert.DoesNotContain("Alert:", LastScreen(screens));
        }

        [Fact]
        public void AManagerWithClickToCallCallsThroughTheServerFromHisLine()
        {
            // Screen 1 follows the phone button and offers the customer's two numbers and two
            // lines to call from. After the call, the pickers are gone and the server's answer
            // shows in a web view.
            var screens = OnAlexBecker("tap PhoneButton", "wait", "tap CallButton", "wait");

            Assert.Contains("Picker NumberToCallPicker: (555) 201-3344 choices: (555) 201-3344 | (555) 790-4410", screens[1]);
            Assert.Contains("Picker NumberToCallFromPicker: 555-300-1101 choices: 555-300-1101 | 555-300-1000", screens[1]);
            Assert.Contains("WebView ResultWebView: HtmlWebViewSource", LastScreen(screens));
            Assert.DoesNotContain("NumberToCallPicker", LastScreen(screens));
        }

        [Fact]
        public void AManualTaskScheduledForADateShowsAsCurrent()
        {
            // 10.5 hours puts the due time at 10:30, four days ahead. The date is picked in the
            // current culture's short format, and Stamp gives the text the resulting row is
            // expected to show.
            var due = DateTime.Today.AddDays(4).AddHours(10.5);
            var screens = OnAlexBecker("tap NavButton", "wait", "tap ManualTaskMenuItem", "wait",
                "pick NextActivityPicker Send Email", "pick NextDueDatePicker " + due.ToString("d", CultureInfo.CurrentCulture), "pick NextDueTimePicker 10:30",
                "type NextUserCommentsEditor Send the financing offer", "tap CompleteButton", "wait", "wait");

            Assert.Contains("Picker NextActivityPicker: Phone Call choices: Phone Call | Sales Appointment | Send Email | Delivery Appointment", screens[3]);
            // The new task's row shows its type, its due stamp and the logged-in manager, in that
            // order.
            Assert.Contains("Label: Send Email" + Environment.NewLine + "  Label: " + Stamp(due) + Environment.NewLine + "  Label: Dana Morgan", LastScreen(screens));
        }

        // Its outcome's next activity, for Sam Ortiz at the chosen time, is then current.
        [Fact]
        public void AnActivityCompletedFromHomeWithItsOutcomeShowsAsCompletedOnTheDetails()
        {
            // 14.25 hours is 14:15, three days ahead. This run does not use OnAlexBecker: it
            // completes the appointment from home first and appends AlexBecker afterwards, so
            // indices count from the start of the run, login included.
            var next = DateTime.Today.AddDays(3).AddHours(14.25);
            var screens = fixture.Run(ServerFixture.Manager.Concat(new[] { "wait", "tap OrganizerButton", "wait", "tap Sales Appointment", "wait", "pick NextActivityPicker Call back",
                    "pick NextActivitySalesmanPicker Sam Ortiz", "pick NextDueDatePicker " + next.ToString("d", CultureInfo.CurrentCulture), "pick NextDueTimePicker 14:15", "tap CompleteButton", "wait" })
                .Concat(AlexBecker).Concat(new[] { "tap PreviousActivitiesButton", "wait", "tap CurrentActivitiesButton", "wait" }).ToArray());

            Assert.Contains("- Sales Appointment", screens[7]);
            Assert.Contains("Picker NextActivityPicker: Set appointment choices: Call back | Set appointment | Send e-mail", screens[9]);
            Assert.Contains("Page HomePage", screens[15]);
            Assert.DoesNotContain("- Sales Appointment", screens[15]);
            // Length - 4 is the screen after the wait that follows PreviousActivitiesButton. The
            // three screens after it come from CurrentActivitiesButton, its wait and quit.
            var previous = screens[screens.Length - 4];
            Assert.Contains("Label: Sales Appointment" + Environment.NewLine + "  Label: " + DateTime.Now.ToString("M/d/yyyy", CultureInfo.InvariantCulture), previous);
            // The outcome picked was Call back, but the current row reads Phone Call, the activity
            // that outcome schedules, at the picked time for the chosen salesperson.
            Assert.Contains("Label: Phone Call" + Environment.NewLine + "  Label: " + Stamp(next) + Environment.NewLine + "  Label: Sam Ortiz", LastScreen(screens));
        }

        // An e-mail sent from his details is a row done by the user that opens the message.
        [Fact]
        public void AnActivityRowOpensItsDetailAndItsCommentsOpenAndClose()
        {
            // A first run sends a templated e-mail so that a row for it exists. Because the
            // fixture is shared, the second run below still finds that row on the server.
            var sent = OnAlexBecker("tap EmailButton", "wait", "pick TemplatesPicker Test drive follow-up", "wait", "tap SendButton", "wait", "tap PreviousActivitiesButton", "wait");
            // Captures the sent e-mail row's text up to "Comments", without the "(tappable)"
            // marker, so the second run can tap the row by that text. The ".*" covers the unknown
            // send time.
            var email = System.Text.RegularExpressions.Regex.Match(LastScreen(sent), "StackLayout: (Send Email " + DateTime.Today.ToString("M/d/yyyy", CultureInfo.InvariantCulture) + " .* Dana Morgan Comments) \\(tappable\\)").Groups[1].Value;
            // A failed match leaves Value empty, so this stops the test before the second run when
            // no such row exists.
            Assert.NotEmpty(email);

            // Today minus three days at 10:20, the time of an existing phone call row, formatted
            // the way the row shows it.
            var row = "Phone Call " + Stamp(DateTime.Today.AddDays(-3).AddHours(10).AddMinutes(20)) + " Dana Morgan Comments";
            // Screen 3 follows the tap on the phone call row, 9 follows Comments, and 12 is the
            // wait after CloseButton. The last screen is the opened e-mail.
            var screens = OnAlexBecker("tap PreviousActivitiesButton", "wait", "tap " + row, "wait", "tap DoneButton", "wait",
                "tap CurrentActivitiesButton", "wait", "tap Comments", "wait", "tap CloseButton", "wait",
                "tap PreviousActivitiesButton", "wait", "tap " + email, "wait");

            Assert.Contains("Popup Page ActivityHistoryDetailsPage", screens[3]);
            Assert.Contains("Label: Asked about AWD trims", screens[3]);
            Assert.Contains("Popup Page CommentsPopup", screens[9]);
            Assert.Contains("Label CommentsLabel: Send the Trailmark brochure", screens[9]);
            Assert.DoesNotContain("Popup Page", screens[12]);
            Assert.Contains("Page EmailBodyViewPage: Email", LastScreen(screens));
            Assert.Contains("WebView BodyWebView: HtmlWebViewSource", LastScreen(screens));
        }

        [Fact]
        public void TwoAnsweredCustomerQuestionsStayWhenTheyAreReopened()
        {
            // Both answers are typed, saved, and the page is opened again from the menu. The last
            // screen therefore shows them as reloaded, not as left in the open page.
            var screens = OnAlexBecker("tap NavButton", "wait", "tap ViewCustomerQuestionsMenuItem", "wait",
                "type \"\" Within two weeks", "type \"\" His wife", "tap SaveButton", "wait",
                "tap NavButton", "wait", "tap ViewCustomerQuestionsMenuItem", "wait");

            var reopened = LastScreen(screens);
            Assert.Contains("Page CustomerProfilePage", reopened);
            Assert.Contains("Entry: \"Within two weeks\"", reopened);
            Assert.Contains("Entry: \"His wife\"", reopened);
        }

        [Fact]
        public void TheInsuranceAndPersonalTabsAreSavedAndReloaded()
        {
            var screens = OnAlexBecker("tap NavButton", "wait", "tap InsuranceOtherMenuItem", "wait",
                "type \"\" Statewide Mutual", "type \"\" Pat Agent", "type \"\" 12 Main St", "type \"\" Springfield", "pick AgentStatePicker Indiana", "type \"\" 62701", "tap SaveButton", "wait",
                "tap PersonalTabButton", "wait", "type \"\" 123-45-6789", "pick DriversLicenseStatePicker Iowa", "pick EducationPicker Some College", "tap SaveButton", "wait",
                "back", "wait", "tap NavButton", "wait", "tap InsuranceOtherMenuItem", "wait", "tap PersonalTabButton", "wait");

            // Length - 4 is the insurance tab right after it reopens and loads, before
            // PersonalTabButton is tapped.
            var insurance = screens[screens.Length - 4];
            Assert.Contains("Label: Insurance Company" + Environment.NewLine + "  ExtendedEntry: \"Statewide Mutual\"", insurance);
            Assert.Contains("Picker AgentStatePicker: Indiana", insurance);
            Assert.Contains("Label: Zip" + Environment.NewLine + "  ExtendedEntry: \"62701\"", insurance);
            var personal = LastScreen(screens);
            // The personal tab's first entry reloads masked, with only its last four digits
            // showing.
            Assert.Contains("ExtendedEntry: \"***-**-6789\"", personal);
            Assert.Contains("Picker DriversLicenseStatePicker: Iowa", personal);
            Assert.Contains("Picker EducationPicker: Some College", personal);
        }

        [Fact]
        public void ADocumentAndAPhotoAreAddedFromTheCameraAndTheDocumentIsViewedAndDeleted()
        {
            // Screen 7 follows AddDocumentButton (the source sheet), 9 the Camera Scan answer, 11
            // the view of the new file, 15 PhotoOnePickerButton, 17 Take Photo, 19 PhotoOneButton,
            // and 23 the delete tap.
            var screens = OnAlexBecker("tap NavButton", "wait", "tap InsuranceOtherMenuItem", "wait", "tap OtherTabButton", "wait",
                "tap AddDocumentButton", "wait", "answer Camera Scan", "wait",
                "tap View in IMG_", "wait", "tap CloseButton", "wait",
                "tap PhotoOnePickerButton", "wait", "answer Take Photo", "wait", "tap PhotoOneButton", "wait", "tap CloseButton", "wait",
                "tap Delete in IMG_", "wait", "answer OK", "wait");

            Assert.Contains("Buttons: [File] [Gallery] [Camera Scan] [Cancel]", screens[7]);
            Assert.Contains("Button DeleteDocumentButton: Delete", screens[9]);
            Assert.Contains("Popup Page WebViewPopupPage: Insurance/Other - Image Viewer", screens[11]);
            Assert.Contains("Buttons: [Take Photo] [Pick Photo] [Cancel]", screens[15]);
            Assert.DoesNotContain("Alert:", screens[17]);
            Assert.Contains("Popup Page WebViewPopupPage: Insurance/Other - Photo Viewer", screens[19]);
            Assert.Contains("Alert: Delete Document", screens[23]);
            // After the confirmed delete, no IMG_ entry is left.
            Assert.DoesNotContain("IMG_", LastScreen(screens));
        }

        [Fact]
        public void ACoBuyerRowIsEditedAndThenDeletedThroughItsOptions()
        {
            // Screen 1 shows the first name before the edit, screen 4 the saved row, and screen 8
            // the confirmation that the options' Delete asks for.
            var screens = OnAlexBecker("tap EditCobuyerButton", "wait", "type FirstNameEntry Christopher", "tap SaveButton", "wait",
                "tap CobuyerOptionsButton", "wait", "answer Delete", "wait", "answer OK", "wait");

            Assert.Contains("Entry FirstNameEntry: \"Chris\"", screens[1]);
            Assert.Contains("StackLayout: Spouse Christopher Becker View Edit Swap Delete Options", screens[4]);
            Assert.Contains("Alert: Delete Relationship", screens[8]);
            Assert.DoesNotContain("Christopher", LastScreen(screens));
        }

        [Fact]
        public void ACustomerFoundThroughTheSearchIsAddedAsCoBuyerAndTheSwapGivesHimTheDeal()
        {
            // Indices count from the run's start, login included. The co-buyer is chosen from the
            // search on the add page, so his last name is filled in before the save.
            var screens = fixture.Run(ServerFixture.Manager.Concat(new[] { "menu", "tap SEARCH CUSTOMERS", "wait", "type SearchEntry Lopez", "tap SearchButton", "wait", "tap Maria Lopez", "wait",
                "tap AddCobuyerButton", "wait", "type SearchEntry Jordan Ames", "tap SearchButton", "wait", "tap Jordan Ames", "wait",
                "pick RelationshipTypePicker Co-Buyer", "tap SaveButton", "wait", "tap SwapCobuyerButton", "wait",
                "tap DeleteCobuyerButton", "wait", "answer OK", "wait" }).ToArray());

            Assert.Contains("Entry LastNameEntry: \"Ames\"", screens[18]);
            var added = screens[22];
            Assert.Contains("StackLayout: Co-Buyer Jordan Ames View Edit Swap Delete Options", added);
            Assert.Contains("Label PrimaryVehicleLabel: 2021 Norvik Ridgeback", added);
            // The deal is Jordan Ames's now: Maria Lopez's details reload without it.
            var swapped = screens[24];
            // With the deal moved to the co-buyer, the quick-add button shows again and the
            // vehicle is gone, while the co-buyer row stays.
            Assert.Contains("Button AddOpptyButton: Vehicle Quick Add", swapped);
            Assert.DoesNotContain("Norvik Ridgeback", swapped);
            Assert.Contains("StackLayout: Co-Buyer Jordan Ames View Edit Swap Delete Options", swapped);
            // The row's Delete, once confirmed, takes the row off.
            Assert.Contains("Alert: Delete Relationship", screens[26]);
            Assert.DoesNotContain("Jordan Ames", LastScreen(screens));
        }

        [Fact]
        public void WithoutClickToCallInHisCompanyTheCallGoesToTheDialerAndTextOpensTexting()
        {
            // A different user logs in, and CANCEL dismisses what the login shows. Four login
            // commands and eight for AlexBecker put the details at index 12, so 15 follows
            // CallButton.
            var login = new[] { "type UserNameEntry rhale", "type PasswordEntry Northside#6", "tap LoginButton", "answer CANCEL" };
            var screens = fixture.Run(login.Concat(AlexBecker).Concat(new[] { "tap PhoneButton", "wait", "tap CallButton", "wait", "back", "wait", "tap PhoneButton", "wait", "tap TextButton", "wait" }).ToArray());

            // The number is passed to the phone app as a tel URI of digits only, without the
            // server call a manager with click-to-call gets.
            Assert.Contains("Other app Phone: tel://5552013344", screens[15]);
            Assert.Contains("Page TextingPage", LastScreen(screens));
        }
    }
}
