/*
 * Framed organizer list that reacts to a tapped row. It clears the global desk-log visit, clears
 * the list selection, and opens the complete-activity page for that item if the activity rules
 * allow editing. The navigation service is resolved from the FreshMvvm container on each tap.
 */
using System;
using RalvaRio.Core.DataProviders;
using RalvaRio.Core.Models;
using RalvaRio.Core.PageModels;
using RalvaRio.Core.Rules;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.ServiceInterfaces;
using FreshMvvm;
using Xamarin.Forms;

namespace RalvaRio.Core.PageComponents
{
    public partial class OrganizerList : Frame
    {
        public OrganizerList()
        {
            this.InitializeComponent();
        }

        private async void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (e == null) return;

            // Becomes null when the tapped item is not an OrganizerItem.
            var Item = e.Item as OrganizerItem;

            // Runs on every tap, even when the edit check later stops navigation.
            AppGlobalData.ClearDesklogVisit();

			INavigationService NavigationService = FreshIOC.Container.Resolve<INavigationService>();

			// Clearing the selection removes the row highlight, so tapping the same row again
			// raises ItemTapped again.
			if (sender != null)
                ((ListView)sender).SelectedItem = null;

            // Navigation is awaited only when editing is allowed; otherwise the tap only clears
            // state.
            if (ActivityRules.CanEdit(Item)) 
                await NavigationService.PushPage(PageModelHelper.ResolvePageModel<CompleteActivityPageModel, OrganizerItem>(Item));
        }
    }
}
