/*
 * Builds a paged search query string from a search text, a page number and a page size.
 */
using System;
using RalvaRio.Util.Models;

namespace RalvaRio.Core.Queries
{
    public class CustomerSearchQuery : IQuery
    {
        public string Search { get; set; }
        public int PageNum { get; set; } = 1;
        public int PageSize { get; set; } = 100;
        public int MaxItems { get; set; } = 300;

        public string BuildUrl()
        {
            // Page numbers start at 1: PageNum 3 with PageSize 100 skips 200 rows and takes 100.
            var skip = PageSize * (PageNum - 1);
            // Null search text becomes empty first, because EscapeDataString rejects null.
            return $"?search={Uri.EscapeDataString(Search ?? string.Empty)}&skip={skip}&take={PageSize}&maxRows={MaxItems}";
        }
    }

}
