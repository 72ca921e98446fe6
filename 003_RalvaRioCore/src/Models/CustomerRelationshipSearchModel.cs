/*
 * Pairs a list of customer relationships with a search string.
 */
using System.Collections.Generic;

namespace RalvaRio.Core.Models
{
    public class CustomerRelationshipSearchModel
    {
        public List<CustomerRelationship> CustomerRelationships { get; set; }
        public string SearchString { get; set; }
    }
}
