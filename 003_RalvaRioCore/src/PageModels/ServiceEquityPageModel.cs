/*
 * Loads service equity leads for a date range and sends a chosen lead either to its customer
 * details or to a new-opportunity form. The constructor opens three named endpoints and binds
 * three commands. InitializeData and both refresh commands all end in GetLeads, which sorts the
 * results into LeadsList. LeadSelected checks the customer's opportunity: an active one opens the
 * existing customer details, otherwise it builds a Prospect from the customer record and the SERV
 * up type. Dispose releases the endpoints and clears the list and commands.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RalvaRio.Core.Models;
using RalvaRio.Core.Queries;
using RalvaRio.Core.Rules;
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.Constants.Logging;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ServiceInterfaces;
using Briretec.Mobile.Modules.Home.Queries;
using Xamarin.Forms;

namespace RalvaRio.Core.PageModels
{
    public class ServiceEquityPageModel : DataAwarePageModel
    {
        private IEndpointService<ServiceEquityEntry> serviceEquityEndpoint;
        private IEndpointService<ALNOVIACustomer> customerEndpoint;
        private IEndpointService<UpType> upTypeEndpoint;

        /// <summary>
        /// Both dates default to today at midnight, so the first load from InitializeData sends a
        /// query whose start and end are equal.
        /// </summary>
        private DateTime startDate = DateTime.Now.Date;
        public DateTime StartDate
        {
            get
            {
                return startDate;
            }
            set
            {
                startDate = value;
                RaisePropertyChanged(nameof(StartDate));
            }
        }

        private DateTime endDate = DateTime.Now.Date;
        public DateTime EndDate
        {
            get
            {
                return endDate;
            }
            set
            {
                endDate = value;
                RaisePropertyChanged(nameof(EndDate));
            }
        }

        private List<ServiceEquityEntry> leadsList;
        /// <summary>
        /// ShowLeads, ShowNoLeads and NoLeadsMessage are computed from this list and have no
        /// setters of their own, so their change notices are raised here.
        /// </summary>
        public List<ServiceEquityEntry> LeadsList
        {
            get
            {
                return leadsList;
            }
            set
            {
                leadsList = value;
                RaisePropertyChanged(nameof(LeadsList));
                RaisePropertyChanged(() => ShowLeads);
                RaisePropertyChanged(() => ShowNoLeads);
                RaisePropertyChanged(() => NoLeadsMessage);
            }
        }

        /// <summary>
        /// A null list makes both flags false, because null compared with 0 is false. So before the
        /// first successful load, and after Dispose, neither the list nor the empty message shows.
        /// An empty list makes ShowNoLeads true and ShowLeads false.
        /// </summary>
        public bool ShowNoLeads => LeadsList?.Count == 0 ? true : false;
        public bool ShowLeads => LeadsList?.Count > 0 ? true : false;
        public string NoLeadsMessage => "There are no service equity leads.";

        private bool isPullToRefreshing;
        public bool IsPullToRefreshing
        {
            get
            {
                return isPullToRefreshing;
            }
            set
            {
                isPullToRefreshing = value;
                RaisePropertyChanged(nameof(IsPullToRefreshing));
            }
        }

        private ExtendedCommand<ServiceEquityEntry> viewWorksheetCommand;
        public ExtendedCommand<ServiceEquityEntry> ViewWorksheetCommand
        {
            get => viewWorksheetCommand;
            set
            {
                viewWorksheetCommand = value;
                RaisePropertyChanged(nameof(ViewWorksheetCommand));
            }
        }

        private ExtendedCommand pullToRefreshCommand;
        public ExtendedCommand PullToRefreshCommand
        {
            get => pullToRefreshCommand;
            set
            {
                pullToRefreshCommand = value;
                RaisePropertyChanged(nameof(PullToRefreshCommand));
            }
        }

        private ExtendedCommand refreshButtonCommand;
        public ExtendedCommand RefreshButtonCommand
        {
            get => refreshButtonCommand;
            set
            {
                refreshButtonCommand = value;
                RaisePropertyChanged(nameof(RefreshButtonCommand));
            }
        }

        public ServiceEquityPageModel()
        {
            // The string passed to each endpoint names the remote resource; GetLeads and
            // LeadSelected read through these fields until Dispose sets them to null.
            serviceEquityEndpoint = ClientService.AppEndpoint<ServiceEquityEntry>("ServiceEquity");
            customerEndpoint = ClientService.AppEndpoint<ALNOVIACustomer>("Customer");
            upTypeEndpoint = ClientService.AppEndpoint<UpType>("UpTypes");

            ViewWorksheetCommand = new ExtendedCommand<ServiceEquityEntry>(ViewWorksheet);
            PullToRefreshCommand = new ExtendedCommand(PullToRefresh);
            RefreshButtonCommand = new ExtendedCommand(RefreshButtonClicked);
        }

        public override async Task<bool> InitializeData(object initData)
        {
            await GetLeads();

            return true;
        }

        public override void Dispose(bool disposing)
        {
            // The IsDisposed guard keeps a second call from releasing the endpoints again;
            // base.Dispose still runs on every call.
            if (!IsDisposed)
            {
                if (disposing)
                {
                    serviceEquityEndpoint?.Dispose();
                    serviceEquityEndpoint = null;

                    customerEndpoint?.Dispose();
                    customerEndpoint = null;

                    upTypeEndpoint?.Dispose();
                    upTypeEndpoint = null;

                    LeadsList?.Dispose();
                    // Setting the property rather than the field raises the change notices, so the
                    // view sees that ShowLeads and ShowNoLeads are both false.
                    LeadsList = null;

                    ViewWorksheetCommand = null;

                    PullToRefreshCommand = null;

                    RefreshButtonCommand = null;
                }
            }

            base.Dispose(disposing);
        }

        public async Task GetLeads(bool isPullToRefresh = false)
        {
            try
            {
                // Only one busy indicator is on at a time. A pull-to-refresh shows the list's own
                // spinner; any other load sets the page-wide IsLoadingData. The finally block
                // clears both, so neither stays on after a failure.
                IsLoadingData = !isPullToRefresh;
                IsPullToRefreshing = isPullToRefresh;

                ServiceEquityQuery serviceEquityQuery = new ServiceEquityQuery
                {
                    StartDate = StartDate,
                    EndDate = EndDate
                };
                var results = await serviceEquityEndpoint.GetAsync(serviceEquityQuery);
                // A failed call and a null result set are both turned into an exception, which the
                // catch below logs. LeadsList is then left unchanged, so the previous leads stay
                // on screen.
                if (results?.Success != true || results.Results == null)
                {
                    throw new Exception("There was an unknown exception while trying to retreive the service equity leads.");
                }

                // Entries are ordered by CustomerAppointment descending, then Duration descending,
                // then ServiceDate descending. Two entries with the same CustomerAppointment
                // therefore show the larger Duration first, and a tie there shows the later
                // ServiceDate first.
                LeadsList = results.Results.OrderByDescending(r => r.CustomerAppointment).ThenByDescending(r => r.Duration).ThenByDescending(r => r.ServiceDate).ToList();
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(GetLeads)), string.Format(ExceptionMessages.GenericExceptionFormat, "get the service equity leads")));
            }
            finally
            {
                IsLoadingData = false;
                IsPullToRefreshing = false;
            }
        }

        /// <summary>
        /// Not bound to a command here; a caller passes the customer id of the tapped lead.
        /// </summary>
        public async Task LeadSelected(int customerId)
        {
            try
            {
                IsLoadingData = true;

                // The opportunity store is cleared before the customer's opportunity is read, so
                // the IsActive check runs on the result of this fetch.
                OpportunityQuery.ClearStore();
                if (OpptyRules.IsActive(await OpportunityQuery.GetOpportunityAsync(customerId)))
                {
                    // Only the id is set on this customer object; the details page receives it as
                    // its init argument.
                    var customerArgs = new CustomerDetailsPageModel.InitArgs() { Customer = new ALNOVIACustomer() { id = customerId } };
                    await NavigationService.PushPage(PageModelHelper.ResolvePageModel<CustomerDetailsPageModel, CustomerDetailsPageModel.InitArgs>(customerArgs));
                }
                else
                {
                    // With no active opportunity, the full customer record is fetched, because the
                    // new Prospect carries it to the edit form.
                    var customerResults = await customerEndpoint.GetAsync(customerId);
                    if (customerResults?.Success != true || customerResults.Result == null)
                    {
                        throw new Exception("An unknown exception occurred while trying to get the customer data.");
                    }

                    // The new opportunity starts as Active. It belongs to the current user's
                    // company and child company and starts with an empty sales team list.
                    Prospect prospect = new Prospect
                    {
                        Customer = customerResults.Result,
                        Opportunity = new Opportunity
                        {
                            Status = "Active",
                            CustomerId = customerId,
                            CompanyId = ClientService.CurrentUser.CurrentCompanyId,
                            ChildCompanyId = ClientService.CurrentUser.CurrentChildCompanyId,
                            SalesTeamEmployees = new List<SalesTeamEmployee>()
                        }
                    };

                    var upTypeResults = await upTypeEndpoint.GetAsync();
                    if (upTypeResults?.Success != true || upTypeResults.Results == null)
                    {
                        throw new Exception("An unknown exception occurred while trying to get the up-type data.");
                    }
                    // If no up type has the SERV id, FirstOrDefault leaves UpType null and
                    // navigation still goes ahead.
                    prospect.Opportunity.UpType = upTypeResults.Results.FirstOrDefault(ut => ut.id == (int)UpTypes.SERV);

                    await ServiceHelper.NavigationService.PushPage(PageModelHelper.ResolvePageModel<AddEditCustomerDetailsPageModel, Prospect>(prospect));
                }
            }
            catch (Exception ex)
            {
                // Logs any failure from either branch, including the exceptions thrown above. No
                // page is pushed after a failure, and finally clears IsLoadingData.
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(LeadSelected)), string.Format(ExceptionMessages.GenericExceptionFormat, "navigate to the customer opportunity page")));
            }
            finally
            {
                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Bound to ViewWorksheetCommand; passes the given entry unchanged as the options page's
        /// init argument.
        /// </summary>
        private async void ViewWorksheet(ServiceEquityEntry entry)
        {
            var serviceEquityWorksheetArgs = new ServiceEquityOptionsPageModel.InitArgs
            {
                ServiceEquityEntry = entry
            };
            await NavigationService.PushPage(PageModelHelper.ResolvePageModel<ServiceEquityOptionsPageModel, ServiceEquityOptionsPageModel.InitArgs>(serviceEquityWorksheetArgs));
        }

        /// <summary>
        /// PullToRefresh and RefreshButtonClicked share Refresh and differ only in the flag passed,
        /// which picks the busy indicator in GetLeads.
        /// </summary>
        private async void PullToRefresh()
        {
            await Refresh(true);
        }

        private async void RefreshButtonClicked()
        {
            await Refresh(false);
        }

        private async Task Refresh(bool isPullToRefresh)
        {
            // GetLeads catches and logs its own exceptions, so awaiting it here does not throw
            // them into the async void command handlers.
            await GetLeads(isPullToRefresh);
        }
    }
}
