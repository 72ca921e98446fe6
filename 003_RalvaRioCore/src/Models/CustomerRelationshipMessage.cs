/*
 * Carries data for customer relationship work: one relationship or a list, the opportunity id, the
 * current customer as an object and as an Int64 id, and a search string.
 */
using System;
using System.Collections.Generic;

namespace RalvaRio.Core.Models
{
    public class CustomerRelationshipMessage
    {
            public CustomerRelationship CustomerRelationship { get; set; }
            public List<CustomerRelationship> CustomerRelationships { get; set; }
            public int OpportunityId { get; set; }
            public Int64 CurrentCustomerId { get; set; }
            public string SearchString { get; set; }
            public ALNOVIACustomer CurrentCustomer { get; set; }
    }
}
