/*
 * Code-behind for an image-editing page that loads its XAML and gives the inherited content row
 * star height.
 */
using RalvaRio.Core.PageModels;
using RalvaRio.Util.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditImagePage : BasePage
    {
        public EditImagePage()
        {
            InitializeComponent();
            // Star sizing makes the content row take all remaining height.
            ContentRowHeight = GridLength.Star;

        }
    }
}
