/*
 * Popup page tagged with the PopupPage attribute and derived from BasePopupPage; its code-behind
 * only loads the compiled XAML layout.
 */
using RalvaRio.Util.Attributes;
using RalvaRio.Util.Pages;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.PageComponents
{
    [PopupPage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChangePasswordPopupPage : BasePopupPage
    {
        public ChangePasswordPopupPage()
        {
            InitializeComponent();
        }
    }
}
