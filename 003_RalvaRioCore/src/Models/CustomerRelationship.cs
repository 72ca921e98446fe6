/*
 * Links an opportunity or person to a related ALNOVIACustomer by relationship type and name, with
 * a success flag and a response message.
 */
namespace RalvaRio.Core.Models
{
    public class CustomerRelationship
    {
        public int? Opportunityid { get; set; }

        public int? PersonId { get; set; }

        public int RelationshipTypeId { get; set; }

        public string RelationshipName { get; set; }

        public ALNOVIACustomer Customer { get; set; }

        public bool Success { get; set; }

        public string ResponseMessage { get; set; }

    }
}
