/*
 * List row content view whose layout and bindings come only from its XAML.
 */
using Xamarin.Forms;

namespace RalvaRio.Core.PageComponents
{
    public partial class QuoteHistoryListItem : BaseListContentView
    {
        public QuoteHistoryListItem()
        {
            this.InitializeComponent();
        }
    }
}
