/*
 * Shows the outcome of a credit application. InitializeData takes a
 * CreditApplicationResultMessage, stores its applicant, decision and customer, then fetches a
 * detailed Decision keyed by the stored decision's CreditDecisionID from an endpoint whose path
 * embeds the customer's Id. Each public property raises a change notification when set, so bound
 * views refresh. Initialization reports true whatever the input.
 */
using RalvaRio.Core.Models;
using RalvaRio.Util.Models;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ServiceInterfaces;
using System;
using System.Threading.Tasks;

namespace RalvaRio.Core.PageModels
{
    public class CreditApplicationResultsPageModel: DataAwarePageModel
    {
        /// <summary>
        /// Built during each initialization, since its path depends on the customer passed in the
        /// message.
        /// </summary>
        IEndpointService<Decision> creditDecisionEndpoint;

        Decision creditDecision;
        public Decision CreditDecision
        {
            get => creditDecision;
            set
            {
                creditDecision = value;
                RaisePropertyChanged();
            }
        }

        CreditApplicant applicant;
        public CreditApplicant Applicant
        {
            get => applicant;
            set
            {
                applicant = value;
                RaisePropertyChanged();
            }
        }

        private ALNOVIACustomer customer;
        public ALNOVIACustomer Customer
        {
            get { return customer; }
            set
            {
                customer = value;
                RaisePropertyChanged();
            }
        }



        /// <summary>
        /// Summary decision taken from the incoming message; its CreditDecisionID selects which
        /// detailed Decision is fetched.
        /// </summary>
        CreditDecision decision;
        public CreditDecision Decision
        {
            get => decision;
            set
            {
                decision = value;
                RaisePropertyChanged();
            }
        }


        public CreditApplicationResultsPageModel()
        {

        }

        public async override Task<bool> InitializeData(object initData)
        {
            if(initData is CreditApplicationResultMessage message)
            {
                if (message.CreditApplicant != null && message.CreditDecisions != null)
                {
                    // Backing fields are assigned directly, so no change notifications fire for
                    // Applicant, Decision or Customer here.
                    this.applicant = message.CreditApplicant;
                    this.decision = message.CreditDecisions;
                    this.customer = message.Customer;
                    this.creditDecisionEndpoint = ClientService.AppEndpoint<Decision>("CreditApplication/PendingByCustomerId/" + (customer.Id) + "/Detail");

                    DefaultResponse<Decision> response =
                                         await creditDecisionEndpoint.GetAsync(decision.CreditDecisionID, false);

                    // A null response or a null Result leaves CreditDecision unchanged, with no
                    // notification.
                    if (response != null)
                    {
                        if (response.Result != null)
                        {
                            CreditDecision = response.Result;
                        }
                    }

                }
            }


            // True is returned even when initData is another type or lacks the applicant or
            // decisions.
            return true;
        }


    }
}
