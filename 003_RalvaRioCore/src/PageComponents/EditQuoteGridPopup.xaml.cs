using RalvaRio.Util.Pages;

namespace RalvaRio.Core.PageComponents
{
    /// <summary>
    /// Popup that edits the term, rate and residual of one column of the payment grid.
    /// </summary>
    public partial class EditQuoteGridPopup : BasePopupPage
    {
        public EditQuoteGridPopup()
        {
            InitializeComponent();
        }
    }
}
