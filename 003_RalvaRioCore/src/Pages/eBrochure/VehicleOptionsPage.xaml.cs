/*
 * Code-behind for the eBrochure vehicle options page; its constructor runs the BasePage
 * constructor and then loads the compiled XAML.
 */
using RalvaRio.Core.Pages;
using RalvaRio.Util.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.Pages.eBrochure
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VehicleOptionsPage : Util.Pages.BasePage
    {
        public VehicleOptionsPage() : base()
        {
            InitializeComponent();
        }
    }
}
