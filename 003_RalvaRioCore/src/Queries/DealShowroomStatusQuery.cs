/*
 * Builds "?customerId=N&dealId=M" from the customer and deal ids. Both are non-nullable, so each
 * is always a number.
 */
using System;
using RalvaRio.Util.Models;

namespace RalvaRio.Core.Queries
{
    public class DealShowroomStatusQuery : IQuery
    {
        public long DealId { get; set; }
        public long CustomerId { get; set; }

        public string BuildUrl()
        {
            string url = "";

            url += String.Format("?customerId={0}&dealId={1}", CustomerId, DealId);

            return url;
        }
    }

}
