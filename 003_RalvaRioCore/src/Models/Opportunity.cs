using System.Collections.Generic;
using Newtonsoft.Json;

namespace RalvaRio.Core.Models
{
    /// <summary>
    /// A customer's deal (Opportunities endpoint): its status, source, sales team, vehicles of
    /// interest and trade-ins.
    /// </summary>
    public class Opportunity
    {
        public int id { get; set; }
        public int CustomerId { get; set; }
        public int CompanyId { get; set; }
        public int ChildCompanyId { get; set; }
        public string Status { get; set; }
        public int? SourceId { get; set; }
        public string SourceName { get; set; }
        public int? SubSourceId { get; set; }
        public UpType UpType { get; set; }
        public int? PrimarySalespersonId { get; set; }
        public List<int> SalesSteps { get; set; } = new List<int>();
        public List<SalesTeamEmployee> SalesTeamEmployees { get; set; } = new List<SalesTeamEmployee>();
        public SoughtVehicle SoughtVehicle { get; set; }
        public List<SoughtVehicle> SoughtVehicles { get; set; } = new List<SoughtVehicle>();
        public TradeIn TradeIn { get; set; }
        public List<TradeIn> TradeIns { get; set; } = new List<TradeIn>();

        /// <summary>
        /// An opportunity the server has not saved yet has no id.
        /// </summary>
        [JsonIgnore]
        public bool IsNewOpportunity => id <= 0;

        /// <summary>
        /// A copy that shares nothing with this one, to compare with later.
        /// </summary>
        public Opportunity Clone()
        {
            return JsonConvert.DeserializeObject<Opportunity>(JsonConvert.SerializeObject(this));
        }

        public void Dispose()
        {
            SoughtVehicle?.Dispose();
            TradeIn?.Dispose();
            SoughtVehicle = null;
            TradeIn = null;
            SoughtVehicles = null;
            TradeIns = null;
            SalesTeamEmployees = null;
            SalesSteps = null;
        }
    }
}
