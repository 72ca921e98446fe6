/*
 * Code-behind for a XAML view bound to a BookValuations: a click builds an EquipmentPageModel from
 * that binding context and pushes it through the navigation service taken from FreshMvvm's
 * container.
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
    public partial class VehicleValuationsTable : BaseListContentView
    {
        public VehicleValuationsTable()
        {
            InitializeComponent();
        }

        async void Handle_Clicked(object sender, EventArgs e)
        {
            if (e == null || sender == null)
                return;
            var valuation = BindingContext as BookValuations;
            // Navigation needs a selected trim with equipment; otherwise the click does nothing.
            if (valuation?.SelectedTrim != null && valuation.SelectedTrim.Equipment != null)
                await FreshIOC.Container.Resolve<INavigationService>()
                    .PushPage(PageModelHelper.ResolvePageModel<EquipmentPageModel, BookValuations>(valuation));
        }
    }
}
