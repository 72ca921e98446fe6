
namespace RalvaRio.Core.Models
{
    /// <summary>
    /// What the eBrochure wizard collects and saves (Brochure endpoint): the vehicle, its price and
    /// options, the message text and the brochure record. The message carries the brochure as a
    /// merge code, shown encoded while it is edited and put back before the server reads it.
    /// </summary>
    public class eBrochureData
    {
        public int CompanyId { get; set; }
        public int UserId { get; set; }
        public long PersonId { get; set; }
        public int DealId { get; set; }
        public int? VehicleId { get; set; }
        public int? VehicleCompanyId { get; set; }
        public string Vin { get; set; }
        public string StockNumber { get; set; }
        public string NewUsed { get; set; }
        public string Year { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public string Trim { get; set; }
        public string ExteriorColor { get; set; }
        public string InteriorColor { get; set; }
        public int PhotoCount { get; set; }
        public bool NoInventoryImage { get; set; }
        public bool UseStockVehicle { get; set; }
        public decimal MSRP { get; set; }
        public decimal DestinationCharge { get; set; }
        public decimal TotalOptionsPrice { get; set; }
        public decimal TotalPrice { get; set; }
        public decimal InternetPrice { get; set; }
        public decimal? InternetPriceDisplay { get; set; }
        public int Price { get; set; }
        public bool ShowPrice { get; set; }
        public string Text { get; set; }
        public string PreviewUrl { get; set; }
        public string MergeCode { get; set; }
        public string EncodedMergeCode { get; set; }
        public Brochure eBrochure { get; set; } = new Brochure();

        /// <summary>
        /// The body as the server is to send it, with the brochure's merge code in place.
        /// </summary>
        public string PrepareForSendEmail(string body)
        {
            return DecodeMergeCode(body);
        }

        /// <summary>
        /// The body as the server's template parser is to read it.
        /// </summary>
        public string PrepareForOnDemandParse(string body)
        {
            return DecodeMergeCode(body);
        }

        /// <summary>
        /// The parsed body back in the editor, with the merge code encoded again.
        /// </summary>
        public string ProcessOnDemandParseResult(string parsed)
        {
            if (string.IsNullOrEmpty(parsed) || string.IsNullOrEmpty(MergeCode) || string.IsNullOrEmpty(EncodedMergeCode))
                return parsed;

            return parsed.Replace(MergeCode, EncodedMergeCode);
        }

        private string DecodeMergeCode(string body)
        {
            if (string.IsNullOrEmpty(body) || string.IsNullOrEmpty(MergeCode) || string.IsNullOrEmpty(EncodedMergeCode))
                return body;

            return body.Replace(EncodedMergeCode, MergeCode);
        }

        public void Dispose()
        {
            eBrochure?.Dispose();
            eBrochure = null;
        }
    }
}
