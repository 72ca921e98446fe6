/*
 * Builds the query string for an inventory search. BuildUrl always starts with the take parameter,
 * then appends each filter that has a value in a fixed order. AddAmpersand joins the parameters,
 * and the whole text is prefixed with "?".
 */
using RalvaRio.Util.Models;

namespace RalvaRio.Core.Queries
{
    public class InventorySearchQuery : IQuery
    {
        public int CompanyId { get; set; }
        public int ChildCompanyId { get; set; }
        public string CompanyName { get; set; }
        public string Year { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public string StockNumber { get; set; }
        public string Vin { get; set; }
        /// <summary>
        /// Sent on every request; defaults to 100000 when the caller does not set it.
        /// </summary>
        public int Take { get; set; } = 100000;
        public bool? IncludeNew { get; set; }
        public bool? IncludeUsed { get; set; }
        public int? Mileage { get; set; }
        public string ModelClass { get; set; }
        public string ExteriorColor { get; set; }
        public string InteriorColor { get; set; }
        public string Location { get; set; }
        public string Trim { get; set; }


        public string BuildUrl()
        {
            var url = "";

            // The url is still empty here, so AddAmpersand returns nothing and take becomes the
            // first parameter. Every later filter therefore gets a leading "&".
            url = url + AddAmpersand(url) + "take=" + this.Take.ToString();

            // Text filters are skipped when null or empty. For example, setting only Vin to
            // "ABC123" gives "?take=100000&vin=ABC123".
            if (!string.IsNullOrEmpty(StockNumber))
                url = url + AddAmpersand(url) + "stockNumber=" + StockNumber;

            if (!string.IsNullOrEmpty(Vin))
                url = url + AddAmpersand(url) + "vin=" + Vin;

            if (!string.IsNullOrEmpty(Year))
                url = url + AddAmpersand(url) + "year=" + Year;

            if (!string.IsNullOrEmpty(Make))
                url = url + AddAmpersand(url) + "make=" + Make;

            if (!string.IsNullOrEmpty(Model))
                url = url + AddAmpersand(url) + "model=" + Model;

            if (Mileage.HasValue)
                url = url + AddAmpersand(url) + "mileage=" + Mileage.ToString();

            // Nullable flags are sent whenever they have a value, including false, and are written
            // as "True" or "False".
            if (IncludeNew.HasValue)
                url = url + AddAmpersand(url) + "includeNew=" + IncludeNew.ToString();

            if (IncludeUsed.HasValue)
                url = url + AddAmpersand(url) + "includeUsed=" + IncludeUsed.ToString();

            if (!string.IsNullOrEmpty(Trim))
                url = url + AddAmpersand(url) + "trim=" + Trim;

            if(!string.IsNullOrEmpty(ModelClass))
                url = url + AddAmpersand(url) + "modelClass=" + ModelClass;

            if(!string.IsNullOrEmpty(InteriorColor))
                url = url + AddAmpersand(url) + "interiorColor=" + InteriorColor;

            if(!string.IsNullOrEmpty(ExteriorColor))
                url = url + AddAmpersand(url) + "exteriorColor=" + ExteriorColor;

            if(!string.IsNullOrEmpty(Location))
                url = url + AddAmpersand(url) + "location=" + Location;

            // The "?" is added once here, at the end, and is not tracked by AddAmpersand.
            return "?" + url;
        }

        /// <summary>
        /// Returns "" for an empty or whitespace url and "&amp;" otherwise, so a separator appears
        /// only between parameters.
        /// </summary>
        private string AddAmpersand(string url)
        {
            if (string.IsNullOrWhiteSpace(url))
                return "";
            else
                return "&";
        }
    }
}
