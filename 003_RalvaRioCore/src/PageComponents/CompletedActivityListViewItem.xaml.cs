/*
 * Routes taps on a list row bound to an ActivityHistory. A row tap runs Handle_Tapped, which uses
 * the activity's category, its name and the ActivityRules checks to open a web view page, the
 * envelopes page, the edit page or ShowPopup. A button tap opens the comments popup. ShowPopup
 * picks between the email body page and a details popup, and uses the disable field to drop repeat
 * calls while a push is in progress. If the row is not bound to an ActivityHistory, both taps do
 * nothing.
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
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.PageComponents
{
    public partial class CompletedActivityListViewItem : TemplatedContentView
    {
        /// <summary>
        /// Set while ShowPopup awaits a push, so a second ShowPopup call in that window returns
        /// without opening anything. Only ShowPopup reads or writes it.
        /// </summary>
        private bool disable = false;

        public CompletedActivityListViewItem() => InitializeComponent();
        /// <summary>
        /// Passes the given object to the TemplatedContentView base constructor, then loads the
        /// XAML.
        /// </summary>
        public CompletedActivityListViewItem(object PageViewModel) : base(PageViewModel) => InitializeComponent();

        private async void Handle_Button_Tapped(object sender, EventArgs e)
        {
            if (e == null || sender == null)
                return;

            // The comments page model is built from the bound activity, and the popup is pushed as
            // a popup page rather than a full page.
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
                // This is a case-insensitive prefix test, so a name such as "sign document 2"
                // matches and "Document sign" does not. The category test below is an exact,
                // case-sensitive string match.
                var isSignActivity = activity.Name.StartsWith("Sign Document", StringComparison.OrdinalIgnoreCase);

                if (activity.Category == "Completed")
                {
                    if (isSignActivity)
                    {
                        // A completed signing activity opens as a worksheet web page with a
                        // one-time loading indicator and a 30-second URL load timeout.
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
            // A signing activity that is not completed opens the envelopes page only when
            // ActivityRules allows signing. Otherwise it falls back to the popup.
            if (ActivityRules.CanSign(activity))
            {
                var args = new EnvelopesPageModel.InitArgs
                {
                    Activity = activity
                };

                await ServiceHelper.NavigationService.PushPage(PageModelHelper.ResolvePageModel<EnvelopesPageModel, EnvelopesPageModel.InitArgs>(args));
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

            // An email activity whose EmailMessageId is null skips the email body page and shows
            // the details popup instead.
            if (ActivityRules.IsEmail(selectedActivity) && selectedActivity.EmailMessageId != null)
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

                // Init receives the activity before the page model becomes the popup's binding
                // context.
                var vm = new ActivityHistoryDetailsPageModel();
                (vm as FreshBasePageModel).Init(selectedActivity);
                popup.BindingContext = vm;

                await ServiceHelper.NavigationService.PushPopUpPage(popup);
            }

            // The flag is cleared only after the awaited push returns, so taps made during the
            // push are ignored.
            disable = false;
        }
    }
}
