/*
 * List row holding a notification switch; toggling the switch runs the command bound to that
 * switch.
 */
using Xamarin.Forms;

namespace RalvaRio.Core.PageComponents
{
    public partial class NotificationListViewItem : BaseListContentView
    {
        public NotificationListViewItem()
        {
            this.InitializeComponent();
        }

        private void Handle_Toggled(object sender, ToggledEventArgs e)
        {
            // The null-conditional calls make a toggle do nothing when no command is bound. The
            // toggle's new value is not passed on, only the switch's CommandParameter.
            this.NotificationSwitch?.Command?.Execute(this.NotificationSwitch?.CommandParameter);
        }
    }
}
