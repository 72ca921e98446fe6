/*
 * Runs scripted sessions through the fixture's Run and asserts on the text screens it returns.
 * Each session is a login followed by UI commands. The sessions cover a trade entered on a
 * customer, its damage by angle and its condition, an owned vehicle filling a trade, a VIN-led
 * appraisal from the log, the log's filters, and a valuation's options and submitted value; the
 * last test decodes a VIN straight over HTTP. Every test shares one ServerFixture, so what one
 * session saves stays on the server for the rest. Screens are read by fixed index, so adding or
 * removing a command shifts every later index.
 */
using System;
using System.Linq;
using Xunit;

namespace RalvaRio.Tests.Host
{
    // Trade-ins and appraisals through the device, against one server for the class: the trade evaluation and its damage, the appraisal log and an appraisal's valuation.
    public class TradeTests : IClassFixture<ServerFixture>
    {
        /// <summary>
        /// The one server the class shares: xUnit builds it once for the class and hands it to each
        /// new instance, one instance per test.
        /// </summary>
        readonly ServerFixture fixture;

        public TradeTests(ServerFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Puts the login commands ahead of the test's own, so every session starts signed in; the
        /// login's screens come first in the result and so sit ahead of every asserted index.
        /// </summary>
        static string[] As(string[] login, params string[] commands)
        {
            return login.Concat(commands).ToArray();
        }

        /// <summary>
        /// Opens the appraisal log from the menu; these three commands add three screens before the
        /// test's own first command.
        /// </summary>
        static readonly string[] AppraisalLog = { "menu", "tap APPRAISAL LOG", "wait" };

        [Fact]
        public void ATradeEnteredByYearMakeModelAndTrimIsSavedAndShowsOnTheCustomer()
        {
            // Two trades in one session. The first CONTINUE, pressed with nothing chosen, raises
            // the missing-year alert that "answer OK" closes. The pickers are then filled in
            // order, each pick followed by a wait before the next picker is used (the model pick
            // waits twice). The second trade starts from the customer's owned vehicles.
            var screens = fixture.Run(As(ServerFixture.Manager, "menu", "tap SEARCH CUSTOMERS", "wait", "type SearchEntry Becker", "tap SearchButton", "wait",
                "tap Alex Becker", "wait", "tap Add Trade", "wait", "tap ContinueButton", "answer OK",
                "pick YearPicker 2020", "wait", "pick MakePicker Aurex", "wait", "pick ModelPicker Citylane", "wait", "wait", "pick TrimPicker Touring", "wait",
                "type MileageEntry 52000", "tap Owned", "tap ContinueButton", "wait",
                "tap Add Trade", "wait", "wait", "tap AddVehicleButton", "tap SelectOwnedVehicleButton", "wait", "tap 2NRVR5B16GA000555", "wait"));

            // With the login's screens ahead, screens[14] is the one printed by the wait after Add
            // Trade, and screens[15] the one printed by the first CONTINUE.
            Assert.Contains("Page TradeEvaluationPage", screens[14]);
            Assert.Contains("Alert: Missing Information" + Environment.NewLine + "  Please enter a Year for the TradeIn", screens[15]);
            // screens[24] is printed by the trim pick itself, and the trim picker then offers the
            // single trim.
            Assert.Contains("Picker TrimPicker: Touring choices: Touring", screens[24]);
            // screens[29] is the wait after the first trade's CONTINUE, back on the customer's
            // details, where the saved trade is listed by year, make, model and mileage.
            var details = screens[29];
            Assert.Contains("Page CustomerDetailsPage", details);
            Assert.Contains("ListView TradeInsList" + Environment.NewLine + "    - 2020 Aurex Citylane 52000 miles", details);
            // His 2016 vehicle, of a year that the stock lacks, chosen from his vehicles: its year, make, model and trim chosen, its mileage.
            var owned = screens[37];
            Assert.Contains("Picker YearPicker: 2016 choices: ", owned);
            Assert.Contains("Picker MakePicker: Norvik choices: Norvik" + Environment.NewLine + "  Picker ModelPicker: Ridgeback choices: Ridgeback" + Environment.NewLine + "  Picker TrimPicker: Base choices: Base", owned);
            // The mileage comes from the owned vehicle's record; nothing is typed for this second
            // trade.
            Assert.Contains("Entry MileageEntry: \"88400\"", owned);
        }

        [Fact]
        public void ATradesDamageIsDeletedAndEditedOnItsAnglesAndItsConditionIsChosenOnTheSummary()
        {
            // Edit opens the listed trade on its way to the angles. Two Next taps move from the
            // first angle to DRIVERSIDE, where Delete and then Edit act on that angle's damage. On
            // the summary, a condition is picked and CONTINUE goes back to the customer.
            var screens = fixture.Run(As(ServerFixture.Manager, "menu", "tap SEARCH CUSTOMERS", "wait", "type SearchEntry Lopez", "tap SearchButton", "wait",
                "tap Maria Lopez", "wait", "tap Add Trade", "wait", "tap Edit", "wait", "tap ContinueButton", "wait", "tap NextAngleButton", "tap NextAngleButton",
                "tap Delete", "wait", "tap Edit", "tap PaintButton", "type NotesEditor Paint scuff on the rear bumper", "tap SaveButton", "wait",
                "tap ContinueButton", "wait", "tap BackButton", "wait", "tap ContinueButton", "wait", "wait", "pick ConditionPicker BlackBook Wholesale Average", "tap ContinueButton", "wait"));

            // The trade list's step has no CONTINUE: a vehicle is edited or added there.
            Assert.DoesNotContain("ContinueButton", screens[14]);
            // screens[18] is the wait after CONTINUE, on the first angle; screens[20] is printed
            // by the second Next, two angles on.
            Assert.Contains("Label AngleLabel: TOP", screens[18]);
            Assert.Contains("Label AngleLabel: DRIVERSIDE" + Environment.NewLine + "  Button PreviousAngleButton: Previous" + Environment.NewLine + "  Button NextAngleButton: Next"
                + Environment.NewLine + "  TouchableImage backgroundImage: File: SedanDriverSide.png" + Environment.NewLine + "  IconButton DamageIcon", screens[20]);
            // Read at the wait after Delete: the driver's door dent is gone from the angle's list.
            Assert.DoesNotContain("Dent on the driver's door", screens[22]);
            // The popup is already open on the Edit tap's own screen, with the damage shown under
            // the scratch kind; Paint is tapped only after this screen.
            Assert.Contains("Popup Page TradeInDamageInfoPage", screens[23]);
            Assert.Contains("ImageButton ScratchButton: File: u61386_selected.png", screens[23]);
            // The edited damage's row reads the edit once saved, and again back from the summary.
            Assert.Contains("Label: 4" + Environment.NewLine + "  Label: Paint scuff on the rear bumper", screens[27]);
            // screens[31] is the wait after BackButton from the summary, which returns to the
            // angles with the edited row intact.
            Assert.Contains("Label: 4" + Environment.NewLine + "  Label: Paint scuff on the rear bumper", screens[31]);
            // screens[35] is printed by the condition pick; the trade-in value is checked only by
            // its label, not by an amount.
            Assert.Contains("Picker ConditionPicker: BlackBook Wholesale Average", screens[35]);
            Assert.Contains("Label TradeInValueLabel: ", screens[35]);
            // screens[37] is the last wait, after the summary's CONTINUE: the trade is listed on
            // the customer with its VIN and mileage.
            Assert.Contains("- 2019 Norvik Ridgeback 2NRVR5B11KA000444 41200 miles", screens[37]);
        }

        [Fact]
        public void TheTradesCustomerVehiclesListTheVehiclesThatTheCustomerOwnsAndTheOneChosenFillsTheTradeAndIsSavedIntoTheAppraisalLog()
        {
            // The customer's commands are joined with the log's and with the status pick before As
            // adds the login, so the log's screens follow the trade's in one run.
            var screens = fixture.Run(As(ServerFixture.Manager, new[] { "menu", "tap SEARCH CUSTOMERS", "wait", "type SearchEntry Lopez", "tap SearchButton", "wait",
                "tap Maria Lopez", "wait", "tap Add Trade", "wait", "wait", "tap AddVehicleButton", "tap SelectOwnedVehicleButton", "wait", "tap 1AUXC1T20LA001313", "wait",
                "tap ContinueButton", "wait" }.Concat(AppraisalLog).Append("pick StatusPicker All Vehicles").ToArray()));

            // screens[16] is printed by AddVehicleButton: an empty VIN entry, followed by its scan
            // and customer-vehicles buttons.
            Assert.Contains("Entry VinEntry: \"\" (VIN)" + Environment.NewLine + "  Button ScanVinButton: Scan" + Environment.NewLine + "  Button SelectOwnedVehicleButton: Customer vehicles", screens[16]);
            Assert.Contains("Popup Page CustomerVehiclesPopup", screens[18]);
            // The popup lists every vehicle the customer owns; the row asserted here is not the
            // one tapped next.
            Assert.Contains("ListView OwnedVehiclesListView" + Environment.NewLine + "    - 2018 Aurex Trailmark 1AUXT3E48JA000777 View", screens[18]);
            var filled = screens[20];
            // screens[20] is the wait after a vehicle is tapped. The popup has closed and the VIN,
            // year, make, model, trim and mileage are filled; the year picker offers every stock
            // year and the model picker both models of the make.
            Assert.DoesNotContain("Popup Page", filled);
            Assert.Contains("Entry VinEntry: \"1AUXC1T20LA001313\"", filled);
            Assert.Contains("Picker YearPicker: 2020 choices: 2024 | 2021 | 2020 | 2019 | 2018 | 2017 | 2016 | 2015 | 2012" + Environment.NewLine + "  Picker MakePicker: Aurex choices: Aurex"
                + Environment.NewLine + "  Picker ModelPicker: Citylane choices: Citylane | Trailmark" + Environment.NewLine + "  Picker TrimPicker: Touring choices: Touring", filled);
            Assert.Contains("Entry MileageEntry: \"47500\"", filled);
            // Saved as a new trade-in, it goes on to its damage and is listed in the day's appraisal log.
            Assert.Contains("Label AngleLabel: TOP", screens[22]);
            // screens[26] is printed by the "All Vehicles" status pick, and the new trade is
            // listed there as Pending.
            Assert.Contains("- 2020 Aurex Citylane Touring 1AUXC1T20LA001313 Lopez, Maria Pending", screens[26]);
        }

        [Fact]
        public void AWholesaleBuyEnteredByVinFromTheLogNeedsItsVinAndMileageAndOpensOnItsValuation()
        {
            // The log's Add button starts a trade with no customer. CONTINUE with empty fields
            // raises the missing-fields alert. Mileage is then typed before the VIN, and the VIN's
            // prompt is answered to appraise the vehicle afresh.
            var screens = fixture.Run(As(ServerFixture.Manager, AppraisalLog.Concat(new[] {
                "tap AddTradeInButton", "wait", "tap ContinueButton", "answer OK", "type MileageEntry 40500", "type VinEntry 2NRVR5B11KA000444", "answer Create a new Appraisal using this vehicle.",
                "wait", "wait", "tap ContinueButton", "wait", "wait", "wait", "back", "tap 2NRVR5S14HA000888", "wait" }).ToArray()));

            // screens[9] is the wait after the log's Add button; screens[10] is printed by the
            // first CONTINUE, and its alert lists both missing fields.
            Assert.Contains("Page TradeEvaluationPage", screens[9]);
            Assert.Contains("Alert: Missing Information" + Environment.NewLine + "  The following fields are required to appraise the vehicle.", screens[10]);
            Assert.Contains("- VIN Number" + Environment.NewLine + "- Mileage", screens[10]);
            // Typing a VIN held on a customer's record brings a prompt naming that customer,
            // offering either to pull the vehicle or to start a new appraisal; the test takes the
            // second.
            Assert.Contains("for Maria Lopez" + Environment.NewLine + "  Buttons: [Pull Vehicle...] [Create a new Appraisal using this vehicle.]", screens[13]);
            // screens[16] is the second wait after the prompt is answered, by which point the VIN
            // has filled year, model and trim.
            Assert.Contains("Picker YearPicker: 2019", screens[16]);
            Assert.Contains("Picker ModelPicker: Ridgeback", screens[16]);
            Assert.Contains("Picker TrimPicker: Base", screens[16]);
            // The mileage typed before the VIN stays once the VIN decodes, and the valuation's header shows the trade that it loads, from the add flow as from a log row.
            Assert.Contains("Entry MileageEntry: \"40500\"", screens[16]);
            // Header builds the valuation page's four stacked header labels. The mileage there
            // carries a thousands separator, so 40500 typed reads "40,500".
            string Header(string yearMakeModel, string trim, string vin, string mileage) => "Label YearMakeLabel: " + yearMakeModel + Environment.NewLine + "  Label ModelTrimLabel: " + trim
                + Environment.NewLine + "  Label VinLabel: " + vin + Environment.NewLine + "  Label MileageLabel: " + mileage;
            // screens[20] is the third wait after the second CONTINUE. screens[23] is the wait
            // after going back to the log and tapping the other row.
            var valuation = screens[20];
            Assert.Contains("Page AppraisalVehicleValuationPage", valuation);
            Assert.Contains(Header("2019 Norvik Ridgeback", "Base", "2NRVR5B11KA000444", "40,500"), valuation);
            Assert.Contains(Header("2017 Norvik Ridgeback", "Sport", "2NRVR5S14HA000888", "67,300"), screens[23]);
            // The valuation opens on the first book, with the second offered in the book picker.
            Assert.Contains("Picker BookPicker: BlackBook choices: BlackBook | Kelly Blue Book", valuation);
            Assert.Contains("Label: BlackBook Retail Clean", valuation);
        }

        [Fact]
        public void TheAppraisalLogListsTheDaysTradeInsOfTheShowroomFiltersThemByStatusAndSearchAndReloadsForTheDaysChosen()
        {
            // Each filter works on what the previous one left. The status goes to W/S Buy and back
            // to All Vehicles, then a search is typed and applied by tapping the bar, a second
            // search is typed, and the date range is widened.
            var screens = fixture.Run(As(ServerFixture.Manager, AppraisalLog.Concat(new[] {
                "pick StatusPicker W/S Buy", "pick StatusPicker All Vehicles", "type AppraisalSearchBar Sport", "tap AppraisalSearchBar",
                "type AppraisalSearchBar Lopez", "pick DatePicker Last 30 Days", "wait" }).ToArray()));

            // screens[7] is the wait after the log opens: the date filter starts on Today, and
            // only one customer's appraisal is listed.
            Assert.Contains("Picker DatePicker: Today", screens[7]);
            Assert.Contains("- 2017 Norvik Ridgeback Sport 2NRVR5S14HA000888 Becker, Chris", screens[7]);
            Assert.DoesNotContain("Lopez", screens[7]);
            // screens[8] is printed by the W/S Buy pick, which no longer lists that appraisal.
            Assert.DoesNotContain("Becker, Chris", screens[8]);
            // screens[11] is printed by the tap on the search bar after "Sport" was typed: the
            // search matches the trim and drops the other model.
            Assert.Contains("- 2017 Norvik Ridgeback Sport 2NRVR5S14HA000888 Becker, Chris", screens[11]);
            Assert.DoesNotContain("Citylane", screens[11]);
            // screens[14] is the wait after the 30-day range. The later search still holds, so
            // only that customer's appraisal is listed, with its appraised value.
            Assert.Contains("- 2019 Norvik Ridgeback Base 2NRVR5B11KA000444 Lopez, Maria Appraised $21,500", screens[14]);
            Assert.DoesNotContain("Becker, Chris", screens[14]);
        }

        [Fact]
        public void AKellyBlueBookOptionAddedAndAnotherRemovedChangeTheBooksValuesAsTheServerAnswers()
        {
            // Opens a log row and switches the book, then opens the equipment page, adds one
            // option and removes another, waiting after each so the server's new values are shown.
            var screens = fixture.Run(As(ServerFixture.Manager, AppraisalLog.Concat(new[] {
                "tap 2NRVR5S14HA000888", "wait", "wait", "pick BookPicker Kelly Blue Book", "tap EquipmentButton", "wait",
                "tap Add in Power Sunroof", "wait", "tap Remove in Leather Seats", "wait" }).ToArray()));

            // Good reads the amount on the line after the "KBB Trade-In Good" label. It splits the
            // screen on that label plus the next label's prefix, cuts the second piece at the next
            // line break and parses it with the invariant culture, so "  Label: 14250" gives
            // 14250. A screen without the label throws on the [1] index.
            decimal Good(string screen) => decimal.Parse(screen.Split("Label: KBB Trade-In Good" + Environment.NewLine + "  Label: ")[1].Split(Environment.NewLine)[0], System.Globalization.CultureInfo.InvariantCulture);
            // screens[13] is the wait after the equipment page opens, before any change; each
            // option row shows whether it is on.
            var equipment = screens[13];
            Assert.Contains("Page EquipmentPage", equipment);
            Assert.Contains("- Power Sunroof False Add Remove", equipment);
            Assert.Contains("- Leather Seats True Add Remove", equipment);
            Assert.Contains("- Power Sunroof True Add Remove", screens[15]);
            // All values are measured against the equipment screen's. Adding the sunroof raises it
            // by 450; removing the leather seats afterwards leaves it 50 below the start, so the
            // removal alone took 500 off the raised value.
            Assert.Equal(Good(equipment) + 450, Good(screens[15]));
            Assert.Contains("- Leather Seats False Add Remove", screens[17]);
            Assert.Equal(Good(equipment) - 50, Good(screens[17]));
        }

        [Fact]
        public void AnAppraisalShowsItsBooksHistoryAuctionAndMarketAndItsNewValueIsSubmitted()
        {
            // After the book is switched, the options page is opened and left. An actual cash
            // value is then typed and submitted, and the log row is reopened to read the value
            // back.
            var screens = fixture.Run(As(ServerFixture.Manager, AppraisalLog.Concat(new[] {
                "tap 2NRVR5S14HA000888", "wait", "pick BookPicker Kelly Blue Book", "tap AddOptionsButton", "wait", "back",
                "type ActualCashValueEntry 9800", "tap SubmitButton", "wait", "back", "tap 2NRVR5S14HA000888", "wait" }).ToArray()));

            // screens[9] is the wait after the row opens, before the book is switched.
            var valuation = screens[9];
            Assert.Contains("Page AppraisalVehicleValuationPage", valuation);
            Assert.Contains("Picker BookPicker: BlackBook choices: BlackBook | Kelly Blue Book", valuation);
            Assert.Contains("Label BookNameLabel: BlackBook" + Environment.NewLine + "  Picker TrimPicker: Sport", valuation);
            Assert.Contains("Label: BlackBook Retail Clean", valuation);
            Assert.Contains("Label OwnersLabel: Owners: 1", valuation);
            Assert.Contains("Label ManheimAverageLabel: Auction average: ", valuation);
            Assert.Contains("Label MarketTrimLabel: ALL", valuation);
            // The market section's row shows the vehicle's trim and mileage.
            Assert.Contains("Label: Sport" + Environment.NewLine + "  Label: 41200 miles", valuation);
            // screens[10] is printed by the book pick and already shows the second book's values.
            Assert.Contains("Label: KBB Trade-In Good", screens[10]);
            var options = screens[12];
            // screens[12], the wait after the options button, is a separate page holding both
            // books.
            Assert.Contains("Page AppraisalVehicleValuationsPage", options);
            Assert.Contains("Label BookNameLabel: BlackBook", options);
            Assert.Contains("Label BookNameLabel: Kelly Blue Book", options);
            // The submitted 9800 reads back as "9800.0" both after the submit's wait and after the
            // row is reopened from the log.
            Assert.Contains("Entry ActualCashValueEntry: \"9800.0\"", screens[16]);
            Assert.Contains("Entry ActualCashValueEntry: \"9800.0\"", screens[19]);
        }

        // A damage on the first angle (TOP) with its photo, one on the next (FRONT); the canvas measures at its picture
        // (400 x 200, as the seed's damages), so both pins are placed, and Continue reaches the summary.
        [Fact]
        public void ADamageMarkedByATouchOnTheTradesCanvasIsSavedWithItsPhoto()
        {
            // The first touch on the canvas opens the damage popup at that point; a kind, a note
            // and a photo are set before Save. On the next angle, a second touch adds a damage
            // that has no photo.
            var screens = fixture.Run(As(ServerFixture.Manager, "menu", "tap SEARCH CUSTOMERS", "wait", "type SearchEntry Lopez", "tap SearchButton", "wait",
                "tap Maria Lopez", "wait", "tap Add Trade", "wait", "tap Edit", "wait", "tap ContinueButton", "wait", "touch backgroundImage 120 80", "wait",
                "tap DentButton", "type NotesEditor Dent on the front fender", "tap AddMediaButton", "answer Take Photo", "wait", "tap SaveButton", "wait",
                "tap NextAngleButton", "touch backgroundImage 150 90", "wait", "tap ScratchButton", "type NotesEditor Key scratch on the front bumper", "tap SaveButton", "wait",
                "tap ContinueButton", "wait"));

            var popup = screens[19];
            Assert.Contains("Popup Page TradeInDamageInfoPage", popup);
            // screens[19] is printed by the touch itself: the popup is open, and Save is disabled
            // while nothing has been chosen.
            Assert.Contains("FilePickerButton AddMediaButton: Add photo" + Environment.NewLine + "  Button CancelButton: Cancel" + Environment.NewLine + "  Button SaveButton: Save (disabled)", popup);
            // screens[23] is printed by the photo button, whose alert asks for the photo's source.
            // screens[24], after "Take Photo", shows the image with a remove button.
            Assert.Contains("Alert: Upload From" + Environment.NewLine + "  Buttons: [Take Photo] [Pick Photo] [Cancel]", screens[23]);
            Assert.Contains("Image DamageImage: Xamarin.Forms.StreamImageSource" + Environment.NewLine + "  Button RemoveMediaButton: Remove photo", screens[24]);
            var saved = screens[27];
            Assert.DoesNotContain("Popup Page", saved);
            // screens[27] is the wait after Save: the popup is gone and the pin sits on the top
            // view.
            Assert.Contains("TouchableImage backgroundImage: File: SedanTop.png" + Environment.NewLine + "  IconButton DamageIcon: md-add-circle", saved);
            Assert.Contains("Label: 3" + Environment.NewLine + "  Label: Dent on the front fender", saved);
            var front = screens[34];
            // The front angle's saved screen has no alert, so a damage without a photo saves.
            Assert.DoesNotContain("Alert:", front);
            Assert.Contains("TouchableImage backgroundImage: File: SedanFront.png" + Environment.NewLine + "  IconButton DamageIcon: md-add-circle", front);
            Assert.Contains("Label: 1" + Environment.NewLine + "  Label: Key scratch on the front bumper", front);
            var summary = screens[36];
            // screens[36] is the wait after CONTINUE from the angles: the summary's condition
            // picker and a dollar value.
            Assert.Contains("Picker ConditionPicker: BlackBook Retail Xtr-Clean", summary);
            Assert.Contains("Label TradeInValueLabel: $", summary);
        }

        // On a customer of its own (Customer001 Pager): the trade is saved, and Alex Becker's first trade is another test's.
        [Fact]
        public void ATradesVinThatTheStockDoesNotHoldFillsItsClassYearMakeModelAndTrimFromItsDecodingAndGoesOnToItsSummary()
        {
            // The VIN is typed on an empty trade and decoded during the wait. The mileage follows,
            // then two CONTINUEs pass the angles, with no damage marked, to the summary.
            var screens = fixture.Run(As(ServerFixture.Manager, "menu", "tap SEARCH CUSTOMERS", "wait", "type SearchEntry Customer001", "tap SearchButton", "wait",
                "tap Customer001 Pager", "wait", "tap Add Trade", "wait", "type VinEntry 1AUXC1T27LA004321", "wait",
                "type MileageEntry 30000", "tap ContinueButton", "wait", "tap ContinueButton", "wait"));

            // screens[16] is the wait after the VIN: the vehicle class and the year-to-trim chain
            // come from the decoding.
            var filled = screens[16];
            Assert.Contains("Entry VinEntry: \"1AUXC1T27LA004321\"", filled);
            Assert.Contains("Picker VehicleClassPicker: Auto_Truck choices: ", filled);
            Assert.Contains("Picker YearPicker: 2020 choices: 2024 | 2021 | 2020 | 2019 | 2018 | 2017 | 2016 | 2015 | 2012" + Environment.NewLine + "  Picker MakePicker: Aurex choices: Aurex"
                + Environment.NewLine + "  Picker ModelPicker: Citylane choices: Citylane | Trailmark" + Environment.NewLine + "  Picker TrimPicker: Touring choices: Touring", filled);
            // screens[19] is the wait after the first CONTINUE, on the first angle; screens[21] is
            // the wait after the second, on the summary.
            Assert.Contains("Label AngleLabel: TOP", screens[19]);
            var summary = screens[21];
            Assert.Contains("Label: 30000 miles" + Environment.NewLine + "  Label: 1AUXC1T27LA004321" + Environment.NewLine + "  Picker ConditionPicker: BlackBook Retail Xtr-Clean", summary);
            // On the summary the button reads FINISH, as the trade's last step.
            Assert.Contains("Button ContinueButton: FINISH", summary);
        }

        [Fact]
        public void AVinThatNoStockVehicleHoldsIsDecodedFromTheVinsOfTheDealersRecords()
        {
            // The handler keeps any cookies the Auth response sets, so they go with the Vehicles
            // requests made through the same client.
            using var handler = new System.Net.Http.HttpClientHandler { CookieContainer = new System.Net.CookieContainer() };
            using var server = new System.Net.Http.HttpClient(handler) { BaseAddress = new Uri($"http://127.0.0.1:{fixture.Port}/alnovia/api/") };
            // .Result blocks on each request; EnsureSuccessStatusCode fails the test if signing in
            // is refused.
            server.PostAsync("Auth", new System.Net.Http.StringContent("{\"UserName\":\"dmorgan\",\"Password\":\"Riverside#1\"}", System.Text.Encoding.UTF8, "application/json")).Result.EnsureSuccessStatusCode();
            // Vehicle returns the parsed JSON of a successful answer and null for any other
            // status, so the null asserts below pass for any failed lookup.
            System.Text.Json.Nodes.JsonNode Vehicle(string vin) => server.GetAsync("Vehicles?vin=" + vin).Result is { IsSuccessStatusCode: true } answer
                ? System.Text.Json.Nodes.JsonNode.Parse(answer.Content.ReadAsStringAsync().Result) : null;

            // A customer's vehicle, of a year that the catalogue has no trims of: its line, its body's trim of the nearest year (its own), the year of its 10th character (J).
            var owned = Vehicle("1AUXT3E48JA000777");
            Assert.Equal("2018 Aurex Trailmark EX", $"{owned["Year"]} {owned["Make"]} {owned["Model"]} {owned["Trim"]}");
            Assert.Equal(101, (int)owned["ModelId"]);
            Assert.Empty(owned["VehicleTrims"].AsArray());
            // An unknown maker's line, or a VIN too short, is not decoded: none is found.
            Assert.Null(Vehicle("9ZZZZ1234KA000001"));
            Assert.Null(Vehicle("1AUXT3E48J"));
        }
    }
}
