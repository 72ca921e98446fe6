/*
 * Lists test drives and opens a detail page when a row is selected. The navigation service is
 * resolved once from the FreshMvvm container at construction. The selection handler builds the
 * detail page model from the selected row model and pushes it.
 */
using System;
using RalvaRio.Core.Models;
using RalvaRio.Core.PageModels;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.ServiceInterfaces;
using FreshMvvm;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.PageComponents
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TestDrivesView : StackLayout
    {
        private INavigationService NavigationService;
        public TestDrivesView()
        {
            InitializeComponent();

            NavigationService = FreshIOC.Container.Resolve<INavigationService>();
        }
        private async void TestDrive_Selected(object sender, SelectedItemChangedEventArgs e)
        {
            // Clearing the selection below raises this event again with a null item, and that
            // second call must stop here.
            if (e.SelectedItem == null)
                return;
            // Deselecting the row lets the same test drive be tapped again later.
            if (sender is ListView listView)
                listView.SelectedItem = null;
            // The cast throws if the list's items are not TestDriveSummaryRowModel.
            var testDrive = (TestDriveSummaryRowModel)e.SelectedItem;
            var testDriveDetail = PageModelHelper.ResolvePageModel<TestDriveSummaryPageModel, TestDriveSummaryRowModel>(testDrive);
            await NavigationService.PushPage(testDriveDetail);
        }
    }
}
