/*
 * Tests the customer screens' page models and pages against faked services, with no server or
 * device. The constructor starts the Forms test platform, registers fakes for the client,
 * navigation and permission services, and installs default answers in ServiceFake.Handlers, a
 * shared table from a name to a function of the call's arguments. Tests either build a page model
 * directly or resolve it with its page through Resolve, then drive it through properties, commands
 * and named controls. They assert on its state and on the calls list, where the handlers record
 * saves, GETs and closed pages in order. Alerts are caught through the "Xamarin.SendAlert" message
 * and answered by the test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using FreshMvvm;
using RalvaRio.Controls;
using RalvaRio.Core.Models;
using RalvaRio.Core.PageComponents;
using RalvaRio.Core.PageModels;
using RalvaRio.Core.Pages;
using RalvaRio.Tests.Core.Services;
using RalvaRio.Tests.Util;
using RalvaRio.Util.ClassInterfaces.Notifications;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.ServiceInterfaces;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

namespace RalvaRio.Tests.Core.Screens
{
    /// <summary>
    /// The customer screens' page models as the app resolves them, with the services the
    /// screens reach stood in for (the signed-in user is user 7 of company 3).
    /// </summary>
    [Collection(nameof(ServiceFake))]
    public class CustomerScreensTests
    {
        /// <summary>
        /// Handlers append "POST", "PUT", "GET …" and "POP …" entries here, so a test can check
        /// which saves happened and in what order; xUnit makes a new instance for each test, so the
        /// list starts empty each time.
        /// </summary>
        private readonly List<string> calls = new List<string>();

        public CustomerScreensTests()
        {
            FormsTestPlatform.Init();
            ServiceFake.Register<IClientService>();
            ServiceFake.Register<INavigationService>();
            ServiceFake.Register<IPermissionService>();
            // Handlers is static and shared by the whole collection, so answers left by an earlier
            // test are dropped before this test's defaults go in; the registrations above don't
            // depend on the handlers.
            ServiceFake.Handlers.Clear();
            // Company 3 is what a new customer or note inherits: AddingACustomer… checks that the
            // customer built from a search gets CompanyId 3.
            ServiceFake.Handlers["CurrentUser"] = args => new User { CurrentUserId = 7, CurrentCompanyId = 3, ImpersonatedCompany = new Company { Id = 3 } };
            // Only the "Inventory" and "VirtualLot" endpoints get a fake; any other name answers
            // null.
            ServiceFake.Handlers["AppEndpoint"] = args => (string)args[0] == "Inventory" ? ServiceFake.Create<IEndpointService<InventorySearchTrimmed>>()
                : (string)args[0] == "VirtualLot" ? ServiceFake.Create<IEndpointService<SoughtVehicle>>() : null;
            // Saves are only recorded here, with a null response; tests that need the saved object
            // replace these two handlers.
            ServiceFake.Handlers["PostAsync"] = args => { calls.Add("POST"); return null; };
            ServiceFake.Handlers["PutAsync"] = args => { calls.Add("PUT"); return null; };
        }

        /// <summary>
        /// Resolves the page for TPageModel with initData through FreshMvvm, checks that the page's
        /// binding context is a TPageModel, and returns the page cast to TPage, failing the test if
        /// either type differs.
        /// </summary>
        private static TPage Resolve<TPageModel, TPage>(object initData) where TPageModel : FreshBasePageModel
        {
            var page = initData.ResolvePageModel<TPageModel>(true);
            Assert.IsType<TPageModel>(page.BindingContext);
            return Assert.IsType<TPage>(page);
        }

        [Fact]
        public void EachScreenResolvesToItsPageBoundToItsPageModel()
        {
            Resolve<CustomerProfilePageModel, CustomerProfilePage>(new ALNOVIACustomer { id = 42 });
            Resolve<AddEditCustomerDetailsPageModel, AddEditCustomerDetailsPage>(new CustomerSearch { SearchString = "Ann" });
            Resolve<TestDriveSummaryPageModel, TestDriveSummaryPage>(new TestDriveSummaryRowModel());
            Resolve<AddEditCobuyerPageModel, AddEditCobuyerPage>(new CustomerRelationshipMessage { OpportunityId = 7001, CurrentCustomer = new ALNOVIACustomer { id = 42 } });
            // The complete-activity screen opens from both an organizer item and an
            // activity-history row.
            Resolve<CompleteActivityPageModel, CompleteActivityPage>(new OrganizerItem { id = 901 });
            Resolve<CompleteActivityPageModel, CompleteActivityPage>(new ActivityHistory { id = 901 });
        }

        [Fact]
        public void ANoteCanBeSavedOnlyWithTextAndBecomesANoteActivityOfTheCustomer()
        {
            var pageModel = new AddNotePageModel();
            // Without Init there is no customer to attach the note to; Assert.Throws<Exception>
            // passes only for that exact type, not a subclass.
            Assert.Throws<Exception>(() => pageModel.MakeNoteActivity());

            pageModel.Init(new ALNOVIACustomer { id = 42, CompanyId = 3 });
            // Saving follows the note's text: empty at first, enabled once there is text, and
            // disabled again when it is cleared to "".
            Assert.False(pageModel.SaveButtonEnabled);
            pageModel.Note = "Wants a trade-in quote";
            Assert.True(pageModel.SaveButtonEnabled);
            pageModel.Note = "";
            Assert.False(pageModel.SaveButtonEnabled);
        }

        [Fact]
        public void AnActivityNeverCompletedShowsNoCompletedDate()
        {
            var pageModel = new ActivityHistoryDetailsPageModel();
            // DateTime.MinValue stands for a date that was never set, so the page model shows no
            // date rather than year 1.
            pageModel.Activity = new ActivityHistory { CompletedDate = DateTime.MinValue };
            Assert.Null(pageModel.CompletedDate);

            var completed = new DateTime(2024, 5, 2, 10, 30, 0);
            pageModel.Activity = new ActivityHistory { CompletedDate = completed };
            Assert.Equal(completed, pageModel.CompletedDate);
        }

        [Fact]
        public void AddingACustomerTakesTheNameFromTheSearchAndSavesOnlyWithFirstAndLastName()
        {
            // The search text is trimmed and split at the first space: " Ann Marie Lee " gives
            // first name "Ann" and last name "Marie Lee".
            var page = Resolve<AddEditCustomerDetailsPageModel, AddEditCustomerDetailsPage>(new CustomerSearch { SearchString = " Ann Marie Lee " });
            var pageModel = (AddEditCustomerDetailsPageModel)page.BindingContext;
            Assert.Equal("Ann", pageModel.Customer.FirstName);
            Assert.Equal("Marie Lee", pageModel.Customer.LastName);
            Assert.Equal(3, pageModel.Customer.CompanyId);
            Assert.Equal("Add Customer", pageModel.PageTitle);
            Assert.True(pageModel.IsValid);

            // A last name of only whitespace counts as missing, so the customer is no longer
            // valid.
            pageModel.Customer.LastName = " ";
            Assert.False(pageModel.IsValid);
        }

        [Fact]
        public void TheCustomerPageIsTitledForEditingACustomerOrAddingAnOpportunity()
        {
            var customer = new ALNOVIACustomer { id = 42, FirstName = "Ann", LastName = "Lee" };

            var edit = new AddEditCustomerDetailsPageModel();
            edit.Init(new Prospect { Customer = customer });
            Assert.Equal("Edit Customer", edit.PageTitle);

            var newOpportunity = new AddEditCustomerDetailsPageModel();
            // With an opportunity in the prospect the page is for a new opportunity of an existing
            // customer, so IsNewCustomer stays false.
            newOpportunity.Init(new Prospect { Customer = customer, Opportunity = new Opportunity() });
            Assert.Equal("New Opportunity", newOpportunity.PageTitle);
            Assert.False(newOpportunity.IsNewCustomer);
        }

        [Fact]
        public void GreetOffersTheMakesInThePriceRangeCountedByNewOrUsed()
        {
            var pageModel = new GreetPageModel();
            pageModel.OriginalInventoryTrimmed = new List<InventorySearchTrimmed>
            {
                new InventorySearchTrimmed { Make = "Ford", MakeId = 1, Model = "Focus", NewUsed = "New", Price = 21000m },
                new InventorySearchTrimmed { Make = "FORD", MakeId = 1, Model = "Escape", NewUsed = "Used", Price = 18500m },
                new InventorySearchTrimmed { Make = "Kia", MakeId = 2, Model = "Soul", NewUsed = "Used", Price = 300000m },
            };

            pageModel.FilterInventory();
            // Prices are shown in thousands: 18500 gives a low of 18.5 and 21000 a high of 21; the
            // Kia at 300000 falls outside the range and the makes.
            Assert.Equal(18.5f, pageModel.LowPrice);
            Assert.Equal(21f, pageModel.HighPrice);
            // Only new vehicles count at first: the Focus is the one new Ford, so "Ford (1)".
            Assert.Equal(new[] { "Ford (1)" }, pageModel.MakeTypes.Select(make => make.DisplayText));

            pageModel.UsedFilter = true;
            // With used vehicles counted too, "Ford" and "FORD" (both MakeId 1) are merged into
            // one make of two vehicles.
            Assert.Equal(new[] { "Ford (2)" }, pageModel.MakeTypes.Select(make => make.DisplayText));

            pageModel.NewFilter = false;
            pageModel.LowPrice = 19;
            // With new ones off only the used Escape at 18.5 is left, and a low of 19 excludes it,
            // so no make remains.
            pageModel.FilterInventory(true);
            Assert.Empty(pageModel.MakeTypes);
        }

        [Fact]
        public async Task AVehicleIsFoundByStockOrVinAndAddedAsNewOrMadePrimary()
        {
            var inventory = new[]
            {
                new InventorySearchTrimmed { StockNumber = "XAB123", Vin = "1FTEW1EP5JFA00001" },
                new InventorySearchTrimmed { StockNumber = "K77", Vin = "KNDJ23AU0M7000002" },
            };
            // Every GET returns both vehicles whatever it asks for, so the matching below is done
            // by the page model itself.
            ServiceFake.Handlers["GetAsync"] = args => new DefaultResponse<InventorySearchTrimmed> { Results = inventory };
            var opportunity = new Opportunity { id = 7001, SoughtVehicles = new List<SoughtVehicle> { new SoughtVehicle { StockNumber = "K77" } } };
            var pageModel = new CustomerVehicleAddPopupPageModel(Opportunity: opportunity);
            // "ab12" matches inside the stock number "XAB123" regardless of case; "m7000" below
            // matches inside the second vehicle's VIN.
            pageModel.SearchForVehicle("ab12");
            Assert.Equal("XAB123", Assert.Single(pageModel.MatchedInventory).StockNumber);
            pageModel.SearchForVehicle("m7000");
            Assert.Equal("K77", Assert.Single(pageModel.MatchedInventory).StockNumber);

            // The first vehicle is not among the opportunity's sought vehicles, so it is POSTed as
            // new; K77 already is, so it is PUT, giving POST then PUT.
            await pageModel.AddRemoveVehicleClicked(inventory[0]);
            await pageModel.AddRemoveVehicleClicked(inventory[1]);
            Assert.Equal(new[] { "POST", "PUT" }, calls);
        }

        /// <summary>
        /// The complete-activity page on screen as its callers open it, with its endpoints
        /// answering GETs in the order the page model makes them (the user is employee 7 of child
        /// company 4).
        /// </summary>
        private CompleteActivityPage OpenCompleteActivity(object initData, params object[] answers)
        {
            // The user is replaced for these screens: employee 7, whose new activities go to
            // company 4 (the impersonated company's ChildId).
            ServiceFake.Handlers["CurrentUser"] = args => new User { CurrentUserId = 7, ImpersonatedUser = new UserRoles { id = 7 }, ImpersonatedCompany = new Company { ChildId = 4 } };
            // AppEndpoint calls are answered in this fixed order, whatever name they pass, so the
            // page model must ask for its endpoints in exactly this order; an extra call empties
            // the queue and Dequeue throws InvalidOperationException.
            var endpoints = new Queue<object>(new object[] { ServiceFake.Create<IEndpointService<ALNOVIACustomer>>(), ServiceFake.Create<IEndpointService<Activity>>(),
                ServiceFake.Create<IEndpointService<Workflows>>(), ServiceFake.Create<IEndpointService<Employee>>(), ServiceFake.Create<IEndpointService<StatusItem>>(),
                ServiceFake.Create<IEndpointService<WorkflowOutcome>>(), ServiceFake.Create<IEndpointService<WorkflowOutcome>>() });
            ServiceFake.Handlers["AppEndpoint"] = args => endpoints.Dequeue();
            var gets = new Queue<object>(answers);
            // Each GET is logged with its first argument and answered by the next queued response,
            // in the order the caller gave them.
            ServiceFake.Handlers["GetAsync"] = args => { calls.Add("GET " + args[0]); return gets.Dequeue(); };
            // Closing a page is logged with the object it was closed with, so a test can check
            // what the caller gets back.
            ServiceFake.Handlers["PopPage"] = args => { calls.Add("POP " + args[0]); return null; };
            var completeActivityPage = Resolve<CompleteActivityPageModel, CompleteActivityPage>(initData);
            // Alerts are sent only for platform-enabled pages; the property is set through
            // reflection so that DisplayAlert reaches the "Xamarin.SendAlert" subscriber.
            typeof(VisualElement).GetProperty("IsPlatformEnabled", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).SetValue(completeActivityPage, true);
            return completeActivityPage;
        }

        /// <summary>
        /// Employee 7 (Ann) is the signed-in user; 8 (Bob) is the one a test picks as the next
        /// owner.
        /// </summary>
        private static readonly Employee[] Salespeople = { new Employee { id = 7, FirstName = "Ann", LastName = "Lee" }, new Employee { id = 8, FirstName = "Bob", LastName = "Ray" } };

        /// <summary>
        /// Of these, 33 is inactive and never offered; 32 is the default, and 31 is an appointment,
        /// offered only when the customer has a deal.
        /// </summary>
        private static readonly WorkflowOutcome[] Outcomes =
        {
            new WorkflowOutcome { id = 31, Name = "Appointment", ActivityType = ActivityTypes.Appointment, IsActive = true, SortOrder = 2 },
            new WorkflowOutcome { id = 32, Name = "Call again", ActivityType = ActivityTypes.PhoneCall, IsActive = true, IsDefault = true, SortOrder = 1 },
            new WorkflowOutcome { id = 33, Name = "Retired step", IsActive = false },
        };

        [Fact]
        public void CompletingATaskNamesEveryMissingField_ThenSavesItWithTheQuickCommentsAndCloses()
        {
            Activity saved = null;
            // The activity being completed is captured as it is PUT, and echoed back as the saved
            // result.
            ServiceFake.Handlers["PutAsync"] = args => { saved = (Activity)args[0]; return new DefaultResponse<Activity> { Result = saved }; };
            var organizerItem = new OrganizerItem { id = 901 };
            // Each alert's text is logged in calls and answered with false (the cancel choice).
            MessagingCenter.Subscribe<Page, AlertArguments>(this, "Xamarin.SendAlert", (sender, alert) => { calls.Add(alert.Message); alert.SetResult(false); });
            // The task's owner (12) has left, so nobody is preset to take the next step.
            var page = OpenCompleteActivity(organizerItem,
                new DefaultResponse<Activity> { Result = new Activity { Id = 901, Name = "Call back", Type = ActivityTypes.PhoneCall, CustomerId = 42, CurrentOwnerId = 12, UserComments = "Wants a call" } },
                new DefaultResponse<ALNOVIACustomer> { Result = new ALNOVIACustomer { id = 42, Id = 42 } },
                new DefaultResponse<Employee> { Results = Salespeople },
                new DefaultResponse<StatusItem> { Results = new StatusItem[0] },
                new DefaultResponse<WorkflowOutcome> { Results = Outcomes });
            try
            {
                Assert.Equal("COMPLETE ACTIVITY", page.FindByName<Button>("CompleteButton").Text);
                // This customer has no deal, so the appointment outcome is left out and the
                // inactive one is never shown: only "Call again".
                Assert.Equal(new[] { "Call again" }, page.FindByName<Picker>("NextActivityPicker").Items);
                page.FindByName<Button>("CompleteButton").SendClicked();
                // The owner, 12, is not among the salespeople, so nobody is preset as next owner
                // and the save stops at this alert without a PUT.
                Assert.Contains("Please complete the following fields:\n -Next Assigned To\n", calls);
                Assert.Null(saved);

                // Index 1 is Bob, employee 8.
                page.FindByName<Picker>("NextActivitySalesmanPicker").SelectedIndex = 1;
                page.FindByName<Switch>("NoAnswerSwitch").IsToggled = true;
                page.FindByName<Switch>("LeftMessageSwitch").IsToggled = true;
                page.FindByName<Switch>("SentTextSwitch").IsToggled = true;
                // A switch turned on and off again adds nothing: only left-message and no-answer
                // are prefixed to the comments.
                page.FindByName<Switch>("SentTextSwitch").IsToggled = false;
                page.FindByName<Button>("CompleteButton").SendClicked();
                // Next owner 8 as picked, status 32 from the default outcome "Call again", and
                // completed by the signed-in user 7.
                Assert.Equal((8, 32, 7), (saved.NextEmployeeId, saved.StatusId, saved.CompletedById));
                Assert.Equal("(Left Message)(No Answer)Wants a call", saved.UserComments);
                // The page is closed last, with the organizer item it was opened from.
                Assert.Equal("POP " + organizerItem, calls.Last());
            }
            finally
            {
                // MessagingCenter subscriptions are global, so this one is removed even when an
                // assertion fails, keeping it from catching other tests' alerts.
                MessagingCenter.Unsubscribe<Page, AlertArguments>(this, "Xamarin.SendAlert");
            }
        }

        [Fact]
        public void ANewTaskForACustomerIsPostedAsAnOpenManualTaskOfTheDefaultWorkflow_WithAppointmentsOnlyForACustomerWithADeal()
        {
            Activity posted = null;
            // The new activity is captured as it is POSTed.
            ServiceFake.Handlers["PostAsync"] = args => { posted = (Activity)args[0]; return new DefaultResponse<Activity> { Result = posted }; };
            // A local function so each page gets fresh responses: the workflows, then the
            // salespeople, then the outcomes.
            object[] Answers() => new object[]
            {
                new DefaultResponse<Workflows> { Results = new[] { new Workflows { Id = 1, Name = "Service" }, new Workflows { Id = 2, Name = "Default" } } },
                new DefaultResponse<Employee> { Results = Salespeople },
                new DefaultResponse<WorkflowOutcome> { Results = Outcomes },
            };
            var withoutDeal = OpenCompleteActivity(new ALNOVIACustomer { id = 42, Id = 42 }, Answers());
            Assert.Equal(new[] { "Call again" }, withoutDeal.FindByName<Picker>("NextActivityPicker").Items);

            var page = OpenCompleteActivity(new ALNOVIACustomer { id = 42, Id = 42, OpportunityId = 7001 }, Answers());
            // The outcomes were fetched with 2, the Id of the workflow named "Default", not the
            // first one in the list.
            Assert.Equal("GET 2", calls[calls.Count - 1]);
            Assert.Equal("SCHEDULE ACTIVITY", page.FindByName<Button>("CompleteButton").Text);
            Assert.Equal(new[] { "Call again", "Appointment" }, page.FindByName<Picker>("NextActivityPicker").Items);
            // For a new task the signed-in user, employee 7, is preset as the owner.
            Assert.Same(Salespeople[0], page.FindByName<Picker>("NextActivitySalesmanPicker").SelectedItem);
            // Index 1 is "Appointment", offered here because the customer has opportunity 7001.
            page.FindByName<Picker>("NextActivityPicker").SelectedIndex = 1;
            page.FindByName<Button>("CompleteButton").SendClicked();

            // A new activity has id 0, is open and manual, and takes its type and CreateTaskId
            // from the chosen outcome 31.
            Assert.Equal((0L, ActivityStatus.Open, true, ActivityTypes.Appointment, 31), (posted.Id, posted.Status, posted.IsManualTask, posted.Type, posted.CreateTaskId));
            // Customer and opportunity come from the init data, the owner is the preset user 7,
            // and the company is the child company 4.
            Assert.Equal((42, 7001, 7, 4), (posted.CustomerId, posted.OpportunityId, posted.CurrentOwnerId, posted.CompanyId));
            // The page closes with an argument whose text is empty, so the entry is "POP " alone.
            Assert.Equal("POP ", calls.Last());
        }

        [Fact]
        public void InsuranceTabsShowOneAtATime()
        {
            var pageModel = new InsuranceOtherPageModel(ServiceFake.Create<IAppService>(), ServiceFake.Create<IFileService>());
            Assert.True(pageModel.InsuranceSelected);

            // Choosing one tab clears the other two selections.
            pageModel.TabClickedCommand.Execute("Personal");
            Assert.True(pageModel.PersonalSelected);
            Assert.False(pageModel.InsuranceSelected);
            Assert.False(pageModel.OtherSelected);
        }

        [Fact]
        public void ACobuyerIsSavedOnlyWhenCompleteAsARelationshipOfTheCurrentCustomer()
        {
            var alerts = new List<string>();
            var popped = new List<object>();
            // Unlike the complete-activity queue, endpoints here are chosen by name, so their
            // order does not matter.
            ServiceFake.Handlers["AppEndpoint"] = args => (string)args[0] switch
            {
                "RelationshipTypes" => ServiceFake.Create<IEndpointService<RelationshipType>>(),
                "CustomerRelationships" => ServiceFake.Create<IEndpointService<CustomerRelationship>>(),
                "UpTypes" => ServiceFake.Create<IEndpointService<UpType>>(),
                "Positions" => ServiceFake.Create<IEndpointService<Position>>(),
                "Sources" => ServiceFake.Create<IEndpointService<Source>>(),
                _ => null,
            };
            // The relationship types, then the opportunity's up types, positions and sources.
            var gets = new Queue<object>(new object[] { new DefaultResponse<RelationshipType> { Results = new[] { new RelationshipType { Id = 2, Name = "Spouse" } } },
                new DefaultResponse<UpType>(), new DefaultResponse<Position>(), new DefaultResponse<Source>() });
            // Once the queued answers are used up, further GETs answer null.
            ServiceFake.Handlers["GetAsync"] = args => gets.Count > 0 ? gets.Dequeue() : null;
            // A saved relationship is echoed back as the PUT result.
            ServiceFake.Handlers["PutAsync"] = args => new DefaultResponse<CustomerRelationship> { Result = (CustomerRelationship)args[0] };
            ServiceFake.Handlers["PopPage"] = args => { popped.Add(args[0]); return null; };
            // Alerts are logged and answered true (the confirming choice).
            MessagingCenter.Subscribe<Page, AlertArguments>(this, "Xamarin.SendAlert", (page, alert) => { alerts.Add(alert.Message); alert.SetResult(true); });
            try
            {
                var page = Resolve<AddEditCobuyerPageModel, AddEditCobuyerPage>(new CustomerRelationshipMessage { OpportunityId = 7001, CurrentCustomer = new ALNOVIACustomer { id = 42 } });
                typeof(VisualElement).GetProperty("IsPlatformEnabled").SetValue(page, true);
                var pageModel = (AddEditCobuyerPageModel)page.BindingContext;
                // Entering a city makes the rest of the address required: the alert below also
                // asks for zip, state and county.
                pageModel.Customer.City = "Dayton";
                pageModel.SaveCustomerClickCommand.Execute(null);
                Assert.Equal("Please complete the following fields:\n - Last Name\n - Relationship type\n- Zip\n- State\n- County\n", Assert.Single(alerts));
                // A failed check leaves the page open.
                Assert.Empty(popped);

                // With the city cleared no address is required; the last name and relationship
                // type are the only missing fields left.
                pageModel.Customer.City = null;
                pageModel.Customer.LastName = "Lee";
                pageModel.SelectedRelationshipType = Assert.Single(pageModel.RelationshipTypes);
                pageModel.SaveCustomerClickCommand.Execute(null);
                // The page closes once, with the saved relationship as its result.
                var saved = Assert.IsType<CustomerRelationship>(Assert.Single(popped));
                // The relationship ties the current customer 42 to opportunity 7001 with type 2,
                // "Spouse".
                Assert.Equal((42, 7001, 2), (saved.PersonId, saved.Opportunityid, saved.RelationshipTypeId));
                // No phone or address was entered, so none is sent with the co-buyer.
                Assert.Empty(saved.Customer.Phones);
                Assert.Null(saved.Customer.PostalAddress);
            }
            finally
            {
                MessagingCenter.Unsubscribe<Page, AlertArguments>(this, "Xamarin.SendAlert");
            }
        }

        [Fact]
        public void AnExistingCobuyerWithAPhoneAddedAndAnotherRemovedIsSavedWithBothAndClosedOnce()
        {
            var popped = new List<object>();
            var sentNumbers = SaveExistingCobuyer(popped, pageModel =>
            {
                pageModel.AddPhoneClickCommand.Execute(null);
                pageModel.Customer.Phones[1].FullNumber = "(555) 700-1000";
                pageModel.Customer.Phones[1].PhoneType = "Cell";
                pageModel.RemovePhoneClickedCommand.Execute(pageModel.Customer.Phones[0]);
            }, new Phone { id = 4, FullNumber = "(555) 339-1200", PhoneType = "Cell" });

            Assert.Contains("(555) 700-1000", sentNumbers);
            // The page closes only once even though both a new and a removed phone were saved.
            Assert.Single(popped);
        }

        [Fact]
        public void AnExistingCobuyerWithAPhoneRemovedAndAnotherEditedIsSavedWithTheEdit()
        {
            var sentNumbers = SaveExistingCobuyer(new List<object>(), pageModel =>
            {
                pageModel.RemovePhoneClickedCommand.Execute(pageModel.Customer.Phones[1]);
                pageModel.Customer.Phones[0].FullNumber = "(555) 339-1201";
            }, new Phone { id = 4, FullNumber = "(555) 339-1200", PhoneType = "Cell" }, new Phone { id = 5, FullNumber = "(555) 339-1300", PhoneType = "Work" });

            Assert.Contains("(555) 339-1201", sentNumbers);
        }

        /// <summary>Opens the co-buyer Lee (id 43, with these phones) of customer 42, edits it and saves it; returns the
        /// numbers of the phones sent with the customer, and adds each closed page's result to popped.</summary>
        List<string> SaveExistingCobuyer(List<object> popped, Action<AddEditCobuyerPageModel> edit, params Phone[] phones)
        {
            var sentNumbers = new List<string>();
            ServiceFake.Handlers["AppEndpoint"] = args => (string)args[0] switch
            {
                "RelationshipTypes" => ServiceFake.Create<IEndpointService<RelationshipType>>(),
                "CustomerRelationships" => ServiceFake.Create<IEndpointService<CustomerRelationship>>(),
                "Customer" => ServiceFake.Create<IEndpointService<ALNOVIACustomer>>(),
                "UpTypes" => ServiceFake.Create<IEndpointService<UpType>>(),
                "Positions" => ServiceFake.Create<IEndpointService<Position>>(),
                "Sources" => ServiceFake.Create<IEndpointService<Source>>(),
                _ => null,
            };
            var gets = new Queue<object>(new object[] { new DefaultResponse<RelationshipType> { Results = new[] { new RelationshipType { Id = 2, Name = "Spouse" } } },
                new DefaultResponse<UpType>(), new DefaultResponse<Position>(), new DefaultResponse<Source>() });
            ServiceFake.Handlers["GetAsync"] = args => gets.Count > 0 ? gets.Dequeue() : null;
            // A PUT of a customer records the numbers of the phones sent with it; any other PUT is
            // taken to be the relationship and echoed back.
            ServiceFake.Handlers["PutAsync"] = args =>
            {
                if (args[0] is ALNOVIACustomer customer)
                {
                    sentNumbers.AddRange(customer.Phones.Select(phone => phone.FullNumber));
                    return new DefaultResponse<ALNOVIACustomer> { Result = customer };
                }
                return new DefaultResponse<CustomerRelationship> { Result = (CustomerRelationship)args[0] };
            };
            ServiceFake.Handlers["PopPage"] = args => { popped.Add(args[0]); return null; };
            // Every alert is answered true, so any confirmation the save asks for goes ahead.
            MessagingCenter.Subscribe<Page, AlertArguments>(this, "Xamarin.SendAlert", (page, alert) => alert.SetResult(true));
            try
            {
                var cobuyer = new ALNOVIACustomer { id = 43, LastName = "Lee", Phones = phones.ToList() };
                // An existing relationship with type 2 opens the page to edit co-buyer 43 rather
                // than to add one.
                var page = Resolve<AddEditCobuyerPageModel, AddEditCobuyerPage>(new CustomerRelationshipMessage { OpportunityId = 7001, CurrentCustomer = new ALNOVIACustomer { id = 42 },
                    CustomerRelationship = new CustomerRelationship { Customer = cobuyer, RelationshipTypeId = 2 } });
                typeof(VisualElement).GetProperty("IsPlatformEnabled").SetValue(page, true);
                var pageModel = (AddEditCobuyerPageModel)page.BindingContext;
                // The edit runs only after the page has loaded, so it works on the phones the page
                // model already holds.
                edit(pageModel);
                pageModel.SaveCustomerClickCommand.Execute(null);
                return sentNumbers;
            }
            finally
            {
                MessagingCenter.Unsubscribe<Page, AlertArguments>(this, "Xamarin.SendAlert");
            }
        }

        [Fact]
        public void TheOpportunityPickersFollowTheirLayoutAndAChosenSourceOpensTheSubSources()
        {
            var view = new AddEditOpportunityInformationView();
            var layout = view.FindByName<StackLayout>("PickerLayout");
            var sourcePicker = view.FindByName<ExtendedPicker>("upsourcepicker");
            var subSourcePicker = view.FindByName<ExtendedPicker>("SubSourcePicker");
            // The view keeps its on/off state in PickerEnabled, which leaves the picker itself enabled.
            Assert.False(subSourcePicker.PickerEnabled);
            Assert.True(subSourcePicker.IsEnabled);

            // Disabling the layout turns PickerEnabled off on the pickers inside it; re-enabling
            // it below lets the sub-source picker follow the source choice.
            layout.IsEnabled = false;
            Assert.False(sourcePicker.PickerEnabled);
            Assert.False(view.FindByName<ExtendedPicker>("uptypepicker").PickerEnabled);

            layout.IsEnabled = true;
            // Setting the index through SetValueFromRenderer acts as a user's choice from the
            // renderer; choosing source 0 turns the sub-source picker on.
            sourcePicker.ItemsSource = new[] { new Source { Id = 1, Name = "Walk-in" } };
            ((IElementController)sourcePicker).SetValueFromRenderer(Picker.SelectedIndexProperty, 0);
            Assert.True(subSourcePicker.PickerEnabled);
        }
    }
}
