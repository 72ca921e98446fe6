/*
 * Code-behind for a vehicle comparison page whose constructor only loads its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.Pages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class VehicleComparisonPage : Util.Pages.BasePage
	{
		public VehicleComparisonPage() : base()
		{
			InitializeComponent();
		}
	}
}
