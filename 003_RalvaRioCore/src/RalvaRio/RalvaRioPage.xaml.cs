/*
 * Content page whose view is built from its XAML by InitializeComponent.
 */
using Xamarin.Forms;

namespace RalvaRio
{
	public partial class RalvaRioPage : ContentPage
	{
		public RalvaRioPage()
		{
			InitializeComponent();
		}
	}
}
