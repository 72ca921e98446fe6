/*
 * Page code-behind that only loads its XAML layout when constructed.
 */
namespace RalvaRio.Core.Pages
{
    public partial class CreditApplicationResultsPage : RalvaRio.Util.Pages.BasePage
    {
        public CreditApplicationResultsPage()
        {
            InitializeComponent();
        }
    }
}
