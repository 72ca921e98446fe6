/*
 * Builds the query string for the Opportunities endpoint and wraps get, put and post calls to it
 * through the endpoint store service. Each call passes a new OpportunityQuery as the query object.
 * Gets use both customer and opportunity id; puts and posts use only the opportunity's customer
 * id. Puts and posts flush the quote calculator store before sending.
 */
using System.Net.Http;
using System.Threading.Tasks;
using RalvaRio.Util.Models;
using RalvaRio.Util.ServiceInterfaces;
using RalvaRio.Core.Models;
using FreshMvvm;
using System;

namespace RalvaRio.Core.Queries
{
	public class OpportunityQuery : IQuery
	{
		public static string Controller = "Opportunities";
		public static IEndpointStoreService StoreService {
			// The service is resolved from the container on every access rather than kept in a
			// field.
			get { return FreshIOC.Container.Resolve<IEndpointStoreService>(); }
		}

		public OpportunityQuery(long? customerId = 0, long? opportunityId = null)
		{
			CustomerId = customerId;
			OpportunityID = opportunityId;
		}

		public long? CustomerId { get; set; }
		public long? OpportunityID { get; set; }

		public static async Task<Opportunity> GetOpportunityAsync(long? customerId = null,
																  long? opportunityId = null)
		{
			// The defaults here are null, which replace the constructor's default customer id of
			// 0.
			return await StoreService.GetAsync<Opportunity>(Controller, new OpportunityQuery(customerId, opportunityId));

		}

		public static async Task<Opportunity> PutOpportunityAsync(Opportunity opportunity)
		{
			QuoteCalculatorQuery.ClearStore();
			return await StoreService.PutAsync<Opportunity>(Controller, new OpportunityQuery(opportunity.CustomerId), opportunity);
		}

		public static async Task<Opportunity> PostOpportunityAsync(Opportunity opportunity)
		{
			QuoteCalculatorQuery.ClearStore();
			return await StoreService.PostAsync<Opportunity>(Controller, new OpportunityQuery(opportunity.CustomerId), opportunity);
		}

		public string BuildUrl()
		{
			// A null CustomerId prints as an empty string, giving "?customerId=" with no value.
			string url = "?customerId=" + CustomerId.ToString();
			// The Id parameter is added only when an opportunity id is given; customer 5 with
			// opportunity 9 gives "?customerId=5&Id=9".
			if (OpportunityID != null)
			{
				url += string.Format("&Id={0}", OpportunityID );
			}
			return url;
		}

		public static void ClearStore(IQuery key = null)
		{
			StoreService.FlushStore(Controller, key);
		}

	}
}
