/*
 * List of appraisal log entries. Tapping an entry resolves a valuation page model for it, pushes
 * that page through the navigation service, and then clears the list's selection.
 */
using System;
using RalvaRio.Controls;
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
    public partial class AppraisalLogList : ContentView
    {
        public AppraisalLogList()
        {
            InitializeComponent();
        }

        async void Handle_Tapped(object sender, Xamarin.Forms.ItemTappedEventArgs e)
        {
            if (e == null || sender == null)
                return;

            // A tapped item that is not an AppraisalLogEntry becomes null here and is still passed
            // on to the page model resolver.
            var appraisalItem = e.Item as AppraisalLogEntry;

            var model = PageModelHelper.ResolvePageModel<AppraisalVehicleValuationPageModel, AppraisalLogEntry>(appraisalItem, true);

            await FreshIOC.Container.Resolve<INavigationService>().PushPage(model);

            ((ListView)sender).SelectedItem = null;
        }
    }
}
