/*
 * Code-behind for the envelopes page; it only loads its compiled XAML layout.
 */
using RalvaRio.Core.PageModels;
using RalvaRio.Util.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EnvelopesPage : BasePage
    {
        public EnvelopesPage()
        {
            InitializeComponent();
        }
    }
}
