using RalvaRio.Util.Pages;

namespace RalvaRio.Core.PageComponents
{
    /// <summary>
    /// Popup with the details of a past or unopenable activity row (ActivityHistoryDetailsPageModel),
    /// closed by its Done button.
    /// </summary>
    public partial class ActivityHistoryDetailsPage : BasePopupPage
    {
        public ActivityHistoryDetailsPage()
        {
            InitializeComponent();
        }

        protected override void OnDisappearing()
        {
            this.Dispose(0);
            base.OnDisappearing();
        }
    }
}
