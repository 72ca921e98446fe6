/*
 * Code-behind for the eBrochure vehicle selection page; the constructor only loads its compiled
 * XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RalvaRio.Util.Pages;

namespace RalvaRio.Core.Pages.eBrochure
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectVehiclePage : Util.Pages.BasePage
    {

        public SelectVehiclePage()
        {
            InitializeComponent();
        }
    }
}
