
namespace RalvaRio.Core.Models
{
    /// <summary>
    /// Code of a sales team position; None marks positions that are not on sales teams.
    /// </summary>
    public enum PositionCodes
    {
        None = 0,
        Salesperson = 1,
        Manager = 2,
        BDC = 3,
        FinanceManager = 4
    }
}
