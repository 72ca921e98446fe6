/*
 * Code-behind for the reports page; it only loads its XAML layout.
 */
using RalvaRio.Util.Pages;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.Pages
{
	public partial class ReportsPage : BasePage
	{
		public ReportsPage()
		{
			InitializeComponent();
		}
	}
}
