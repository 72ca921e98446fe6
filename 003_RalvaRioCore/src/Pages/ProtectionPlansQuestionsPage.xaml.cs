/*
 * Code-behind that only loads the protection plan questions page's XAML layout.
 */
using RalvaRio.Core.PageModels;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.Pages
{
	public partial class ProtectionPlansQuestionsPage
	{
		public ProtectionPlansQuestionsPage()
		{
			InitializeComponent ();
		}
	}
}
