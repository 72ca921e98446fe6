/*
 * Quote variant that never sets QuoteType; its GetType returns the label "Limited Desking".
 */
namespace RalvaRio.Core.Models.Quote
{
  public class LimitedDeskingQuote : AbstractQuote
  {
    public QuoteCalculator Quote { get; set; }
    
    public void GetQuote()
    {
      
    }

    public void SaveQuote()
    {
      
    }

    public string GetType()
    {
      return "Limited Desking";
    }
  }
}
