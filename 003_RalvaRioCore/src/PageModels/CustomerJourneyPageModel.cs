/*
 * Follows one customer through the company's showroom journey, one tile for each step.
 * InitializeData fetches the customer and open opportunity, builds the tiles (LoadSteps), then
 * sets their state (LoadState). Each later appearance fetches the opportunity and the state again
 * but keeps the tiles. A tapped, enabled tile first posts its panel to the desk log silently, then
 * pushes its step's page with the customer and opportunity. The static IsStepComplete and
 * NeedsOpportunity map a step to its status flag and to whether it needs an opportunity. Dispose
 * releases the endpoints and the tiles.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using RalvaRio.Core.DataProviders;
using RalvaRio.Core.Models;
using RalvaRio.Core.Queries;
using RalvaRio.Svc.Queries;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ServiceInterfaces;
using ExceptionMessages = RalvaRio.Util.Helpers.Constants.Logging.ExceptionMessages;
using Steps = RalvaRio.Util.Helpers.Constants.CustomerJourney.Steps;

namespace RalvaRio.Core.PageModels
{
    /// <summary>
    /// The showroom journey of one customer: loads the customer and the open opportunity, then
    /// the company's journey steps (CustomerJourneySteps), the customer's status on them
    /// (CustomerJourneyStatus) and each step's sub-steps (CustomerJourneySubStep), one tile a
    /// step. A tile opens its step's page for the customer's prospect and tells the desk log the
    /// panel the customer is on (CustomerJourneyPanel); coming back reloads the state.
    /// </summary>
    public class CustomerJourneyPageModel : DataAwarePageModel
    {
        /// <summary>Where the journey was opened from.</summary>
        public enum ReferrerTypes
        {
            Unknown,
            Appointments,
            Showroom,
            CustomerPopupMenu,
            PushNotification
        }

        /// <summary>
        /// The init data InitializeData expects: other data, or a null CustomerId, closes the page.
        /// </summary>
        public class InitArgs
        {
            public long? CustomerId { get; set; }
            public ReferrerTypes Referrer { get; set; }
        }

        /// <summary>
        /// Steps and sub-steps share the CustomerJourneyStep type but come from different routes.
        /// All five endpoints are released in Dispose.
        /// </summary>
        private IEndpointService<ALNOVIACustomer> customerEndpoint;
        private IEndpointService<CustomerJourneyStatus> statusEndpoint;
        private IEndpointService<CustomerJourneyStep> stepsEndpoint;
        private IEndpointService<CustomerJourneyStep> subStepEndpoint;
        private IEndpointService<CustomerJourneyPanelQuery> panelEndpoint;
        private ALNOVIACustomer customer;
        private Opportunity opportunity;
        private CustomerJourneyStatus status;

        public ReferrerTypes Referrer { get; private set; }

        public ALNOVIACustomer Customer
        {
            get => customer;
            set { customer = value; RaisePropertyChanged(nameof(Customer)); }
        }

        public Opportunity Opportunity
        {
            get => opportunity;
            // HasOpportunity is raised with Opportunity because LoadState decides from it which
            // tiles are enabled.
            set { opportunity = value; RaisePropertyChanged(nameof(Opportunity)); RaisePropertyChanged(nameof(HasOpportunity)); }
        }

        public bool HasOpportunity => Opportunity != null;

        public CustomerJourneyStatus Status
        {
            get => status;
            set { status = value; RaisePropertyChanged(nameof(Status)); }
        }

        /// <summary>The journey's steps in their order, each with its state.</summary>
        public ObservableCollection<CustomerJourneyTile> Tiles { get; } = new ObservableCollection<CustomerJourneyTile>();

        /// <summary>
        /// These commands run the same methods as the greeting, test drive and finish tiles.
        /// </summary>
        public ICommand GreetClickedCommand { get; }
        public ICommand TestDriveClickedCommand { get; }
        public ICommand FinishClickedCommand { get; }

        public CustomerJourneyPageModel() : base("Customer Journey")
        {
            customerEndpoint = ClientService.AppEndpoint<ALNOVIACustomer>("Customer");
            statusEndpoint = ClientService.AppEndpoint<CustomerJourneyStatus>("CustomerJourneyStatus");
            stepsEndpoint = ClientService.AppEndpoint<CustomerJourneyStep>("CustomerJourneySteps");
            subStepEndpoint = ClientService.AppEndpoint<CustomerJourneyStep>("CustomerJourneySubStep");
            panelEndpoint = ClientService.AppEndpoint<CustomerJourneyPanelQuery>("CustomerJourneyPanel");
            GreetClickedCommand = new ExtendedCommand(GreetClicked);
            TestDriveClickedCommand = new ExtendedCommand(TestDriveClicked);
            FinishClickedCommand = new ExtendedCommand(FinishClicked);
        }

        public override async Task<bool> InitializeData(object initData)
        {
            var args = initData as InitArgs;
            // Without a customer there is no journey, so the page closes itself.
            if (args?.CustomerId == null)
            {
                await NavigationService.PopPage();
                return false;
            }

            // The order matters: LoadState reads Customer.id and Opportunity's id, and fills only
            // tiles that LoadSteps has already built.
            Referrer = args.Referrer;
            try
            {
                IsLoadingData = true;
                Customer = (await customerEndpoint.GetAsync(args.CustomerId.Value))?.Result;
                OpportunityQuery.ClearStore(null);
                Opportunity = await OpportunityQuery.GetOpportunityAsync(args.CustomerId);
                await LoadSteps();
                await LoadState();
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), nameof(InitializeData)), string.Format(ExceptionMessages.GenericExceptionFormat, "load the customer journey")));
            }
            finally
            {
                IsLoadingData = false;
            }
            // True only when a customer was loaded. If a later step throws after Customer was set,
            // the error is logged and the result is still true.
            return Customer != null;
        }

        /// <summary>
        /// async void with its own catch. Nothing is reloaded until the page is initialized with a
        /// customer; after that only the opportunity and state are fetched again, not the steps.
        /// </summary>
        protected override async void ViewIsAppearing(object sender, EventArgs e)
        {
            base.ViewIsAppearing(sender, e);
            // Back from a step: its work may have changed the opportunity and the journey's state.
            if (!IsInitialized || Customer == null)
                return;
            try
            {
                OpportunityQuery.ClearStore(null);
                Opportunity = await OpportunityQuery.GetOpportunityAsync(Customer.id);
                await LoadState();
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(ViewIsAppearing)), string.Format(ExceptionMessages.GenericExceptionFormat, "reload the customer journey")));
            }
        }

        /// <summary>One tile for each active step of the company's journey, in their order.</summary>
        private async Task LoadSteps()
        {
            // The request asks for top-level steps (empty Panel, IsSubStep 0). The results are
            // filtered again to active non-sub steps and sorted by SortOrder.
            var response = await stepsEndpoint.GetAsync(new CustomerJourneyStepsQuery { Panel = string.Empty, IsSubStep = 0 });
            var steps = response?.Results ?? new CustomerJourneyStep[0];
            // Old tiles are disposed before they are dropped, as Dispose does.
            foreach (var tile in Tiles)
                tile.Dispose();
            Tiles.Clear();
            foreach (var step in steps.Where(x => x.IsActive && !x.IsSubStep).OrderBy(x => x.SortOrder))
            {
                // Tiles.Count is read before the Add, so Step counts from 1 and PositionIndex from
                // 0. The third kept step gets Step 3 and PositionIndex 2, whatever its SortOrder
                // value.
                Tiles.Add(new CustomerJourneyTile(TileClicked, StepOf(step))
                {
                    Id = step.Id,
                    Step = Tiles.Count + 1,
                    PositionIndex = Tiles.Count,
                    Title = step.Title,
                    StepDefault = step.StepDefault,
                    IsActive = step.IsActive,
                    IsSubStatus = step.IsSubStatus
                });
            }
        }

        /// <summary>The customer's status on the journey and each step's sub-steps, as the tiles' state.</summary>
        private async Task LoadState()
        {
            // The desk log visit is looked up for the customer's id, with 0 when the id is null.
            var statusQuery = new CustomerJourneyStatusQuery
            {
                CustomerId = Customer.id,
                OpportunityId = Opportunity?.id,
                DesklogVisitId = AppGlobalData.GetDesklogVisit(Customer.id ?? 0)?.DesklogVisitId
            };
            Status = (await statusEndpoint.GetAsync(statusQuery))?.Result;

            // The loop walks a copy of Tiles, so a change to Tiles during the awaits does not
            // break it. Each tile makes one sub-step request for its own panel, with DealId 0 when
            // there is no opportunity.
            foreach (var tile in Tiles.ToList())
            {
                var subSteps = (await subStepEndpoint.GetAsync(new CustomerJourneySubStepQuery { CustomerId = Customer.id, DealId = Opportunity?.id ?? 0, Panel = tile.StepDefault }))?.Results ?? new CustomerJourneyStep[0];
                var ordered = subSteps.OrderBy(x => x.SortOrder).ToList();
                // Only the first two sub-steps in SortOrder get a line. With three, the third
                // shows nowhere but still counts toward completion.
                tile.IsSubStep = ordered.Count > 0;
                tile.AdditionalLine1 = ordered.ElementAtOrDefault(0)?.Title;
                tile.AdditionalLine1SelectedStyle = ordered.ElementAtOrDefault(0)?.IsComplete ?? false;
                tile.AdditionalLine2 = ordered.ElementAtOrDefault(1)?.Title;
                tile.AdditionalLine2SelectedStyle = ordered.ElementAtOrDefault(1)?.IsComplete ?? false;
                // A tile is complete when its status flag is set, or when it has sub-steps and all
                // of them are complete. For example, Quote with status.Quote false but two
                // complete sub-steps counts as complete. With no sub-steps only the flag counts.
                tile.IsComplete = IsStepComplete(StepOf(tile.StepDefault), Status) || (ordered.Count > 0 && ordered.All(x => x.IsComplete));
                tile.IsDone = tile.IsComplete;
                // Steps that work on the opportunity stay disabled without one: Quote is disabled
                // with no opportunity, while Wants stays enabled.
                tile.IsEnabled = Customer != null && (HasOpportunity || !NeedsOpportunity(StepOf(tile.StepDefault)));
                // "In progress" needs Status.Progress to equal the tile's Title exactly. A null
                // Status gives "Not started" unless the tile is complete.
                tile.Progress = tile.IsComplete ? "Complete" : string.Equals(Status?.Progress, tile.Title) ? "In progress" : "Not started";
            }
        }

        private static Steps StepOf(CustomerJourneyStep step) => StepOf(step.StepDefault);

        /// <summary>
        /// A StepDefault that matches no Steps name gives Unknown. Unknown has no completion flag,
        /// needs an opportunity and opens no page.
        /// </summary>
        private static Steps StepOf(string stepDefault) => Enum.TryParse(stepDefault, out Steps step) ? step : Steps.Unknown;

        /// <summary>The status flag that tells a step is done.</summary>
        public static bool IsStepComplete(Steps step, CustomerJourneyStatus status)
        {
            if (status == null)
                return false;
            // The three vehicle-search steps share the InventorySearch flag, so one finished
            // search marks all three. ProtectionPlans, Documents and Finish fall to the default
            // and are complete only through their sub-steps.
            switch (step)
            {
                case Steps.CustomerGreet: return status.Greeting;
                case Steps.TypeOfVehicle:
                case Steps.Wants:
                case Steps.RecommendedVehicles: return status.InventorySearch;
                case Steps.TestDriveProspect: return status.Demo;
                case Steps.TradeEvaluation: return status.TradeIn;
                case Steps.CreditScore: return status.OfferedCreditApp;
                case Steps.Credit: return status.CreditApp;
                case Steps.Quote: return status.Quote;
                default: return false;
            }
        }

        /// <summary>Every step but the greeting, the vehicle search and the finish works on the customer's opportunity.</summary>
        public static bool NeedsOpportunity(Steps step)
        {
            // Example: ProtectionPlans and Documents need an opportunity, while the greeting and
            // the finish do not.
            return step != Steps.CustomerGreet && step != Steps.TypeOfVehicle && step != Steps.Wants && step != Steps.RecommendedVehicles && step != Steps.Finish;
        }

        private async void TileClicked(CustomerJourneyTile tile)
        {
            // Disabled tiles ignore taps, which keeps steps that need an opportunity from opening
            // without one.
            if (Customer == null || !tile.IsEnabled)
                return;
            try
            {
                // The desk log gets the chosen panel with the panels of every tile, before the
                // step's page opens.
                await panelEndpoint.PostAsync(new CustomerJourneyPanelQuery
                {
                    PersonId = Customer.id ?? 0,
                    DealId = Opportunity?.id ?? 0,
                    PanelName = tile.StepDefault,
                    PanelList = Tiles.Select(x => new CustomerJourneyDesklogPanel { PanelName = x.StepDefault }).ToList()
                }, silent: true);

                // Built once for the step pages that take a Prospect.
                var prospect = new Prospect(Customer, Opportunity);
                switch (StepOf(tile.StepDefault))
                {
                    case Steps.CustomerGreet:
                        GreetClicked();
                        break;
                    case Steps.TypeOfVehicle:
                    case Steps.Wants:
                    case Steps.RecommendedVehicles:
                        await NavigationService.PushPage(PageModelHelper.ResolvePageModel<InventoryPageModel, InventoryPageModel.PageContext>(new InventoryPageModel.PageContext { Prospect = prospect, PreviousPage = Constants.PageTypes.Customer }));
                        break;
                    case Steps.TestDriveProspect:
                        TestDriveClicked();
                        break;
                    case Steps.TradeEvaluation:
                        await NavigationService.PushPage(prospect.ResolvePageModel<TradeEvaluationPageModel>());
                        break;
                    case Steps.CreditScore:
                        await NavigationService.PushPage(PageModelHelper.ResolvePageModel<CreditApplicationPageModel, ALNOVIACustomer>(Customer));
                        break;
                    case Steps.Credit:
                        await NavigationService.PushPage(PageModelHelper.ResolvePageModel<CreditApplicationFullPageModel, CreditApplicationFullPageModel.InitArgs>(new CreditApplicationFullPageModel.InitArgs { Customer = Customer, Opportunity = Opportunity }));
                        break;
                    case Steps.Quote:
                        await NavigationService.PushPage(prospect.ResolvePageModel<NorsaLinNewPageModel>());
                        break;
                    case Steps.ProtectionPlans:
                        // The quote for the opportunity is fetched before the page opens.
                        // Opportunity is set here because this tile is enabled only when
                        // HasOpportunity is true.
                        var quote = await QuoteCalculatorQuery.GetQuoteAsync(new QuoteCalculatorQuery(Opportunity.id));
                        await NavigationService.PushPage(PageModelHelper.ResolvePageModel<ProtectionPlansQuestionsPageModel, ProtectionPlansQuestionsPageModel.InitArgs>(new ProtectionPlansQuestionsPageModel.InitArgs { Customer = Customer, Opportunity = Opportunity, QuoteCalculator = quote }));
                        break;
                    case Steps.Documents:
                        await NavigationService.PushPage(PageModelHelper.ResolvePageModel<EnvelopesPageModel, EnvelopesPageModel.InitArgs>(new EnvelopesPageModel.InitArgs { Customer = UtilsHelper.DeepClone(Customer) }));
                        break;
                    case Steps.Finish:
                        FinishClicked();
                        break;
                }
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), nameof(TileClicked)), string.Format(ExceptionMessages.GenericExceptionFormat, "open the journey step")));
            }
        }

        /// <summary>
        /// Shared by the greeting tile and GreetClickedCommand; the two methods below do the same
        /// for the test drive and the finish.
        /// </summary>
        private async void GreetClicked()
        {
            if (Customer == null)
                return;
            await NavigationService.PushPage(PageModelHelper.ResolvePageModel<GreetPageModel, GreetPageModel.InitArgs>(new GreetPageModel.InitArgs { Customer = Customer, Opportunity = Opportunity }));
        }

        private async void TestDriveClicked()
        {
            if (Customer == null)
                return;
            await NavigationService.PushPage(PageModelHelper.ResolvePageModel<TestDrivePageModel, TestDrivePageModel.InitArgs>(new TestDrivePageModel.InitArgs { Customer = Customer, Opportunity = Opportunity }));
        }

        private async void FinishClicked()
        {
            if (Customer == null)
                return;
            await NavigationService.PushPage(PageModelHelper.ResolvePageModel<FinishPageModel, ALNOVIACustomer>(UtilsHelper.DeepClone(Customer)));
        }

        /// <summary>
        /// Besides the endpoints, the tiles are disposed and cleared, as LoadSteps does before
        /// rebuilding them.
        /// </summary>
        public override void Dispose(bool disposing)
        {
            if (!IsDisposed && disposing)
            {
                customerEndpoint?.Dispose();
                customerEndpoint = null;
                statusEndpoint?.Dispose();
                statusEndpoint = null;
                stepsEndpoint?.Dispose();
                stepsEndpoint = null;
                subStepEndpoint?.Dispose();
                subStepEndpoint = null;
                panelEndpoint?.Dispose();
                panelEndpoint = null;
                foreach (var tile in Tiles)
                    tile.Dispose();
                Tiles.Clear();
            }
            base.Dispose(disposing);
        }
    }
}
