/*
 * Holds one deal as the server sends it and as pages bind it. The properties with backing fields
 * raise PropertyChanged on every set, even when the value is unchanged, so bound views and page
 * models see each replacement. Clone makes a detached copy by a JSON round trip. Dispose releases
 * the nested vehicle and trade-in, then clears the references through the same setters.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace RalvaRio.Core.Models
{
    /// <summary>
    /// A customer's deal (Opportunities endpoint): its status, source, sales team, vehicles of
    /// interest and trade-ins. The members that pages bind and page models replace raise PropertyChanged.
    /// </summary>
    public class Opportunity : INotifyPropertyChanged
    {
        string sourceName;
        UpType upType;
        /// <summary>
        /// The lists start empty so a new deal can be filled without null checks; after Dispose
        /// they are null.
        /// </summary>
        List<SalesTeamEmployee> salesTeamEmployees = new List<SalesTeamEmployee>();
        SoughtVehicle soughtVehicle;
        List<SoughtVehicle> soughtVehicles = new List<SoughtVehicle>();
        TradeIn tradeIn;
        List<TradeIn> tradeIns = new List<TradeIn>();

        public event PropertyChangedEventHandler PropertyChanged;

        public int id { get; set; }
        public int CustomerId { get; set; }
        public int CompanyId { get; set; }
        public int ChildCompanyId { get; set; }
        public string Status { get; set; }
        public int? SourceId { get; set; }
        public string SourceName { get { return sourceName; } set { sourceName = value; RaisePropertyChanged(); } }
        public int? SubSourceId { get; set; }
        public UpType UpType { get { return upType; } set { upType = value; RaisePropertyChanged(); } }
        public int? PrimarySalespersonId { get; set; }
        public List<int> SalesSteps { get; set; } = new List<int>();
        public List<SalesTeamEmployee> SalesTeamEmployees { get { return salesTeamEmployees; } set { salesTeamEmployees = value; RaisePropertyChanged(); } }
        public SoughtVehicle SoughtVehicle { get { return soughtVehicle; } set { soughtVehicle = value; RaisePropertyChanged(); } }
        public List<SoughtVehicle> SoughtVehicles { get { return soughtVehicles; } set { soughtVehicles = value; RaisePropertyChanged(); } }
        public TradeIn TradeIn { get { return tradeIn; } set { tradeIn = value; RaisePropertyChanged(); } }
        public List<TradeIn> TradeIns { get { return tradeIns; } set { tradeIns = value; RaisePropertyChanged(); } }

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

        /// <summary>
        /// CallerMemberName supplies the calling property's name, so a set of TradeIns raises
        /// "TradeIns"; with no handler attached nothing happens.
        /// </summary>
        void RaisePropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public void Dispose()
        {
            // The nested objects are disposed before their references are dropped; otherwise they
            // could no longer be reached here.
            SoughtVehicle?.Dispose();
            TradeIn?.Dispose();
            // These go through the setters, so listeners hear of each cleared member; SalesSteps
            // is a plain property and raises nothing.
            SoughtVehicle = null;
            TradeIn = null;
            SoughtVehicles = null;
            TradeIns = null;
            SalesTeamEmployees = null;
            SalesSteps = null;
        }
    }
}
