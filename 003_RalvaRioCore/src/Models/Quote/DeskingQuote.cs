/*
 * Quote variant labelled "Desk Manager" that keeps every base capability flag at true.
 */
namespace RalvaRio.Core.Models.Quote
{
  public class DeskingQuote : AbstractQuote
  {
    public DeskingQuote()
    {
      QuoteType = "Desk Manager";
    }

    public void GetQuote()
    {

    }

    public void SaveQuote()
    {

    }
  }
}
