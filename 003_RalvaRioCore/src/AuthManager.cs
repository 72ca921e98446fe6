/*
 * Keeps a signed-in session checked in the background. The single shared AuthManager, once
 * started, loops every 30 minutes: it reauthorizes through the client service, except on the first
 * pass right after login, and then calls the Heartbeat endpoint. If there is no current user, the
 * loop simply stops. If the heartbeat does not report the user as authenticated, it also posts an
 * "Unauthorized" alert through MessagingCenter and sends the app to the login page. The
 * constructor resolves IClientService from FreshIOC, so that service must be registered before
 * Instance is first read.
 */
using RalvaRio.Core.Models;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.ServiceInterfaces;
using FreshMvvm;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace RalvaRio.Core
{
    public class AuthManager
    {
        // Singleton instantiation
        private static readonly Lazy<AuthManager> _instanceHolder =
                                       new Lazy<AuthManager>(() =>
                                       {
                                           return new AuthManager();
                                       });

        private IClientService clientService;

        private IEndpointService<Heartbeat> heartbeatEndpoint;

        private AuthManager()
        {
            clientService = FreshIOC.Container.Resolve<IClientService>();
            heartbeatEndpoint = clientService.AppEndpoint<Heartbeat>("Heartbeat");
        }

        public static AuthManager Instance => _instanceHolder.Value;
        /// <summary>
        /// The returned task completes only when a check fails, so awaiting it waits for the whole
        /// session.
        /// </summary>
        public async Task Start(bool onLogin)
        {
            while (true)
            {
                if (!onLogin)
                {
                    await clientService.ReauthorizeUserAsync();
                }
                else
                {
                    // Clearing the flag means only the first pass skips reauthorization.
                    onLogin = false;
                }

                if (!await CheckAuth())
                {
                    break;
                }

                await Task.Delay(TimeSpan.FromMinutes(30));
            }
        }

        private async Task<bool> CheckAuth()
        {
            var currentUser = clientService.CurrentUser;
            // A missing user or a non-positive UserId ends the loop quietly, with no alert and no
            // navigation.
            if (currentUser == null || currentUser.UserId <= 0)
            {
                return false;
            }

            var response = await heartbeatEndpoint.GetAsync(false, null, false);
            var isAuth = false;
            // A null response or result counts as not authenticated.
            if (response != null && response.Result != null)
            {
                isAuth = response.Result.IsAuthenticated;
            }

            if (!isAuth)
            {
                var navigationService = FreshIOC.Container.Resolve<INavigationService>();
                MessagingCenter.Send(
                    new AlertMessage(
                        "Unauthorized",
                        Constants.Logging.ExceptionMessages.AuthorizationException,
                        0,
                        null,
                        "OK"),
                    "Unauthorized");

                // Navigation is posted to the main thread because this code may resume on another
                // thread after the awaits.
                Device.BeginInvokeOnMainThread(async () => await navigationService.GoToLogin());
            }

            return isAuth;
        }
    }
}
