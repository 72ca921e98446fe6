/*
 * Code-behind for the virtual lot page; its constructor runs the BasePage constructor and then
 * loads the compiled XAML.
 */
using RalvaRio.Core.PageModels;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VirtualLotPage : Util.Pages.BasePage
    {

        public VirtualLotPage() : base()
        {
            InitializeComponent();
        }
    }
}
