using Newtonsoft.Json;
using RalvaRio.Util.PageModels;

namespace RalvaRio.Core.Models
{
    /// <summary>
    /// An employee as the Employees endpoint gives it, with the user's place in the OnPoint queue
    /// and the desk log figures set from DesklogStatistics.
    /// </summary>
    public class SalesPerson : BaseBindableObject
    {
        private string queuePosition;

        public int id { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string FullName { get; set; }
        public string PrimaryPosition { get; set; }

        public string QueuePosition
        {
            get => queuePosition;
            set { queuePosition = value; RaisePropertyChanged(nameof(QueuePosition)); }
        }

        [JsonIgnore]
        public DesklogStatistics DesklogStats { get; private set; }

        public void SetDesklogStats(DesklogStatistics desklogStatistics)
        {
            DesklogStats = desklogStatistics;
            RaisePropertyChanged(nameof(DesklogStats));
        }
    }
}
