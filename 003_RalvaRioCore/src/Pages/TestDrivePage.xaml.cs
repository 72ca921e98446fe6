using RalvaRio.Util.Pages;

namespace RalvaRio.Core.Pages
{
    /// <summary>The page of TestDrivePageModel: pick a lot vehicle, drive the route, complete the test drive.</summary>
    public partial class TestDrivePage : BasePage
    {
        public TestDrivePage()
        {
            InitializeComponent();
        }
    }
}
