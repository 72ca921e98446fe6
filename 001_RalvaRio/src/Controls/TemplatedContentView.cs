using Xamarin.Forms;

namespace RalvaRio.Controls
{
    /// <summary>
    /// Base of the row views that list templates create. A row made by its owning list can be
    /// handed that list's view model, so its handlers can reach it.
    /// </summary>
    public class TemplatedContentView : ContentView
    {
        public object ParentViewModel { get; }

        public TemplatedContentView()
        {
        }

        public TemplatedContentView(object parentViewModel)
        {
            ParentViewModel = parentViewModel;
        }
    }
}
