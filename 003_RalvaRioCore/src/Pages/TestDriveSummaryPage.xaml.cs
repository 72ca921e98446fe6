using RalvaRio.Util.Pages;

namespace RalvaRio.Core.Pages
{
    /// <summary>The page of TestDriveSummaryPageModel: one test drive's summary.</summary>
    public partial class TestDriveSummaryPage : BasePage
    {
        public TestDriveSummaryPage()
        {
            InitializeComponent();
        }
    }
}
