/*
 * Carries a credit report request and submits it. SubmitCreditRequestAsync copies the query's ids,
 * request type, bureau and check flags, and both applicants into a new CreditReport. It then
 * passes the controller name, the query and that report to the endpoint store service's PutAsync
 * and returns the result. ClearStore passes the same controller name and an optional key to
 * FlushStore. The store service is looked up in the FreshMvvm container on every access, not held
 * in a field.
 */
using System;
using RalvaRio.Util.Models;
using RalvaRio.Util.ServiceInterfaces;
using RalvaRio.Core.Models;
using System.Threading.Tasks;
using FreshMvvm;

namespace RalvaRio.Core.Queries
{
    public class CreditReportQuery : IQuery
    {
        /// <summary>
        /// Name passed to both PutAsync and FlushStore; changing it changes the controller that
        /// both calls address.
        /// </summary>
        public static string Controller = "CreditReport";
        public static IEndpointStoreService StoreService
        {
            get
            {
                return FreshIOC.Container.Resolve<IEndpointStoreService>();
            }
        }

        public int OpportunityId { get; set; }
        public int CustomerId { get; set; }
        public string RequestType { get; set; }
        public bool RequestTransUnion { get; set; }
        public bool RequestEquifax { get; set; }
        public bool RequestExperian { get; set; }
        public bool RequestOfac { get; set; }
        public bool RequestRedFlag { get; set; }
        public CreditRequestCustomer Applicant { get; set; }
        public CreditRequestCustomer CoApplicant { get; set; }

        /// <summary>
        /// Only the applicants are set here. Ids, request type and flags must be assigned before
        /// submitting, or they are copied as their defaults (0, null, false).
        /// </summary>
        public CreditReportQuery(CreditRequestCustomer applicant, CreditRequestCustomer coApplicant)
        {
            Applicant = applicant;
            CoApplicant = coApplicant;
        }

        public static async Task<CreditReport> SubmitCreditRequestAsync(CreditReportQuery query)
        {
            var credit = new CreditReport
            {
                Applicant = query.Applicant,
                CoApplicant = query.CoApplicant,
                OpportunityId = query.OpportunityId,
                CustomerId = query.CustomerId,
                RequestType = query.RequestType,
                RequestEquifax = query.RequestEquifax,
                RequestExperian = query.RequestExperian,
                RequestTransUnion = query.RequestTransUnion,
                RequestOfac = query.RequestOfac,
                RequestRedFlag = query.RequestRedFlag
            };
            return await StoreService.PutAsync<CreditReport>(Controller, query, credit);
        }

        /// <summary>
        /// Returns an empty string, so this query adds no path or query text.
        /// </summary>
        public string BuildUrl()
        {
            string url = "";
            return url;
        }

        public static void ClearStore(IQuery key=null)
        {
            StoreService.FlushStore(Controller, key);
        }
    }
}
