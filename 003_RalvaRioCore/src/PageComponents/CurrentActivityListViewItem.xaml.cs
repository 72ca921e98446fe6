/*
 * Handles taps on a list row bound to an ActivityHistory. Handle_Tapped chooses the destination
 * from the activity's category, a "Sign Document" name prefix and the ActivityRules sign and edit
 * checks. It opens a web view page, the envelopes page, the complete-activity page, or falls back
 * to ShowPopup. The comment button opens the comments popup through Handle_Button_Tapped.
 * ShowPopup sends any email activity to the email body page and everything else to a details
 * popup, and it ignores calls while one of its own pushes is pending.
 */
using System;
using System.ComponentModel;
using RalvaRio.Controls;
using RalvaRio.Core.Models;
using RalvaRio.Core.PageModels;
using RalvaRio.Core.Rules;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.ServiceInterfaces;
using FreshMvvm;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.PageComponents
{
    public partial class CurrentActivityListViewItem : TemplatedContentView
    {
	    /// <summary>
	    /// Guards ShowPopup against re-entry. It is true from the start of a push until that
	    /// awaited push completes.
	    /// </summary>
	    private bool disable = false;

        public CurrentActivityListViewItem() => InitializeComponent();
        /// <summary>
        /// Forwards the given object to the TemplatedContentView base constructor before the XAML
        /// is loaded.
        /// </summary>
        public CurrentActivityListViewItem(object PageViewModel) : base(PageViewModel) => InitializeComponent();

        private async void Handle_Button_Tapped(object sender, EventArgs e)
        {
            if(e == null || sender == null)
                return;

            // Without an ActivityHistory binding the tap is ignored. Otherwise a new
            // CommentsPopupPageModel wraps the activity.
            if (BindingContext is ActivityHistory activity)
            {
                var popup = new CommentsPopup();
                popup.BindingContext = new CommentsPopupPageModel(activity);
                await ServiceHelper.NavigationService.PushPopUpPage(popup);
            }
        }

        private async void Handle_Tapped(object sender, EventArgs e)
        {
            if (e == null || sender == null)
                return;

            if (BindingContext is ActivityHistory activity)
            {
                var navigation = FreshIOC.Container.Resolve<INavigationService>();
                // The prefix match ignores case, so "SIGN DOCUMENT" and "sign documents" both
                // count. The category comparison below is exact and case-sensitive.
                var isSignActivity = activity.Name.StartsWith("Sign Document", StringComparison.OrdinalIgnoreCase);

                if (activity.Category == "Completed")
                {
                    if (isSignActivity)
                    {
                        // Completed signing activities are shown read-only as a worksheet web
                        // page, with the loading indicator shown once and a 30-second URL timeout.
                        var args = new WebViewPageModel.InitArgs
                        {
                            Activity = activity,
                            PageTitle = "Docusign",
                            PageType = WebViewPageModel.WebPageTypes.Worksheet,
                            LoadingIndicatorType = WebViewPageModel.LoadingIndicatorTypes.OneTime,
                            UrlLoadingTimeout = TimeSpan.FromSeconds(30)
                        };

                        await navigation.PushPage(PageModelHelper.ResolvePageModel<WebViewPageModel, WebViewPageModel.InitArgs>(args));
                    }
                    else
                        await ShowPopup(activity);
                }
                else if (isSignActivity)
                {
                    // For signing activities that are not completed, the envelopes page opens only
                    // if ActivityRules.CanSign passes. Otherwise the popup path is used.
                    if (ActivityRules.CanSign(activity))
                    {
                        var args = new EnvelopesPageModel.InitArgs
                        {
                            Activity = activity
                        };
                        
                        await ServiceHelper.NavigationService.PushPage(PageModelHelper.ResolvePageModel<EnvelopesPageModel,EnvelopesPageModel.InitArgs>(args));
                    }
                    else
                        await ShowPopup(activity);
                }
                else if (ActivityRules.CanEdit(activity))
                    await navigation.PushPage(PageModelHelper.ResolvePageModel<CompleteActivityPageModel, ActivityHistory>(activity));
                else
                    await ShowPopup(activity);
            }
        }



        private async System.Threading.Tasks.Task ShowPopup(ActivityHistory selectedActivity)
        {
	        if (disable == true)
		        return;

	        disable = true;

            // Every activity that ActivityRules marks as email goes to the email body page, with
            // no further check on its fields.
            if (ActivityRules.IsEmail(selectedActivity))
            {
                var args = new EmailBodyViewPageModel.InitArgs
                {
                    ActivityHistory = selectedActivity,
                    Referrer = EmailBodyViewPageModel.ReferrerTypes.ActivityHistory,
                };

                await ServiceHelper.NavigationService.PushPage(PageModelHelper.ResolvePageModel<EmailBodyViewPageModel, EmailBodyViewPageModel.InitArgs>(args));
            }
            else
            {
                var popup = new ActivityHistoryDetailsPage();

                // The page model is initialized with the activity through its FreshBasePageModel
                // Init before being bound to the popup.
                var vm = new ActivityHistoryDetailsPageModel();
                (vm as FreshBasePageModel).Init(selectedActivity);
                popup.BindingContext = vm;

                await ServiceHelper.NavigationService.PushPopUpPage(popup);
            }

            // The flag is reset only after the push completes, so taps made during the push are
            // dropped.
            disable = false;
        }
    }
}
