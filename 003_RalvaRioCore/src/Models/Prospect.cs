
namespace RalvaRio.Core.Models
{
    /// <summary>
    /// A customer with the opportunity being worked on.
    /// </summary>
    public class Prospect
    {
        public Prospect()
        {
        }

        public Prospect(ALNOVIACustomer customer, Opportunity opportunity)
        {
            Customer = customer;
            Opportunity = opportunity;
        }

        public ALNOVIACustomer Customer { get; set; }
        public Opportunity Opportunity { get; set; }
    }
}
