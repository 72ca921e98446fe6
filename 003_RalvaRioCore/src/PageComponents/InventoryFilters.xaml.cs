/*
 * Popup page that shows the given inventory page model's data through bindings and closes itself
 * when its click handler runs.
 */
using RalvaRio.Core.PageModels;
using RalvaRio.Util.Pages;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.PageComponents
{
    public partial class InventoryFilters : BasePopupPage
	{
		public InventoryFilters( InventoryPageModel context)
		{
			InitializeComponent ();
			// The caller's model instance is used directly, so any binding changes here land on
			// that same object.
			BindingContext = context;
		}

        private async void Handle_Clicked(object sender, EventArgs e)
        {
           await Close();
        }
    }
}
