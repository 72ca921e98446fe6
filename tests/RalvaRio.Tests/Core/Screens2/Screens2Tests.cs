using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using FreshMvvm;
using RalvaRio.Controls;
using RalvaRio.Core.Models;
using RalvaRio.Core.PageComponents;
using RalvaRio.Core.PageModels;
using RalvaRio.Core.Pages;
using RalvaRio.Tests.Core.Services;
using RalvaRio.Tests.Util;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.ServiceInterfaces;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

namespace RalvaRio.Tests.Core.Screens2
{
    /// <summary>
    /// The customer screens' page models as the app resolves them, with the services the
    /// screens reach stood in for (the signed-in user is user 7 of company 3).
    /// </summary>
    [Collection(nameof(ServiceFake))]
    public class Screens2Tests
    {
        private readonly List<string> calls = new List<string>();

        public Screens2Tests()
        {
            FormsTestPlatform.Init();
            ServiceFake.Register<IClientService>();
            ServiceFake.Register<INavigationService>();
            ServiceFake.Register<IPermissionService>();
            ServiceFake.Handlers.Clear();
            ServiceFake.Handlers["CurrentUser"] = args => new User { CurrentUserId = 7, CurrentCompanyId = 3, ImpersonatedCompany = new Company { Id = 3 } };
            ServiceFake.Handlers["AppEndpoint"] = args => (string)args[0] == "Inventory" ? ServiceFake.Create<IEndpointService<InventorySearchTrimmed>>()
                : (string)args[0] == "VirtualLot" ? ServiceFake.Create<IEndpointService<SoughtVehicle>>() : null;
            ServiceFake.Handlers["PostAsync"] = args => { calls.Add("POST"); return null; };
            ServiceFake.Handlers["PutAsync"] = args => { calls.Add("PUT"); return null; };
        }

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
        }

        [Fact]
        public void ANoteCanBeSavedOnlyWithTextAndBecomesANoteActivityOfTheCustomer()
        {
            var pageModel = new AddNotePageModel();
            Assert.Throws<Exception>(() => pageModel.MakeNoteActivity());

            pageModel.Init(new ALNOVIACustomer { id = 42, CompanyId = 3 });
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
            pageModel.Activity = new ActivityHistory { CompletedDate = DateTime.MinValue };
            Assert.Null(pageModel.CompletedDate);

            var completed = new DateTime(2024, 5, 2, 10, 30, 0);
            pageModel.Activity = new ActivityHistory { CompletedDate = completed };
            Assert.Equal(completed, pageModel.CompletedDate);
        }

        [Fact]
        public void AddingACustomerTakesTheNameFromTheSearchAndSavesOnlyWithFirstAndLastName()
        {
            var page = Resolve<AddEditCustomerDetailsPageModel, AddEditCustomerDetailsPage>(new CustomerSearch { SearchString = " Ann Marie Lee " });
            var pageModel = (AddEditCustomerDetailsPageModel)page.BindingContext;
            Assert.Equal("Ann", pageModel.Customer.FirstName);
            Assert.Equal("Marie Lee", pageModel.Customer.LastName);
            Assert.Equal(3, pageModel.Customer.CompanyId);
            Assert.Equal("Add Customer", pageModel.PageTitle);
            Assert.True(pageModel.IsValid);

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
            Assert.Equal(18.5f, pageModel.LowPrice);
            Assert.Equal(21f, pageModel.HighPrice);
            Assert.Equal(new[] { "Ford (1)" }, pageModel.MakeTypes.Select(make => make.DisplayText));

            pageModel.UsedFilter = true;
            Assert.Equal(new[] { "Ford (2)" }, pageModel.MakeTypes.Select(make => make.DisplayText));

            pageModel.NewFilter = false;
            pageModel.LowPrice = 19;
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
            ServiceFake.Handlers["GetAsync"] = args => new DefaultResponse<InventorySearchTrimmed> { Results = inventory };
            var opportunity = new Opportunity { id = 7001, SoughtVehicles = new List<SoughtVehicle> { new SoughtVehicle { StockNumber = "K77" } } };
            var pageModel = new CustomerVehicleAddPopupPageModel(Opportunity: opportunity);
            pageModel.SearchForVehicle("ab12");
            Assert.Equal("XAB123", Assert.Single(pageModel.MatchedInventory).StockNumber);
            pageModel.SearchForVehicle("m7000");
            Assert.Equal("K77", Assert.Single(pageModel.MatchedInventory).StockNumber);

            await pageModel.AddRemoveVehicleClicked(inventory[0]);
            await pageModel.AddRemoveVehicleClicked(inventory[1]);
            Assert.Equal(new[] { "POST", "PUT" }, calls);
        }

