/*
 * Header bar whose queue-position and leads switches run their bound commands when toggled.
 */
using Xamarin.Forms;

namespace RalvaRio.Core.PageComponents
{
    public partial class SalesmanHeaderBar : ContentView
    {
        public SalesmanHeaderBar()
        {
            this.InitializeComponent();
        }

        private void Handle_Toggled(object sender, ToggledEventArgs e)
        {
            // While InitLabel is visible, toggling the queue switch does not run the command. The
            // command must be bound, because it is called without a null check.
            if (!this.InitLabel.IsVisible)
                QueuePositionSwitch.Command.Execute(null);
        }

        private void Handle_Lead_Toggled(object sender, ToggledEventArgs e)
        {
            // Runs on every toggle with a null parameter; the leads command must be bound.
            LeadsSwitch.Command.Execute(null);
        }
    }
}
