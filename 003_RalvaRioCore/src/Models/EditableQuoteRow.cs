
namespace RalvaRio.Core.Models
{
    /// <summary>
    /// One row (1 to 3) of the quote grid as edited: its term, sell rate and residual factor.
    /// </summary>
    public class EditableQuoteRow
    {
        public EditableQuoteRow(int key, int term, decimal sellRate, decimal residualFactor)
        {
            Key = key;
            Term = term;
            SellRate = sellRate;
            ResidualFactor = residualFactor;
        }

        public int Key { get; set; }
        public int Term { get; set; }
        public decimal SellRate { get; set; }
        public decimal ResidualFactor { get; set; }
    }
}
