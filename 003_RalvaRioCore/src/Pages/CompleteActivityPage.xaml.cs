using RalvaRio.Util.Pages;

namespace RalvaRio.Core.Pages
{
    /// <summary>The page of CompleteActivityPageModel: completes a task and sets the next one, or schedules a new task for a customer.</summary>
    public partial class CompleteActivityPage : BasePage
    {
        public CompleteActivityPage()
        {
            InitializeComponent();
        }
    }
}
