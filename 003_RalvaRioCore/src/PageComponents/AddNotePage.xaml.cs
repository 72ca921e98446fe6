using System.Linq;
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
    public partial class AddNotePage :BasePopupPage
    {
		/// <summary>
		/// Marked as a popup page; the layout comes from the compiled XAML.
		/// </summary>
		public AddNotePage ()
		{
			InitializeComponent ();
		}


        /// <summary>
        /// Dispose runs first and the base handler second; keep that order if more disappearing
        /// logic is added here.
        /// </summary>
        protected override void OnDisappearing()
        {
            // Added to avoid a memory leak caused by the Page Binding Context being set to null and the 
            // events from this page not being disposed.
            // http://mimvp.com/article/2161.html
            this.Dispose(0);

            base.OnDisappearing();
        }
    }
}
