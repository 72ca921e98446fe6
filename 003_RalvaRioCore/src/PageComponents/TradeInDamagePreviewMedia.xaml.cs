using RalvaRio.Core;
using RalvaRio.Util.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.PageComponents
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class TradeInDamagePreviewMedia : BasePopupPage
	{


		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="TradeInDamagePreviewMedia"/> class.
		/// </summary>
		public TradeInDamagePreviewMedia()
		{
			// Builds the popup's content from its compiled XAML; named elements stay null until
			// this runs.
			InitializeComponent();
		}

		#endregion


	}
	
}
