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
    public partial class ClickToCallPage : BasePopupPage
    {	
		public ClickToCallPage ()
		{
			InitializeComponent ();
		}



		// http://mimvp.com/article/2161.html
		protected override void OnAppearing()
		{
			base.OnAppearing();
		}

		/// <summary>
		/// Only forwards to the base class, so the page behaves as if this method were not
		/// overridden.
		/// </summary>
		protected override void OnParentSet()
		{
			base.OnParentSet();
		}


		/// <summary>
		/// Passes 100 to Dispose, where the note and attachment popups pass 0; Dispose still runs
		/// before the base handler.
		/// </summary>
		protected override void OnDisappearing()
		{
			// Added to avoid a memory leak caused by the Page Binding Context being set to null and the 
			// events from this page not being disposed.
			// http://mimvp.com/article/2161.html
			this.Dispose(100);

			base.OnDisappearing();
		}
    }
}
