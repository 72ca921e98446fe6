using RalvaRio.Util.Pages;

namespace RalvaRio.Core.Pages
{
    /// <summary>
    /// The page of the NotificationsPageModel.
    /// </summary>
    public partial class NotificationsPage : BasePage
    {
        public NotificationsPage()
        {
            InitializeComponent();
        }
    }
}
