/*
 * Plain ContentPage code-behind, not a BasePage, that only loads its XAML.
 */
using Xamarin.Forms;

namespace RalvaRio.Core.Pages
{
	public partial class VehiclePhotoEditPage : ContentPage
	{
		public VehiclePhotoEditPage()
		{
			InitializeComponent();
		}
	}
}
