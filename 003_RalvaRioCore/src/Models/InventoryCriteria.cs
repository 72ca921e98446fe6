/*
 * Carries the filter and paging values for an inventory query as a plain settable object with no
 * logic of its own. Text filters start as empty strings rather than null, and numeric and date
 * bounds start as null until assigned.
 */
using System;

namespace RalvaRio.Core.Models
{
    public class InventoryCriteria
    {
        public string status { get; set; } = "";
        public string stockNumber { get; set; } = "";
        public string vin { get; set; } = "";
        public string year { get; set; } = "";
        public string make { get; set; } = "";
        public string model { get; set; } = "";
        public DateTime? lastEditDate { get; set; }
        public int? mileageFrom { get; set; }
        public int? mileageTo { get; set; }
        /// <summary>
        /// Each low/high or from/to pair has its own match type, and every match type starts at -1
        /// rather than zero.
        /// </summary>
        public int mileageMatchType { get; set; } = -1;
        public string exteriorColor { get; set; } = "";
        public string interiorColor { get; set; } = "";
        public decimal? msrpLow { get; set; }
        public decimal? msrpHigh { get; set; }
        public int msrpMatchType { get; set; } = -1;
        public decimal? priceLow { get; set; }
        public decimal? priceHigh { get; set; }
        public int priceMatchType { get; set; } = -1;
        public decimal? invoiceLow { get; set; }
        public decimal? invoiceHigh { get; set; }
        public int invoiceMatchType { get; set; } = -1;
        public int? modelClassId { get; set; }
        public string modelNumber { get; set; } = "";
        public string location { get; set; } = "";
        public DateTime? acquiredLow { get; set; }
        public DateTime? acquiredHigh { get; set; }
        public int dateAcquiredMatchType { get; set; } = -1;
        public bool includeGeneric { get; set; }
        public bool includePipeline { get; set; }
        public bool includeSold { get; set; }
        public bool includeTradeIn { get; set; }
        /// <summary>
        /// Only new and used start included; the generic, pipeline, sold, trade-in and transfer
        /// flags all start false.
        /// </summary>
        public bool includeNew { get; set; } = true;
        public bool includeUsed { get; set; } = true;
        /// <summary>
        /// Paging defaults to the first page of 20 results, with take at 20 and skip at 0.
        /// </summary>
        public int take { get; set; } = 20;
        public int skip { get; set; }
        public int sharedInventoryLevel { get; set; } = 1;
        public bool includeEzTransfer { get; set; }
    }
}
