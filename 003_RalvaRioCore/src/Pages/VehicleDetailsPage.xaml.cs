/*
 * Code-behind for a vehicle details page that loads its XAML and then stores a default-constructed
 * Vehicle in a private field.
 */
using RalvaRio.Core.Models;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.Pages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class VehicleDetailsPage : BasePage
	{
		Vehicle vehicle;

		public VehicleDetailsPage() : base()
		{
			InitializeComponent();

			vehicle = new Vehicle();
		}
	}
}
