/*
 * Builds the accepted-quote query from opportunity, payment and an optional version date. The
 * version date is written with milliseconds in invariant culture, then percent-encoded.
 */
namespace Briretec.Mobile.Modules.Opportunity.Queries
{
    using RalvaRio.Util.Models;

    public class QuoteAcceptedQuery : IQuery
    {
        public const string EFFECTIVE_DATE_FORMAT = "MM/dd/yyyy HH:mm:ss.fff";

        public int PageNumber { get; set; }

        public int OpportunityId { get; set; }

        public int SelectedPayment { get; set; }

        public System.DateTime? VersionDate { get; set; }

        public bool Enhanced { get; set; }

        public int Pull { get; set; }

        public string BuildUrl()
        {
            // A null VersionDate passes null to string.Format, which renders it as empty, so the
            // URL ends in "versionDate=".
            return string.Format("?opportunityId={0}&selectedPaymentId={1}&versionDate={2}",
                this.OpportunityId,
                this.SelectedPayment,
                this.VersionDate.HasValue ? System.Uri.EscapeDataString(this.VersionDate.Value.ToString(EFFECTIVE_DATE_FORMAT, System.Globalization.CultureInfo.InvariantCulture)) : null);
        }
    }
}
