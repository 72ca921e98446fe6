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
    /// Adds a customer (from the search text or a scanned licence), edits one, or adds an
    /// opportunity to one (a Prospect: the customer with the opportunity to save).
    /// </summary>
    public class AddEditCustomerDetailsPageModel : DataAwarePageModel
    {
        private IEndpointService<ALNOVIACustomer> customerEndpoint;
        private ALNOVIACustomer customer;

        public ALNOVIACustomer Customer
        {
            get => customer;
            set { customer = value; RaisePropertyChanged(nameof(Customer)); RaisePropertyChanged(nameof(IsNewCustomer)); }
        }

        public Opportunity Opportunity { get; private set; }

        public bool IsNewCustomer => Customer?.id == null || Customer.id == 0;

        public ICommand SaveClickedCommand { get; }
        public ICommand CancelClickedCommand { get; }

        public AddEditCustomerDetailsPageModel() : base("Customer Details")
        {
            customerEndpoint = ClientService.AppEndpoint<ALNOVIACustomer>("Customer");
            SaveClickedCommand = new ExtendedCommand(SaveClicked);
            CancelClickedCommand = new ExtendedCommand(async () => await NavigationService.PopPage());
        }

        public override void Init(object initData)
        {
            base.Init(initData);
            switch (initData)
            {
                case Prospect prospect:
                    Customer = prospect.Customer;
                    Opportunity = prospect.Opportunity;
                    break;
                case ALNOVIACustomer scanned:
                    Customer = scanned;
                    break;
                case CustomerSearch search:
                    // The search text fills the name: its first word the first name, the rest the
                    // last name.
                    var words = (search.SearchString ?? "").Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
                    Customer = new ALNOVIACustomer
                    {
                        FirstName = words.Length > 0 ? words[0] : null,
                        LastName = words.Length > 1 ? words[1] : null,
                        CompanyId = ClientService.CurrentUser.CurrentCompanyId
                    };
                    break;
                default:
                    Customer = new ALNOVIACustomer { CompanyId = ClientService.CurrentUser.CurrentCompanyId };
                    break;
            }
            PageTitle = Opportunity != null && Opportunity.id == 0 ? "New Opportunity" : IsNewCustomer ? "Add Customer" : "Edit Customer";
        }

        /// <summary>A customer needs a first and a last name.</summary>
        public bool IsValid => !string.IsNullOrWhiteSpace(Customer?.FirstName) && !string.IsNullOrWhiteSpace(Customer?.LastName);

        private async void SaveClicked()
        {
            if (!IsValid)
            {
                DisplayAlert("Missing Information", "Please enter the customer's first and last name.");
                return;
            }

            try
            {
                IsLoadingData = true;
                var response = IsNewCustomer ? await customerEndpoint.PostAsync(Customer) : await customerEndpoint.PutAsync(Customer);
                if (response?.Result == null || response.RequestFailed)
                    throw new Exception("The request failed while trying to save the customer.");
                Customer = response.Result;

                if (Opportunity != null)
                {
                    Opportunity.CustomerId = (int)Customer.id.Value;
                    var saved = Opportunity.id == 0 ? await OpportunityQuery.PostOpportunityAsync(Opportunity) : await OpportunityQuery.PutOpportunityAsync(Opportunity);
                    if (saved == null)
                        throw new Exception("The request failed while trying to save the opportunity.");
                    Opportunity = saved;
                }

                await NavigationService.PopPage(Customer);
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), nameof(SaveClicked)), string.Format(ExceptionMessages.GenericExceptionFormat, "save the customer")));
            }
            finally
            {
                IsLoadingData = false;
            }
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
