/*
 * Code-behind for a page whose slide event asks the page model to filter its inventory again.
 */
using System;
using RalvaRio.Core.PageModels;
using RalvaRio.Util.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GreetPage : BasePage
    {
        public GreetPage()
        {
            InitializeComponent();
        }

        void Handle_Slide(object sender, System.EventArgs e)
        {
            var pageModel = BindingContext as GreetPageModel;
            // Slides while data is loading are skipped, so a new filter does not start on top of a
            // load in progress.
            if(pageModel != null && !pageModel.IsLoadingData)
            {
                pageModel.FilterInventory(true);
            }
        }
    }
}
