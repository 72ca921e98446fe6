using RalvaRio.Util.Pages;

namespace RalvaRio.Core.Pages
{
    /// <summary>The page of AnalyticsDetailsPageModel: the app's telemetry events over a time range, filtered by user or event.</summary>
    public partial class AnalyticsDetailsPage : BasePage
    {
        public AnalyticsDetailsPage()
        {
            InitializeComponent();
        }
    }
}
