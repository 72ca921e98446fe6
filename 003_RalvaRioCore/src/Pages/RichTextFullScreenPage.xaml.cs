/*
 * Page code-behind whose only own logic builds its XAML layout; behavior comes from BasePage.
 */
using RalvaRio.Core.PageModels;
using RalvaRio.Util.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.Pages
{
	public partial class RichTextFullScreenPage : BasePage
	{
		public RichTextFullScreenPage()
		{
			// Builds the XAML-declared elements, so it must run before they're used.
			InitializeComponent();
		}
	}
}
