/*
 * Popup page whose code-behind loads the compiled XAML and, when close is clicked, awaits the
 * Close method it inherits.
 */
using RalvaRio.Util.Attributes;
using RalvaRio.Util.Pages;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.PageComponents
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [PopupPage]
    public partial class CommentsPopup : BasePopupPage
    {
        public CommentsPopup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Declared async void to fit the event handler signature while still awaiting Close.
        /// </summary>
        async void CloseClicked(object sender, System.EventArgs e)
        {
            await Close();
        }
    }
}
