/*
 * Builds a query string from the VIN and the stock number, skipping each one that is null or
 * empty.
 */
using System;

using RalvaRio.Util.Models;
using RalvaRio.Core.Models;
using RalvaRio.Core.Queries;

using RalvaRio.Util.ServiceInterfaces;
using FreshMvvm;
using System.Net.Http;

namespace RalvaRio.Core.Queries
{
    public class VehicleDataOptionQuery : IQuery
    {
        public string Vin { get; set; }
        public string StockNumber { get; set; }
        
        public string BuildUrl()
        {
            string parms = string.Empty;
            if (!String.IsNullOrEmpty(Vin))
            {
                // AddAmpersand gives "&" only once parms already holds text, so the first
                // parameter gets no leading separator.
                parms = parms + AddAmpersand(parms) + "vin=" + Vin;
            }

            if (!String.IsNullOrEmpty(StockNumber))
            {
                parms = parms + AddAmpersand(parms) + "stockNumber=" + StockNumber;
            }

            // With both given the result is "?vin=V&stockNumber=S"; with neither given it is just
            // "?".
            return "?" + parms;
        }

        private string AddAmpersand(string url)
        {
            if (String.IsNullOrWhiteSpace(url))
            {
                return "";
            }

            return "&";
        }
    }
}
