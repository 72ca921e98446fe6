/*
 * Code-behind for the trade evaluation page. It builds the XAML and gives the content row a star
 * height so it fills the remaining space.
 */
using RalvaRio.Core.PageModels;
using RalvaRio.Controls;
using RalvaRio.Util.Pages;
using FreshMvvm;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.Pages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class TradeEvaluationPage : BasePage
	{
		public TradeEvaluationPage()
		{
			InitializeComponent();
			ContentRowHeight = GridLength.Star;
		}
	}
}
