/*
 * Shows customer filter controls in a popup bound to the caller's search page model, closing the
 * popup when its click handler fires.
 */
using RalvaRio.Core.PageModels;
using RalvaRio.Util.Pages;
using System;

namespace RalvaRio.Core.PageComponents
{
    public partial class CustomerFilters : BasePopupPage
    {
        public CustomerFilters(SearchCustomerPageModel context)
        {
            InitializeComponent();
            // The search page model passed in becomes this popup's binding context.
            this.BindingContext = context;
        }

        async void Handle_Clicked(object sender, EventArgs e)
        {
            await Close();
        }
    }
}
