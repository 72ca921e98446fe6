using RalvaRio.Util.Pages;

namespace RalvaRio.Core.Pages
{
    public partial class AppointmentsPage : BasePage
    {
        public AppointmentsPage()
        {
            InitializeComponent();
        }
    }
}
