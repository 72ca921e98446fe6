/*
 * Code-behind for the finish page; it only loads its compiled XAML layout.
 */
using RalvaRio.Core.PageModels;
using RalvaRio.Util.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FinishPage : BasePage
    {
        public FinishPage()
        {
            InitializeComponent();
        }
    }
}
