/*
 * Builds a query string from whichever of the five string filters are non-empty, in a fixed order,
 * joined by ampersands.
 */
using RalvaRio.Util.Models;

namespace RalvaRio.Core.Queries
{
    public class VehicleQuery : IQuery
    {
        public string CompanyId { get; set; }
        public string ChildCompanyId { get; set; }
        public string Vin { get; set; }
        public string StockNumber { get; set; }
        public string VehicleId { get; set; }

        public int PageNumber { get; set; }
        public int Pull { get; set; }

        public string BuildUrl()
        {
            string url = string.Empty;

            if (!string.IsNullOrEmpty(CompanyId))
            {
                // Only empty or whitespace url gets no separator, so the first parameter written
                // never starts with "&".
                url += AddAmpersand(url);
                url += "companyId=" + CompanyId;
            }
            if (!string.IsNullOrEmpty(ChildCompanyId))
            {
                url += AddAmpersand(url);
                url += "childCompanyId=" + ChildCompanyId;
            }

            if (!string.IsNullOrEmpty(Vin))
            {
                url += AddAmpersand(url);
                url += "vin=" + Vin;
            }

            if (!string.IsNullOrEmpty(StockNumber))
            {
                url += AddAmpersand(url);
                url += "stockNumber=" + StockNumber;
            }

            if (!string.IsNullOrEmpty(VehicleId))
            {
                url += AddAmpersand(url);
                url += "vehicleId=" + VehicleId;
            }

            // With CompanyId "5" and Vin "X" this gives "?companyId=5&vin=X"; with no filters set
            // it returns "?" alone.
            return "?" + url;
        }

        private string AddAmpersand(string url)
        {
            if (string.IsNullOrWhiteSpace(url))
            {
                return "";
            }
            return "&";
        }
    }
}
