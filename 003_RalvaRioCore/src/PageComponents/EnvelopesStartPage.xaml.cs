using RalvaRio.Util.Pages;

namespace RalvaRio.Core.PageComponents
{
    /// <summary>
    /// Popup that starts the signing of an envelope.
    /// </summary>
    public partial class EnvelopesStartPage : BasePopupPage
    {
        public EnvelopesStartPage()
        {
            InitializeComponent();
        }
    }
}
