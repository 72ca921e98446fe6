using RalvaRio.Util.Pages;

namespace RalvaRio.Core.Pages
{
    /// <summary>The page of AddEditCustomerDetailsPageModel: the customer's name, saved or cancelled.</summary>
    public partial class AddEditCustomerDetailsPage : BasePage
    {
        public AddEditCustomerDetailsPage()
        {
            InitializeComponent();
        }
    }
}
