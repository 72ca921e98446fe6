/*
 * Holds a single flag saying whether leads are accepted.
 */
namespace RalvaRio.Core.Models
{
    public class LeadToggle
    {
        public bool AcceptLeads { get; set; }
    }
}
