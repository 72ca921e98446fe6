/*
 * Android renderer for WebAuthSessionView that opens its Url in a Chrome Custom Tab to run a web
 * single sign-on. Setting a non-empty Url creates a CustomTabsActivityManager and binds the Custom
 * Tabs service; when the service connects, the tab is launched from the current activity. A
 * failure at either stage sends a SingleSignOnCancelled SSOMessage. That message, like the success
 * and unsuccessful results and an app sleep event, comes back through the renderer's own
 * subscriptions to Reset, which clears Url and drops the client.
 */
using System;
using Android.Content;
using AndroidX.Browser.CustomTabs;
using Plugin.CurrentActivity;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using RalvaRio.Core.Models;
using RalvaRio.Util.Models.Logging;
using ActivityFlags = Android.Content.ActivityFlags;
using AUri = Android.Net.Uri;
using AView = Android.Views.View;
using AppHelper = RalvaRio.Util.Helpers.ServiceHelper;
using Constants = RalvaRio.Util.Helpers.Constants;

[assembly: Xamarin.Forms.ExportRenderer(typeof(RalvaRio.Controls.WebAuthSessionView), typeof(RalvaRio.Controls.Android.CustomRenderers.WebAuthSessionViewRenderer))]

namespace RalvaRio.Controls.Android.CustomRenderers
{    
    public class WebAuthSessionViewRenderer : ViewRenderer<WebAuthSessionView, AView>
    {
        // ============================================================
        // Constructor and Initialization
        // ============================================================
        public WebAuthSessionViewRenderer(Context context) : base(context)
        {
        }

        // ============================================================
        // Convenience Properties
        // ============================================================
        private WebAuthSessionView webAuthSessionView => Element;
        private bool isLoaded => webAuthSessionView != null;
        /// <summary>
        /// Replaced on each new Url and set to null by Reset; the connection handler reads its
        /// Session, so it must stay set until the tab is launched.
        /// </summary>
        private CustomTabsActivityManager customTabsActivityManager;

        // ============================================================
        // Clean Up Handlers
        // ============================================================
        protected override void Dispose(bool disposing)
        {
            // Reset runs first, while Element is still set, so the view's Url is cleared before
            // the handlers and subscriptions are removed and the base disposes.
            Reset();

            if (webAuthSessionView != null)
            {
                webAuthSessionView.PropertyChanged -= WebAuthSessionView_PropertyChanged;
            }

            MessagingCenter.Unsubscribe<SSOMessage>(this, "SSOMessage");
            MessagingCenter.Unsubscribe<AppEventMessage>(this, "AppEvent");

            base.Dispose(disposing);
        }

        // ============================================================
        // Private Methods
        // ============================================================
        private void Reset()
        {
            if (webAuthSessionView != null)
            {
                // Clearing Url raises PropertyChanged, which the handler ignores because the value
                // is empty. It also lets the same Url start a new session later, since a bindable
                // property only notifies when its value changes.
                webAuthSessionView.Url = null;
            }

            customTabsActivityManager?.Client?.Dispose();
            customTabsActivityManager = null;
        }

        // ============================================================
        // OnElementChanged Handler
        // ============================================================
        protected override void OnElementChanged(ElementChangedEventArgs<WebAuthSessionView> e)
        {
            base.OnElementChanged(e);

            if (!isLoaded)
            {
                return;
            }

            // Removing the handler before adding it keeps a single subscription if
            // OnElementChanged runs again for the same element.
            webAuthSessionView.PropertyChanged -= WebAuthSessionView_PropertyChanged;
            webAuthSessionView.PropertyChanged += WebAuthSessionView_PropertyChanged;

            MessagingCenter.Subscribe<SSOMessage>(this, "SSOMessage", (message) =>
            {
                // Any final sign-on outcome ends the session; LogoutSuccessful and other event
                // types leave it running.
                if (message.EventType == SSOMessage.EventTypes.SingleSignOnSuccessful
                 || message.EventType == SSOMessage.EventTypes.SingleSignOnUnsuccessful
                 || message.EventType == SSOMessage.EventTypes.SingleSignOnCancelled)
                {
                    Reset();
                }
            });

            MessagingCenter.Subscribe<AppEventMessage>(this, "AppEvent", (message) =>
            {
                // Putting the app to sleep also tears down the Custom Tabs client and clears Url.
                if (message.AppEvent == AppEventMessage.EventTypes.SleepApp)
                {
                    Reset();
                }
            });
        }

        private void WebAuthSessionView_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == WebAuthSessionView.UrlProperty.PropertyName && !string.IsNullOrEmpty(webAuthSessionView.Url))
            {
                // Set only after a successful bind; the finally block uses it to report
                // cancellation both for a failed bind and for any exception while creating the
                // manager.
                var started = false;

                try
                {
                    customTabsActivityManager = CustomTabsActivityManager.From(CrossCurrentActivity.Current.Activity, null);
                    customTabsActivityManager.CustomTabsServiceConnected += CustomTabsActivityManager_CustomTabsServiceConnected;

                    // BindService returns false when no installed browser offers the Custom Tabs
                    // service; that case is turned into an exception so it is logged like the
                    // other failures.
                    var didBind = customTabsActivityManager.BindService(null);
                    if (!didBind) { throw new Exception($"{AppHelper.SecurityService.SupportedBiometricsDescription} cannot be used for Single Sign-On, no compatible browsers found that support Chrome Custom Tabs. Standard single sign-on should be used instead."); }
                    started = true;
                }
                catch (Exception ex)
                {
                    AppHelper.LoggingService.LogException(new ExceptionLoggingInfo(ex, AppHelper.LoggingService.CallerFullName(GetType(), "WebAuthSessionView_PropertyChanged"), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "start the SSO web-auth session")));
                }
                finally
                {
                    // The cancelled message also reaches this renderer's own subscription, which
                    // calls Reset and clears Url.
                    if (!started) { MessagingCenter.Send<SSOMessage>(new SSOMessage() { EventType = SSOMessage.EventTypes.SingleSignOnCancelled }, "SSOMessage"); }
                }
            }
        }

        private void CustomTabsActivityManager_CustomTabsServiceConnected(ComponentName name, CustomTabsClient client)
        {
            try
            {
                // The builder is tied to the manager's session, so the launched tab belongs to the
                // bound service connection.
                var builder = new CustomTabsIntent.Builder(customTabsActivityManager.Session)
                    .SetShowTitle(true);
                var customTabsIntent = builder.Build();
                // Flags the tab so it leaves no history entry, reuses a top instance and starts in
                // a new task.
                customTabsIntent.Intent.AddFlags(ActivityFlags.NoHistory | ActivityFlags.SingleTop | ActivityFlags.NewTask);
                CustomTabsHelper.AddKeepAliveExtra(CrossCurrentActivity.Current.Activity, customTabsIntent.Intent);

                var uri = AUri.Parse(webAuthSessionView.Url);
                customTabsIntent.LaunchUrl(CrossCurrentActivity.Current.Activity, uri);
            }
            catch (Exception ex)
            {
                AppHelper.LoggingService.LogException(new ExceptionLoggingInfo(ex, AppHelper.LoggingService.CallerFullName(GetType(), "CustomTabsActivityManager_CustomTabsServiceConnected")));
                MessagingCenter.Send<SSOMessage>(new SSOMessage() { EventType = SSOMessage.EventTypes.SingleSignOnCancelled }, "SSOMessage");
            }
        }
    }
}
