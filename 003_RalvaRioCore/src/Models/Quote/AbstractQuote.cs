/*
 * Base for quote screens: it holds a QuoteCalculator, a QuoteType label and four capability flags,
 * all true here, that subclasses may override. GetQuoteType chooses the subclass from the user's
 * desking role.
 */
using System;
using System.Threading.Tasks;

using RalvaRio.Util.PageModels;

namespace RalvaRio.Core.Models.Quote
{
  public abstract class AbstractQuote : BaseBindableObject
  {
    private QuoteCalculator quote;
    public virtual bool ShowUnsaved { get; } = true;
    public virtual bool TypeTabsEnabled { get; } = true;
    public virtual bool ApplyTradeValueEnabled { get; } = true;
    public virtual bool CanSaveQuote { get; } = true;

    public string QuoteType { get; set; }

    public QuoteCalculator Quote
    {
      get => quote;
      // Also raises a notification for the name ChatEnabled, so bindings on it re-read whenever
      // the calculator is replaced.
      set
      {
        quote = value;
        RaisePropertyChanged(nameof(Quote));
        RaisePropertyChanged("ChatEnabled");
      }
    }

    public AbstractQuote()
    {
      Quote = new QuoteCalculator();
    }

    public static async Task<AbstractQuote> GetQuoteType()
    {
      var ADResult = await Queries.DeskingRoleDetailsQuery.GetDeskingRoleDetailsAsync();
      if (ADResult != null)
      {
        // Any one of the three role flags selects DeskingQuote. A null result, or all three false,
        // falls through to MobileWorksheetsQuote.
        if (ADResult.Company1User || ADResult.IsDeskManager || ADResult.SalesPersonCanQuote)
        {
          return new DeskingQuote();
        }
      }
      return new MobileWorksheetsQuote();
    }
  }
}
