/*
 * Code-behind for the email body view page; it only loads its compiled XAML layout.
 */
using RalvaRio.Util.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EmailBodyViewPage : BasePage
    {
        public EmailBodyViewPage()
        {
            InitializeComponent();
   
        }
    }
}