        [Fact]
        public void InsuranceTabsShowOneAtATime()
        {
            ServiceFake.Register<IPermissionService>();
            var pageModel = new InsuranceOtherPageModel(ServiceFake.Create<IAppService>(), ServiceFake.Create<IFileService>());
            Assert.True(pageModel.InsuranceSelected);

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
            ServiceFake.Handlers["AppEndpoint"] = args => (string)args[0] == "RelationshipTypes" ? ServiceFake.Create<IEndpointService<RelationshipType>>()
                : (string)args[0] == "CustomerRelationships" ? ServiceFake.Create<IEndpointService<CustomerRelationship>>() : null;
            ServiceFake.Handlers["GetAsync"] = args => new DefaultResponse<RelationshipType> { Results = new[] { new RelationshipType { Id = 2, Name = "Spouse" } } };
            ServiceFake.Handlers["PutAsync"] = args => new DefaultResponse<CustomerRelationship> { Result = (CustomerRelationship)args[0] };
            ServiceFake.Handlers["PopPage"] = args => { popped.Add(args[0]); return null; };
            MessagingCenter.Subscribe<Page, AlertArguments>(this, "Xamarin.SendAlert", (page, alert) => { alerts.Add(alert.Message); alert.SetResult(true); });
            try
            {
                var page = Resolve<AddEditCobuyerPageModel, AddEditCobuyerPage>(new CustomerRelationshipMessage { OpportunityId = 7001, CurrentCustomer = new ALNOVIACustomer { id = 42 } });
                typeof(VisualElement).GetProperty("IsPlatformEnabled").SetValue(page, true);
                var pageModel = (AddEditCobuyerPageModel)page.BindingContext;
                pageModel.Customer.City = "Dayton";
                pageModel.SaveCustomerClickCommand.Execute(null);
                Assert.Equal("Please complete the following fields:\n - Last Name\n - Relationship type\n- Zip\n- State\n- County\n", Assert.Single(alerts));
                Assert.Empty(popped);

                pageModel.Customer.City = null;
                pageModel.Customer.LastName = "Lee";
                pageModel.SelectedRelationshipType = Assert.Single(pageModel.RelationshipTypes);
                pageModel.SaveCustomerClickCommand.Execute(null);
                var saved = Assert.IsType<CustomerRelationship>(Assert.Single(popped));
                Assert.Equal((42, 7001, 2), (saved.PersonId, saved.Opportunityid, saved.RelationshipTypeId));
                Assert.Empty(saved.Customer.Phones);
                Assert.Null(saved.Customer.PostalAddress);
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
            Assert.False(subSourcePicker.IsEnabled);

            layout.IsEnabled = false;
            Assert.False(sourcePicker.IsEnabled);
            Assert.False(view.FindByName<ExtendedPicker>("uptypepicker").IsEnabled);

            layout.IsEnabled = true;
            sourcePicker.ItemsSource = new[] { new Source { Id = 1, Name = "Walk-in" } };
            ((IElementController)sourcePicker).SetValueFromRenderer(Picker.SelectedIndexProperty, 0);
            Assert.True(subSourcePicker.IsEnabled);
        }
    }
}
