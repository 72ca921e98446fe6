using RalvaRio.Core.Models;
using RalvaRio.Core.PageModels;
using RalvaRio.Util.Pages;
using Xamarin.Forms;

namespace RalvaRio.Core.Pages
{
    /// <summary>
    /// The customer's pending credit application: its approved lender decisions, or a message.
    /// </summary>
    public partial class CreditAppDispositionPage : BasePage
    {
        public CreditAppDispositionPage()
        {
            InitializeComponent();
        }

        void Decision_Tapped(object sender, ItemTappedEventArgs e)
        {
            (BindingContext as CreditAppDispositionPageModel)?.DecisionSelected(e.Item as CreditDecision);
        }
    }
}
