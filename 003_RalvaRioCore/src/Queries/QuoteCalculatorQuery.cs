/*
 * Holds the inputs to a quote calculation and turns them into a query string for the
 * QuoteCalculatorV7 endpoint, with -1 sent for any input left unset. GetQuoteAsync flushes this
 * query's stored entry and then fetches through the endpoint store service. When the query is
 * saving, it also flushes the Opportunities store and flushes this query's entry again. A non-null
 * quote is then copied into the store under a fresh key built from the opportunity id alone.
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
    public class QuoteCalculatorQuery : IQuery
    {
        /// <summary>
        /// QuoteQuery passes the same controller name, so ClearStore on either class flushes
        /// entries under the same name.
        /// </summary>
        public static string Controller = "QuoteCalculatorV7";

		public static IEndpointStoreService StoreService {
			get { return FreshIOC.Container.Resolve<IEndpointStoreService>(); }
		}

		public QuoteCalculatorQuery()
		{
			IsSaving = false;
			// -1 is what the URL sends when no payment type is chosen. The getter still casts it
			// to PaymentTypes, which C# allows even if no member has that value.
			selectedPaymentTypeId = -1;
		}

		public QuoteCalculatorQuery(long? opportunityId)
		{
			IsSaving = false;
			selectedPaymentTypeId = -1;
			// zeroOut sets the numeric inputs to -1, the flags to false, SoughtStock to null,
			// CreditScore to 0 and the payment type to PaymentTypes.None. The next line then
			// replaces the -1 opportunity id.
			zeroOut();
			// A null opportunity id becomes 0 here, not -1.
			OpportunityId = (opportunityId != null) ? opportunityId.Value : 0;

		}

		public static async Task<QuoteCalculator> GetQuoteAsync(QuoteCalculatorQuery query)
		{
			ClearStore(query);
			var quote = await StoreService.GetAsync<QuoteCalculator>(Controller, query);

			// Only a saving request flushes the Opportunities store and stores a copy of the
			// result.
			if (query.IsSaving)
			{
				OpportunityQuery.ClearStore();
				ClearStore(query);
				if (quote != null)
				{
					// OpportunityId must be set at this point, because .Value throws
					// InvalidOperationException when it is null. The key's URL carries this
					// opportunity id with every other input at its zeroOut value.
					var key = new QuoteCalculatorQuery(query.OpportunityId.Value);
					StoreService.SaveCopyToStore<QuoteCalculator>(Controller, key, quote);
				}
			}
			return quote;
		}

		public static void ClearStore(IQuery key = null)
		{
			StoreService.FlushStore(Controller, key);
		}

		public long? OpportunityId { get; set; }
		public bool IsSaving { get; set; }
		public decimal? TradeAllowance { get; set; }
		public decimal? TradePayoff { get; set; }
		public decimal? Rebate { get; set; }
		public int? MileageAllowance { get; set; }

		/// <summary>
		/// The id is stored as an int so BuildUrl can send the raw number.
		/// </summary>
		private int selectedPaymentTypeId;
		public PaymentTypes? SelectedPaymentType
		{
			get { return (PaymentTypes)selectedPaymentTypeId; }
			set {
				// Callers must pass a value: assigning null reads .Value on an empty nullable and
				// throws InvalidOperationException.
				selectedPaymentTypeId = (int)value.Value;
			}
		}

		public int? SelectedPaymentIndex { get; set; }
		public decimal? CashDown1 { get; set; }
		public decimal? CashDown2 { get; set; }
		public decimal? CashDown3 { get; set; }
		public int? Term1 { get; set; }
		public int? Term2 { get; set; }
		public int? Term3 { get; set; }
		public decimal? SellRate1 { get; set; }
		public decimal? SellRate2 { get; set; }
		public decimal? SellRate3 { get; set; }
		public decimal? ResidualFactor1 { get; set; }
		public decimal? ResidualFactor2 { get; set; }
		public decimal? ResidualFactor3 { get; set; }
		public string SoughtStock { get; set; }
		public bool? ReapplyTradeValue { get; set; }
		public bool? IsOffer { get; set; }
		public int CreditScore { get; set; }

		public string BuildUrl()
		{
			// An unset flag is sent as "false". A set flag goes through bool.ToString and is sent
			// as "True" or "False".
			var reapply = (ReapplyTradeValue.HasValue) ? ReapplyTradeValue.ToString() : "false";
			// Null and empty both become empty, so soughtStock is then sent with no value.
			var soughtStock = ((SoughtStock != null) && (SoughtStock.Length > 0)) ? SoughtStock : string.Empty;

			// Each unset nullable is sent as -1; a null TradeAllowance gives "&tradeAllowance=-1".
			// IsOffer has no fallback, so a null value formats as "&isOffer=" with nothing after
			// it. The numbers are formatted with the current culture by string.Format.
			string url = string.Empty
				+ string.Format("?opportunityId={0}", OpportunityId ?? -1)
				+ "&isSaving=" + IsSaving.ToString()
				+ string.Format("&tradeAllowance={0}", TradeAllowance ?? -1)
				+ string.Format("&tradePayoff={0}", TradePayoff ?? -1)
				+ string.Format("&rebate={0}", Rebate ?? -1)
				+ string.Format("&mileageAllowance={0}", MileageAllowance ?? -1)
				+ string.Format("&selectedPaymentTypeId={0}", selectedPaymentTypeId)
				+ string.Format("&selectedPaymentIndex={0}", SelectedPaymentIndex ?? -1)
				+ string.Format("&cashdown1={0}", CashDown1 ?? -1)
				+ string.Format("&cashdown2={0}", CashDown2 ?? -1)
                + string.Format("&cashdown3={0}", CashDown3 ?? -1)
                + string.Format("&term1={0}", Term1 ?? -1)
				+ string.Format("&term2={0}", Term2 ?? -1)
				+ string.Format("&term3={0}", Term3 ?? -1)
				+ string.Format("&sellrate1={0}", SellRate1 ?? -1)
				+ string.Format("&sellrate2={0}", SellRate2 ?? -1)
				+ string.Format("&sellrate3={0}", SellRate3 ?? -1)
				+ string.Format("&residualFactor1={0}", ResidualFactor1 ?? -1)
				+ string.Format("&residualFactor2={0}", ResidualFactor2 ?? -1)
				+ string.Format("&residualFactor3={0}", ResidualFactor3 ?? -1)
				+ "&soughtStock=" + soughtStock
				+ "&reapplyTradeValue=" + reapply
				+ string.Format("&isOffer={0}", IsOffer)
				+ string.Format("&creditScore={0}", CreditScore)
                ;

			return url;
		}

		/// <summary>
		/// Puts every input into its unset form. It is private and only the opportunity-id
		/// constructor calls it.
		/// </summary>
		private void zeroOut()
		{
			int invalid = -1;
			selectedPaymentTypeId = invalid;

			OpportunityId = invalid;
			IsSaving = false;
			TradeAllowance = invalid;
			TradePayoff = invalid;
			Rebate = invalid;
			MileageAllowance = invalid;
			// This replaces the -1 set at the top with PaymentTypes.None cast through the setter.
			SelectedPaymentType = PaymentTypes.None;
			SelectedPaymentIndex = invalid;
			CashDown1 = invalid;
			CashDown2 = invalid;
			CashDown3 = invalid;
			Term1 = invalid;
			Term2 = invalid;
			Term3 = invalid;
			SellRate1 = invalid;
			SellRate2 = invalid;
			SellRate3 = invalid;
			ResidualFactor1 = invalid;
			ResidualFactor2 = invalid;
			ResidualFactor3 = invalid;
			SoughtStock = null;
			ReapplyTradeValue = false;
			IsOffer = false;
			CreditScore = 0;
		}
	}
}
