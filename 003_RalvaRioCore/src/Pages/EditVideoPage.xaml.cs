/*
 * Code-behind that builds the page's XAML content and lets its content row take the remaining
 * height.
 */
using Xamarin.Forms;
using RalvaRio.Controls;
using RalvaRio.Core.PageModels;

namespace RalvaRio.Core.Pages
{
    public partial class EditVideoPage : Util.Pages.BasePage
    {
        public EditVideoPage()
        {
            InitializeComponent();
            ContentRowHeight = GridLength.Star;
        }
    }
}
