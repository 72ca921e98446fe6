/*
 * Stack layout whose child views are defined only in its XAML.
 */
using Xamarin.Forms;

namespace RalvaRio.Core.PageComponents
{
    public partial class OpportunityHistoryView : StackLayout
    {
        public OpportunityHistoryView()
        {
            this.InitializeComponent();
        }
    }
}
