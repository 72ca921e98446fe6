using RalvaRio.Util.Pages;

namespace RalvaRio.Core.Pages
{
    /// <summary>
    /// The page of the PinnedPageModel.
    /// </summary>
    public partial class PinnedPage : BasePage
    {
        public PinnedPage()
        {
            InitializeComponent();
        }
    }
}
