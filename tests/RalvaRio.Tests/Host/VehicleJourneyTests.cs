/*
 * Runs scripted sessions through the fixture and reads the returned screens by the command each
 * one starts with, not by index, so commands can be added without renumbering. Each session signs
 * in first, and most then open a customer's details. The tests cover the journey's steps,
 * inventory search and filters, the prospect's lot and its primary vehicle, the comparison, the
 * greet step, a test drive from position fixes, finishing a visit, and stock photos and their
 * order. They also cover the eBrochure, whose preview is fetched over HTTP. A Single lookup needs
 * its command to appear exactly once in the run.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace RalvaRio.Tests.Host
{
    // The user's jobs through the device's stand-in against one server for the class: the customer journey,
    // the vehicles, the virtual lot, the comparison and the eBrochure.
    public class VehicleJourneyTests : IClassFixture<ServerFixture>
    {
        /// <summary>
        /// The server every test of this class shares, as passed in by xUnit.
        /// </summary>
        readonly ServerFixture fixture;

        public VehicleJourneyTests(ServerFixture fixture)
        {
            this.fixture = fixture;
        }

        // The manager's login; "answer OK" closes an alert that the login may leave (a handled exception of the push registration).
        static readonly string[] Login = ServerFixture.Manager.Concat(new[] { "answer OK" }).ToArray();

        // From the home page to a customer's details (each test that changes a deal works on its own customer).
        static string[] Customer(string name)
        {
            // Eight commands: the list is searched by the name and the row of that name is tapped,
            // so the name must match both the search and the row's text.
            return new[] { "menu", "tap SEARCH CUSTOMERS", "wait", "type SearchEntry " + name, "tap SearchButton", "wait", "tap " + name, "wait" };
        }

        /// <summary>
        /// The customer that RunAsManager opens; whatever one test leaves on his deal is there for
        /// the next.
        /// </summary>
        static readonly string[] AlexBecker = Customer("Alex Becker");

        // The screen after the last command before quit.
        static string Final(string[] screens)
        {
            // Run's result may end with a screen for a closing quit; skipping such screens gives
            // the screen of the last scripted command.
            return screens.Last(screen => !screen.StartsWith("quit"));
        }

        string[] RunFor(string customer, params string[] commands)
        {
            // The login, then the named customer's details, then the test's own commands.
            return fixture.Run(Login.Concat(Customer(customer)).Concat(commands).ToArray());
        }

        // From his details to his journey.
        static readonly string[] Journey = { "tap NavButton", "wait", "tap CustomerDetailsMenuItem", "wait" };

        string[] RunAsManager(params string[] commands)
        {
            // The same as RunFor, on the shared customer.
            return fixture.Run(Login.Concat(AlexBecker).Concat(commands).ToArray());
        }

        [Fact]
        public void TheJourneyOffersEachStepWithItsStateAndOpensItForTheProspect()
        {
            var screens = RunAsManager(Journey.Concat(new[] { "tap CustomerGreet", "wait" }).ToArray());

            // Last picks the latest screen still showing the journey, since the step's own page
            // replaces it after the tap.
            var journey = screens.Last(screen => screen.Contains("Page CustomerJourneyPage"));
            // Each step is matched with its ": " prefix, so the name only counts where a control
            // shows it.
            foreach (var step in new[] { "Greet", "Vehicle Search", "Test Drive", "Trade Evaluation", "Credit Score", "Credit Application", "Quote", "Protection Plans", "Documents", "Finish" })
                Assert.Contains(": " + step, journey);
            Assert.Contains("Label: Not started", journey);
            Assert.Contains("Label: Appraisal", journey);
            // The last wait is the one after the Greet tap, where the step's page is open.
            Assert.Contains("Page GreetPage", screens.Last(screen => screen.StartsWith("wait")));
        }

        [Fact]
        public void InventorySearchesByStockNumberAndModelAndOpensTheVehicle()
        {
            var screens = fixture.Run(Login.Concat(new[]
            {
                "menu", "tap INVENTORY", "wait", "type InventorySearchBar R1001", "wait", "type InventorySearchBar Citylane", "wait", "tap Citylane", "wait",
            }).ToArray());

            // Single needs each search command exactly once; the type command's own screen already
            // shows the filtered list.
            var byStock = screens.Single(screen => screen.StartsWith("type InventorySearchBar R1001"));
            Assert.Contains("Trailmark EX AWD R1001", byStock);
            Assert.DoesNotContain("R1002", byStock);
            var byModel = screens.Single(screen => screen.StartsWith("type InventorySearchBar Citylane"));
            Assert.Contains("Citylane Base R1002", byModel);
            Assert.DoesNotContain("Trailmark", byModel);
            // Final is the wait after the model row is tapped.
            var details = Final(screens);
            Assert.Contains("Page VehicleDetailsPage", details);
            Assert.Contains("YearMakeModelLabel: 2024 Aurex Citylane Base", details);
            Assert.Contains("VIN 1AUXC1B22RA000222", details);
        }

        [Fact]
        public void InventoryFiltersByNewOrUsedMakePriceAndDealer()
        {
            // Four passes through the filter popup. Each toggle flips the popup's state as last
            // applied, so the third pass toggles the make again to clear it, and the fourth flips
            // both the new and used switches and a dealer.
            var screens = fixture.Run(Login.Concat(new[]
            {
                "menu", "tap INVENTORY", "wait",
                "tap InventoryFilterButton", "wait", "toggle Used Vehicles", "tap ApplyFiltersButton", "wait",
                "tap InventoryFilterButton", "wait", "toggle Norvik", "tap ApplyFiltersButton", "wait",
                "tap InventoryFilterButton", "wait", "toggle Norvik", "type HighPriceEntry 30", "tap ApplyFiltersButton", "wait",
                "tap InventoryFilterButton", "wait", "type HighPriceEntry 40", "toggle New Vehicles", "toggle Used Vehicles", "toggle Riverside Motors North", "tap ApplyFiltersButton", "wait",
            }).ToArray());

            // Takes each Apply tap's screen, cut before its first "Popup Page" so only the list
            // behind the popup is checked; applied[0] to applied[3] follow the four passes in
            // order.
            var applied = screens.Where(screen => screen.StartsWith("tap ApplyFiltersButton")).Select(screen => screen.Split("Popup Page")[0]).ToList();
            Assert.Contains("Ridgeback Sport U2001", applied[0]);
            Assert.Contains("Trailmark EX AWD R1001", applied[0]);
            Assert.Contains("Ridgeback Sport U2001", applied[1]);
            // With the make filter on, the other make's vehicles are gone.
            Assert.DoesNotContain("Aurex", applied[1]);
            // With the make cleared and a high price of 30, R1002 stays and the other model drops
            // out.
            Assert.Contains("Citylane Base R1002", applied[2]);
            Assert.DoesNotContain("Trailmark", applied[2]);
            Assert.Contains("Ridgeback Sport N1001", applied[3]);
        }

        [Fact]
        public void TheProspectsInventoryKeepsItsFiltersAfterThePageItOpenedIsLeft()
        {
            // The model filter is applied in the inventory opened from the prospect's lot. The lot
            // and the page are then left, and the inventory is searched again by make.
            var screens = RunAsManager("tap VirtualLotButton", "wait", "tap AddNewVehicleButton", "wait",
                "tap InventoryFilterButton", "wait", "toggle Citylane", "tap ApplyFiltersButton", "wait",
                "tap VirtualLotButton", "wait", "back", "wait", "type InventorySearchBar Aurex", "wait");

            // The model filter still holds, so only that model matches the make search, and U2002
            // stays out too.
            Assert.Contains("Citylane Base R1002", Final(screens));
            Assert.DoesNotContain("Trailmark", Final(screens));
            Assert.DoesNotContain("U2002", Final(screens));
        }

        [Fact]
        public void VehicleDetailsShowTheVehicleAndOpenItsWindowSticker()
        {
            // On a customer whose deal has a vehicle, the vehicle's details are opened and then
            // its window sticker.
            var screens = RunFor("Maria Lopez", "tap ViewVehicleButton", "wait", "tap WindowStickerButton", "wait");

            // The details tap's own screen already shows the vehicle.
            var details = screens.Single(screen => screen.StartsWith("tap ViewVehicleButton"));
            Assert.Contains("YearMakeModelLabel: 2021 Norvik Ridgeback Sport", details);
            Assert.Contains("PriceLabel: $27,900", details);
            Assert.Contains("VIN ", details);
            Assert.Contains("VehicleDetailValueLabel: 3.5L V6", details);
            Assert.Contains("AddToLotButton: REMOVE FROM LOT (disabled)", details);
            // The sticker opens in a web view whose address uses the fixture's server port.
            Assert.Contains("ExtendedWebView WebView: http://127.0.0.1:" + fixture.Port + "/alnovia/api/Helper/GetPDF/File.pdf?base64Url=", Final(screens));
        }

        [Fact]
        public void AVehicleAddedByStockNumberOrVinBecomesThePrimaryVehicle()
        {
            // Two adds: the first by stock number, the second by part of a VIN, whose search finds
            // U2002. Each result is tapped and then waited on twice.
            var screens = RunFor("Chris Becker", "tap AddVehicleButton", "wait", "type SearchEntry R1001", "tap SearchButton", "wait", "tap R1001", "wait", "wait",
                "tap AddVehicleButton", "wait", "type SearchEntry 1AUXC1T25", "tap SearchButton", "wait", "tap U2002", "wait", "wait");

            // The first AddVehicleButton screen shows the primary vehicle before anything is
            // added.
            Assert.Contains("PrimaryVehicleLabel: 2024 Aurex Citylane", screens.First(screen => screen.StartsWith("tap AddVehicleButton")));
            // SkipWhile starts at the R1001 tap, and ElementAt(2) is the second wait after it,
            // once the customer's page is back.
            Assert.Contains("PrimaryVehicleLabel: 2024 Aurex Trailmark", screens.SkipWhile(screen => !screen.StartsWith("tap R1001")).ElementAt(2));
            // After the VIN add, the vehicle just added is the primary.
            Assert.Contains("PrimaryVehicleLabel: 2020 Aurex Citylane", Final(screens));
        }

        [Fact]
        public void TheVirtualLotListsTheVehiclesMakesOnePrimaryAndRemovesOneAndTheJourneysVehicleSearchIsComplete()
        {
            // Through the lot: its inventory is opened and a tap adds the other model, then back
            // to the lot for two primary switches and a removal. The lot is then left and
            // reopened, and the journey comes last.
            var screens = RunFor("Jordan Ames", new[] { "tap VirtualLotButton", "wait", "tap AddNewVehicleButton", "wait", "tap Citylane", "wait", "back", "wait",
                "tap SetPrimaryR1001", "wait", "tap SetPrimaryR1002", "wait", "tap RemoveR1001", "wait", "back", "wait", "tap VirtualLotButton", "wait", "back", "wait" }.Concat(Journey).ToArray());

            // The screen that the wait after the command printed.
            string Waited(string command) => screens[System.Array.FindIndex(screens, screen => screen.StartsWith(command)) + 1].Replace("\r", "");
            // In the lot's inventory a vehicle of the lot says so, and a tapped one joins it.
            Assert.Matches(@"- 2024 Aurex Trailmark .* R1001 .* In lot\n", Waited("tap AddNewVehicleButton"));
            // In the inventory first opened from the lot, only R1001 is marked as in the lot.
            Assert.DoesNotMatch(@"R1002 .* In lot", Waited("tap AddNewVehicleButton"));
            Assert.Matches(@"- 2024 Aurex Citylane .* R1002 .* In lot", Waited("tap Citylane"));
            // The R1002 primary tap's own screen still shows the lot as the previous tap left it,
            // with both vehicles and their Remove buttons.
            var lot = screens.Single(screen => screen.StartsWith("tap SetPrimaryR1002"));
            // Replace strips carriage returns so that these "\n" patterns match whatever line
            // endings the screens use.
            Assert.Contains("Label: 2024\n  Label: Aurex\n  Label: Trailmark\n  Label: R1001", lot.Replace("\r", ""));
            Assert.Contains("Label: Citylane\n  Label: R1002", lot.Replace("\r", ""));
            // The page redraws at once: each new primary first (the vehicle added was the primary), then without the removed vehicle.
            Assert.Contains("Label: R1001\n  Label: Primary", Waited("tap SetPrimaryR1001"));
            // Text position shows list order: the primary is listed ahead of the other vehicle.
            Assert.True(Waited("tap SetPrimaryR1001").IndexOf("R1001") < Waited("tap SetPrimaryR1001").IndexOf("R1002"));
            Assert.Contains("Label: R1002\n  Label: Primary", Waited("tap SetPrimaryR1002"));
            Assert.True(Waited("tap SetPrimaryR1002").IndexOf("R1002") < Waited("tap SetPrimaryR1002").IndexOf("R1001"));
            Assert.Contains("Label: R1002\n  Label: Primary", Waited("tap RemoveR1001"));
            Assert.DoesNotContain("Label: R1001", Waited("tap RemoveR1001"));
            // Remove shows only while the lot holds two or more vehicles: not on the lone vehicle, before or after.
            Assert.Contains("Button DetailsR1001", Waited("tap VirtualLotButton"));
            Assert.DoesNotContain("Remove", Waited("tap VirtualLotButton"));
            Assert.Contains("Button RemoveR1001: Remove", lot);
            Assert.Contains("Button RemoveR1002: Remove", lot);
            Assert.DoesNotContain("Remove", Waited("tap RemoveR1001"));
            // FindLastIndex takes the lot's last reopening, after the removal.
            var after = screens[System.Array.FindLastIndex(screens, screen => screen.StartsWith("tap VirtualLotButton")) + 1];
            Assert.Contains("Label: R1002", after);
            Assert.DoesNotContain("Label: R1001", after);
            // The lot holds only the vehicle added to it: the journey's Vehicle Search is done.
            Assert.Contains("Button Wants: Vehicle Search\n  Label: Complete", Final(screens).Replace("\r", ""));
        }

        [Fact]
        public void TwoVehiclesArePickedByYearMakeModelAndTrimAndCompared()
        {
            // The first Add, with nothing picked, raises an alert that "answer OK" closes. Each
            // vehicle is then picked from year to trim, with a wait after every pick before the
            // next picker is used.
            var screens = fixture.Run(Login.Concat(new[]
            {
                "menu", "tap VEHICLE COMPARISON", "wait", "tap AddButton", "wait", "answer OK", "wait",
                "pick YearPicker 2024", "wait", "pick MakePicker Aurex", "wait", "pick ModelPicker Trailmark", "wait", "pick TrimPicker EX AWD", "wait", "tap AddButton", "wait",
                "pick YearPicker 2024", "wait", "pick MakePicker Norvik", "wait", "pick ModelPicker Ridgeback", "wait", "pick TrimPicker Sport", "wait", "tap AddButton", "wait",
            }).ToArray());

            // The first Add tap's own screen holds the alert.
            Assert.Contains("Alert", screens.First(screen => screen.StartsWith("tap AddButton")));
            // Final is the wait after the second vehicle's Add.
            var compared = Final(screens);
            Assert.Contains("Trailmark EX AWD", compared);
            Assert.Contains("MSRP $41,200", compared);
            Assert.Contains("Ridgeback Sport", compared);
            Assert.Contains("3.5L V6", compared);
        }

        [Fact]
        public void GreetShowsTheMatchingModelsAndContinueCompletesTheStep()
        {
            // On the greet step the switches are flipped, the low price set and a make and model
            // picked; then CONTINUE is pressed and the step reopened.
            var screens = RunAsManager(Journey.Concat(new[]
            {
                "tap CustomerGreet", "wait", "toggle UsedSwitch", "wait", "toggle NewSwitch", "wait", "pick LowPriceSlider 20", "wait", "pick MakePicker Norvik (1)", "wait", "pick ModelPicker Ridgeback (1)", "wait",
                "tap ContinueButton", "wait", "tap CustomerGreet", "wait",
            }).ToArray());

            // The make and model choices carry counts in brackets, so a pick must use the full
            // text.
            var chosen = screens.Single(screen => screen.StartsWith("pick ModelPicker"));
            // Once used is on and new is off, each make offers one match.
            Assert.Contains("MakePicker: (Makes) choices: Aurex (1) | Norvik (1)", screens.Single(screen => screen.StartsWith("toggle NewSwitch")));
            Assert.Contains("MakePicker: Norvik (1) choices: Norvik (1)", chosen);
            Assert.Contains("    - Ridgeback (1)", chosen);
            // The CONTINUE tap's own screen already shows the journey.
            var journey = screens.Single(screen => screen.StartsWith("tap ContinueButton"));
            Assert.Contains("Page CustomerJourneyPage", journey);
            Assert.Contains("Button CustomerGreet: Greet\n  Label: Complete", screens.Last(screen => screen.Contains("Page CustomerJourneyPage")).Replace("\r", ""));
            // The saved search comes back: used only, the price range as chosen and the make.
            var again = Final(screens);
            Assert.Contains("Switch NewSwitch: off", again);
            Assert.Contains("Switch UsedSwitch: on", again);
            // The low price is as picked; the high end is not touched in this test.
            Assert.Contains("Label: Low $20", again);
            Assert.Contains("Label: High $39", again);
            Assert.Contains("Picker MakePicker: Norvik (1) choices: Norvik (1)", again);
        }

        [Fact]
        public void ATestDriveFollowsThePositionFixesAndIsSavedOnTheJourney()
        {
            // Four fixes, each a hundredth of a degree of latitude from the last and each followed
            // by a wait, then the route is completed and its summary closed.
            var screens = RunFor("Maria Lopez", Journey.Concat(new[]
            {
                "tap TestDriveProspect", "wait", "tap Ridgeback", "wait",
                "position 40.7128 -74.0060", "wait", "position 40.7228 -74.0060", "wait", "position 40.7328 -74.0060", "wait", "position 40.7428 -74.0060", "wait",
                "tap CompleteRouteButton", "wait", "wait", "tap SuccessButton", "wait",
            }).ToArray());

            // The last fix is read once the app has handled it (the wait after it).
            Assert.Contains("TestDriveStatusLabel: " + System.DateTime.Today.ToString("M/d/yy") + ": 1.4 miles", screens[System.Array.FindLastIndex(screens, screen => screen.StartsWith("position")) + 1]);
            // The summary is the last screen still showing the Done button.
            var summary = screens.Last(screen => screen.Contains("Button SuccessButton: Done"));
            // Distance and time are matched by prefix only, so any text after 1 or 0 passes.
            Assert.Contains("TotalDistanceLabel: 1", summary);
            Assert.Contains("TotalTimeLabel: 0", summary);
            Assert.Contains("Button TestDriveProspect: Test Drive\n  Label: Complete", Final(screens).Replace("\r", ""));
        }

        [Fact]
        public void FinishingAVisitInTheShowroomOpensTheVisitsActivityAndSigningWantsAnOfferAndCompletingTheActivityEndsTheVisit()
        {
            // The customer is put in the showroom and the journey's Finish opened. Signing is
            // tried and its alert closed, then CompleteButton is tapped on either side of a Sold
            // status pick before the customer's details are opened again.
            var screens = RunFor("Chris Becker", Journey.Concat(new[]
            {
                "toggle InShowroomSwitch", "wait", "tap Finish", "wait", "tap SignButton", "wait", "answer OK", "tap CompleteButton", "wait", "wait",
                "pick StatusPicker Sold", "tap CompleteButton", "wait",
            }).Concat(Customer("Chris Becker")).ToArray());

            // Without a submitted offer, signing is refused with this message on the Sign tap's
            // own screen.
            Assert.Contains("The documents cannot be signed since an offer has not been submitted.", screens.Single(screen => screen.StartsWith("tap SignButton")));
            Assert.Contains("ExtendedSwitch InShowroomSwitch: on", screens.Single(screen => screen.StartsWith("toggle InShowroomSwitch")));
            // The status pick's screen is on the complete-activity page.
            var completing = screens.Single(screen => screen.StartsWith("pick StatusPicker"));
            Assert.Contains("Page CompleteActivityPage: Complete Activity", completing);
            Assert.Contains("Button CompleteButton: COMPLETE ACTIVITY", completing);
            // Completed as he left the showroom: home, and his details show him out of the showroom.
            Assert.Contains("Page HomePage", screens.Last(screen => screen.StartsWith("tap CompleteButton")));
            Assert.Contains("ExtendedSwitch InShowroomSwitch: off", Final(screens));
        }

        [Fact]
        public void AStockPhotoTakenWithTheCameraIsSavedAndMarkedForExport()
        {
            // From a stock vehicle to its photo page: a photo is taken with the camera, its Edit
            // opened and left, then the photo page reopened.
            var screens = fixture.Run(Login.Concat(new[]
            {
                "menu", "tap INVENTORY", "wait", "tap Trailmark", "wait", "tap AddPhotoButton", "wait",
                "tap AddImageButton", "wait", "answer Take Photo", "wait", "wait", "tap Edit in IMG_", "wait", "back", "wait", "tap AddPhotoButton", "wait",
            }).ToArray());

            // The taken photo is listed as row one on the answer's own screen.
            Assert.Contains("    - #1 IMG_", screens.Single(screen => screen.StartsWith("answer Take Photo")));
            // On reopening, the file name has two digit groups and the row offers Export, Edit and
            // Delete.
            Assert.Matches(@"- #1 IMG_\d+_\d+\.png Export Edit Delete", Final(screens));
        }

        [Fact]
        public void StockPhotosDraggedIntoANewOrderShowItAndAreSavedInIt()
        {
            var screens = fixture.Run(Login.Concat(new[]
            {
                "menu", "tap INVENTORY", "wait", "tap Trailmark", "wait", "tap AddPhotoButton", "wait",
                "tap AddImageButton", "wait", "answer Take Photo", "wait", "wait", "tap AddImageButton", "wait", "answer Take Photo", "wait", "wait",
                "drag VehicleImagesList 2 1", "wait", "back", "wait", "tap AddPhotoButton", "wait",
            }).ToArray());

            // Row returns the file name at a list position from the regex's group; if no row
            // matches, the group's value is empty.
            string Row(string screen, int position) => Regex.Match(screen, @"- #" + position + @" (IMG_\d+_\d+\.png)").Groups[1].Value;
            // The last screen before the drag holds the photos in the order they were taken.
            var before = screens.TakeWhile(screen => !screen.StartsWith("drag ")).Last();
            // The two names must differ, or the swap checked below could not be told apart.
            var (first, second) = (Row(before, 1), Row(before, 2));
            Assert.NotEqual(first, second);
            // Both the drag's own screen and the reopened page must show the swapped order, since
            // "drag VehicleImagesList 2 1" moves the second row into first place.
            foreach (var screen in new[] { screens.Single(screen => screen.StartsWith("drag ")), Final(screens) })
            {
                Assert.Equal(second, Row(screen, 1));
                Assert.Equal(first, Row(screen, 2));
            }
        }

        [Fact]
        public void ABrochureForADealWithNoVehicleWantsAYearFirstAndOfATrimWithNoOptionsGoesOnToThePrice()
        {
            // On a customer whose deal has no vehicle, Next is pressed before a year is chosen and
            // the alert closed. The vehicle is then picked, and Next is pressed twice, passing
            // through the message.
            var screens = RunFor("Customer001 Pager", "tap NavButton", "wait", "tap eBrochureMenuItem", "wait", "tap NextButton", "wait", "answer OK",
                "pick YearPicker 2021", "wait", "pick MakePicker Norvik", "wait", "pick ModelPicker Ridgeback", "wait", "pick TrimPicker Sport", "wait",
                "tap NextButton", "wait", "type RichTextEditor <p>Here is the Ridgeback.</p>", "tap NextButton", "wait");

            // FindIndex finds the first Next, and the screen after it, its wait, carries the
            // alert.
            var next = screens[System.Array.FindIndex(screens, screen => screen.StartsWith("tap NextButton")) + 1];
            Assert.Contains("Picker YearPicker: (Year)", next);
            Assert.Contains("Please select a Year for the vehicle.", next);
            // The 2021 Ridgeback Sport has no options: its step passes on to the message, whose Next reaches the price.
            Assert.Contains("Page PersonalizePage", screens.Single(screen => screen.StartsWith("type RichTextEditor")));
            // Final is the wait after the message's Next.
            Assert.Contains("Page InternetPricePage", Final(screens));
        }

        [Fact]
        public void ABrochureThatShowsThePriceWantsAPriceOrAConfirmation()
        {
            // The price switch is turned on with no price typed before Next.
            var screens = RunFor("Customer001 Pager", "tap NavButton", "wait", "tap eBrochureMenuItem", "wait", "pick YearPicker 2021", "wait", "pick MakePicker Norvik", "wait",
                "pick ModelPicker Ridgeback", "wait", "pick TrimPicker Sport", "wait", "tap NextButton", "wait", "type RichTextEditor <p>Hi</p>", "tap NextButton", "wait",
                "toggle ShowPriceSwitch", "tap NextButton", "wait");

            // The last screen carries the refusal to go on.
            Assert.Contains("The internet price has not been entered.", Final(screens));
        }

        [Fact]
        public void ABrochureOfAnInventoryVehicleWithItsOptionsMessageAndPriceIsSavedAndPreviewed()
        {
            // The brochure starts from an inventory vehicle: an option package is switched on, a
            // message typed, a price typed and shown, and the preview opened.
            var screens = RunAsManager("tap NavButton", "wait", "tap eBrochureMenuItem", "wait", "tap InventoryButton", "wait", "tap Citylane", "wait",
                "tap NextButton", "wait", "toggle PKG3", "tap NextButton", "wait", "type RichTextEditor <p>Thanks for visiting!</p>", "tap NextButton", "wait",
                "type InternetPriceEntry 23999", "toggle ShowPriceSwitch", "tap PreviewButton", "wait", "wait");

            // Tapping the inventory row fills the stock number at once.
            Assert.Contains("StockNumberEntry: \"R1002\"", screens.Single(screen => screen.StartsWith("tap Citylane")));
            var options = screens.Single(screen => screen.StartsWith("toggle PKG3"));
            Assert.Contains("Switch PKG3: on", options);
            Assert.Contains("Heated Front Seats", options);
            Assert.Contains("Page InternetPricePage", screens.Single(screen => screen.StartsWith("type InternetPriceEntry")));
            // The preview opens in another app; the regex takes its address on the fixture's port
            // with a numeric id, and the test fetches that address.
            var preview = Regex.Match(Final(screens), @"Other app Browser: (http://127\.0\.0\.1:" + fixture.Port + @"/ebrochure/\d+)");
            Assert.True(preview.Success);
            // The price typed and shown is on the customer's page.
            using var browser = new System.Net.Http.HttpClient();
            // GetStringAsync(...).Result blocks; the page holds the price exactly as typed,
            // without a separator.
            Assert.Contains("Internet price 23999", browser.GetStringAsync(preview.Groups[1].Value).Result);
        }
    }
}
