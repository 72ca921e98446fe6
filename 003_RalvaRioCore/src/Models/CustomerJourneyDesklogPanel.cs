
namespace RalvaRio.Core.Models
{
    /// <summary>
    /// A panel of the customer journey on the desk log.
    /// </summary>
    public class CustomerJourneyDesklogPanel
    {
        public string PanelName { get; set; }
    }
}
