/*
 * Restricted quote variant: it overrides all four capability flags to false and labels itself
 * "Mobile Worksheet".
 */
namespace RalvaRio.Core.Models.Quote
{
  public class MobileWorksheetsQuote : AbstractQuote
  {
    public override bool ShowUnsaved { get; } = false;
    public override bool TypeTabsEnabled { get; } = false;
    public override bool ApplyTradeValueEnabled { get; } = false;
    public override bool CanSaveQuote { get; } = false;

    
    /// <summary>
    /// A separate Quote property; references typed as AbstractQuote still reach the base property
    /// that the base constructor fills.
    /// </summary>
    public QuoteCalculator Quote { get; set; }
    
    public MobileWorksheetsQuote()
    {
      QuoteType = "Mobile Worksheet";
    }

    public void GetQuote()
    {
      
    }

    public void SaveQuote()
    {
      
    }

    public string GetQuoteType()
    {
      return "Mobile Worksheets";
    }
  }
}
