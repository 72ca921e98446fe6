using RalvaRio.Util.Pages;

namespace RalvaRio.Core.PageComponents
{
    /// <summary>
    /// Popup in which the new envelope is named before it is created.
    /// </summary>
    public partial class EnvelopesNamePage : BasePopupPage
    {
        public EnvelopesNamePage()
        {
            InitializeComponent();
        }
    }
}
