/*
 * Links one employee to an opportunity's sales team, with the position held and whether each is
 * primary.
 */
using Newtonsoft.Json;

namespace RalvaRio.Core.Models
{
    /// <summary>
    /// A member of an opportunity's sales team.
    /// </summary>
    public class SalesTeamEmployee
    {
        public int EmployeeId { get; set; }
        public string EmployeeName { get; set; }
        public PositionCodes? PositionCode { get; set; }
        public Position Position { get; set; }
        public Employee Employee { get; set; }
        public bool IsOpportunityPrimary { get; set; }
        public bool IsPositionPrimary { get; set; }
        /// <summary>
        /// Kept out of JSON, so serializing a member does not also write its opportunity.
        /// </summary>
        [JsonIgnore]
        public Opportunity Opportunity { get; set; }
    }
}
