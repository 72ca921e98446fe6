/*
 * Loads the pending credit application for the customer passed in at initialization, then shows
 * either a status message or the list of decisions whose status code is "A". InitializeData stores
 * the customer and applicant in fields. DecisionSelected reads those fields, so it depends on
 * InitializeData having run first. Picking a decision pushes the results page with the customer,
 * the applicant and the chosen decision.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using RalvaRio.Util.Models;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.Helpers;
using RalvaRio.Core.Models;
using RalvaRio.Util.ServiceInterfaces;
using System.Security.Permissions;
using RalvaRio.Core.Models.Logging;


namespace RalvaRio.Core.PageModels
{
    /// <summary>
    /// credit app results aggregation page model
    /// </summary>
    public class CreditAppDispositionPageModel : DataAwarePageModel
    {
        /// <summary>
        /// Bound once in the constructor to the pending-by-customer route; GetAsync is called with
        /// the customer's Id.
        /// </summary>
        private IEndpointService<CreditApplicant> CreditApplicantEndpoint;
        private ALNOVIACustomer customer;

        public CreditApplicant CreditApplicant { get; set; }

        public SmartCollection<CreditDecision> CreditDecisions { get; }
        private bool resultMessageVisible;
        public bool ResultMessageVisible
        {
            get { return resultMessageVisible; }
            set
            {
                // ListVisible is derived from this flag, so both change notifications are raised
                // here; otherwise bindings to ListVisible would not refresh.
                resultMessageVisible = value;
                RaisePropertyChanged("ResultMessageVisible");
                RaisePropertyChanged("ListVisible");
            }
        }

        public bool ListVisible { get { return !ResultMessageVisible; } }

        private String resultMessage;
        public String ResultMessage {
            get { return resultMessage; }
            set
            {
                resultMessage = value;
                RaisePropertyChanged("ResultMessage");
            }
        }

        public CreditAppDispositionPageModel() : base()
        {
            CreditApplicantEndpoint = ClientService.AppEndpoint<CreditApplicant>("CreditApplication/PendingByCustomerId");
            CreditDecisions = new SmartCollection<CreditDecision>();
        }

        public override async Task<bool> InitializeData(object initData)
        {
            // The "as" cast makes any initData that is not a customer, including null, take the
            // pop branch below.
            customer = initData as ALNOVIACustomer;
            if (customer != null)
            {
                var response = await CreditApplicantEndpoint.GetAsync(customer.Id);
                if (response == null || response.Result == null)
                {
                    ResultMessage = "No Lender Requests Pending";
                    ResultMessageVisible = true;
                }
                else
                {
                    CreditApplicant = response.Result;
                    // A default Submitted date is handled the same as having no pending request.
                    if (CreditApplicant == null || CreditApplicant.Submitted == default(DateTime))
                    {
                        ResultMessage = "No Lender Requests Pending";
                        ResultMessageVisible = true;
                    }
                    else if (CreditApplicant != null)
                    {
                        // Counts decisions with status code "A"; with codes "A" and "D", one
                        // matches, so the message is hidden and the list is shown.
                        if (CreditApplicant.CreditDecisions.Where(x => x.StatusCode == "A").Count() == 0)
                        {
                            ResultMessage = "Our Finance Team is Finding the Best Lender.";
                            ResultMessageVisible = true;
                        }
                        else
                        {
                            ResultMessage = "";
                            ResultMessageVisible = false;
                        }

                        // Replaces the collection's contents with only the "A" decisions; with no
                        // matches this leaves the list empty behind the finance-team message.
                        CreditDecisions.Reset(CreditApplicant.CreditDecisions.Where(x => x.StatusCode == "A"));
                    }
                }
            }
            else
            {
                await NavigationService.PopPage();
            }

            // True is returned on every path, including after popping the page.
            return true;
        }

        public async void DecisionSelected(CreditDecision decision)
        {
            // A null selection does nothing; otherwise the customer and applicant stored by
            // InitializeData are sent with the chosen decision.
            if (decision != null)
            {
                await NavigationService.PushPage(PageModelHelper.ResolvePageModel<CreditApplicationResultsPageModel, CreditApplicationResultMessage>(new CreditApplicationResultMessage() { Customer = this.customer, CreditApplicant = this.CreditApplicant, CreditDecisions = decision }));
            }
        }
    }
}
