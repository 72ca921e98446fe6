
namespace RalvaRio.Core.Models
{
    /// <summary>
    /// The worksheet (HTML) the server makes for a service equity quote, or its errors.
    /// </summary>
    public class ServiceEquityWorksheetResponse
    {
        public string Worksheet { get; set; }
        public string ErrorMessage { get; set; }
        public string FriendlyExceptionMessage { get; set; }
    }
}
