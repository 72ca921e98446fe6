using System;
using System.Threading.Tasks;
using System.Windows.Input;
using RalvaRio.Core.Models;
using RalvaRio.Core.Queries;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ServiceInterfaces;
using ExceptionMessages = RalvaRio.Util.Helpers.Constants.Logging.ExceptionMessages;

namespace RalvaRio.Core.PageModels
{
    /// <summary>
    /// The showroom journey of one customer: loads the customer and the open opportunity, and
    /// opens the journey's steps (greet, test drive, finish) for them.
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

        public class InitArgs
        {
            public long? CustomerId { get; set; }
            public ReferrerTypes Referrer { get; set; }
        }

        private IEndpointService<ALNOVIACustomer> customerEndpoint;
        private ALNOVIACustomer customer;
        private Opportunity opportunity;

        public ReferrerTypes Referrer { get; private set; }

        public ALNOVIACustomer Customer
        {
            get => customer;
            set { customer = value; RaisePropertyChanged(nameof(Customer)); }
        }

        public Opportunity Opportunity
        {
            get => opportunity;
            set { opportunity = value; RaisePropertyChanged(nameof(Opportunity)); RaisePropertyChanged(nameof(HasOpportunity)); }
        }

        public bool HasOpportunity => Opportunity != null;

        public ICommand GreetClickedCommand { get; }
        public ICommand TestDriveClickedCommand { get; }
        public ICommand FinishClickedCommand { get; }

        public CustomerJourneyPageModel() : base("Customer Journey")
        {
            customerEndpoint = ClientService.AppEndpoint<ALNOVIACustomer>("Customer");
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

            Referrer = args.Referrer;
            try
            {
                IsLoadingData = true;
                Customer = (await customerEndpoint.GetAsync(args.CustomerId.Value))?.Result;
                OpportunityQuery.ClearStore(null);
                Opportunity = await OpportunityQuery.GetOpportunityAsync(args.CustomerId);
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), nameof(InitializeData)), string.Format(ExceptionMessages.GenericExceptionFormat, "load the customer journey")));
            }
            finally
            {
                IsLoadingData = false;
            }
            return Customer != null;
        }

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
            await NavigationService.PushPage(PageModelHelper.ResolvePageModel<FinishPageModel, ALNOVIACustomer>(Customer));
        }

        public override void Dispose(bool disposing)
        {
            if (!IsDisposed && disposing)
            {
                customerEndpoint?.Dispose();
                customerEndpoint = null;
            }
            base.Dispose(disposing);
        }
    }
}
