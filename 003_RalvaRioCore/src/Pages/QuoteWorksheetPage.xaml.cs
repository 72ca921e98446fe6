using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RalvaRio.Core.Models;
using RalvaRio.Core.PageModels;

namespace RalvaRio.Core.Pages
{
	public partial class QuoteWorksheetPage
	{
		public QuoteWorksheetPage()
		{
			InitializeComponent();
		}

		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();
			if (BindingContext is QuoteWorksheetPageModel pageModel)
			{
				// Print, Browser and Email read the page's HTML through the web view of this id.
				pageModel.WebViewId = WorksheetWebView.UniqueId;
			}
		}
		/// <summary>
		/// Ignores taps on items that are not CompanyWorksheet, or when the binding context is
		/// another type. The command receives the tapped worksheet.
		/// </summary>
		private void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
		{
			if (e.Item is CompanyWorksheet company)
			{
				if (BindingContext is QuoteWorksheetPageModel pageModel)
				{
					pageModel.WorksheetClickedCommand.Execute(company);
				}
			}
		}
	}
}
