/*
 * Sets up the Xamarin.Forms application. The constructor loads icon fonts, builds navigation with
 * the login page as the first main page, and subscribes to app-wide messages. When fetching
 * startup resources succeeds or fails, ConfigureStartup starts App Center and Amplitude, once for
 * each distinct settings value, and logs a crash from the last session. A completed login runs
 * post-login setup. OnStart restores the last user and runs pre-login setup. OnSleep notes whether
 * an authorized user was present, and OnResume then validates that user, logging them out to the
 * login page with an alert if the check fails.
 */
using RalvaRio.Core.Services;
using RalvaRio.Util.ClassInterfaces;
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.Constants;
using static RalvaRio.Util.Helpers.Constants.Configuration;
using static RalvaRio.Util.Helpers.Constants.Logging;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.ServiceInterfaces;
using static FreshMvvm.FreshIOC;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Plugin.Iconize;
using Plugin.Iconize.Fonts;
using System;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using Utils = RalvaRio.Util.Helpers.UtilsHelper;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;


[assembly: Xamarin.Forms.XmlnsDefinition("http://xamarin.com/schemas/2014/forms", "RalvaRio.Controls.CustomControls", AssemblyName = "RalvaRio.Core")]

namespace RalvaRio
{
	public partial class App : Xamarin.Forms.Application
	{
		#region Fields

		/// <summary>
		/// Set by OnSleep only when the current user is authorized, and cleared by OnResume before
		/// it checks the user, so each sleep leads to at most one check.
		/// </summary>
		private static bool checkUserOnResume = false;
		/// <summary>
		/// The settings last accepted by ConfigureStartup. A later call with equal settings returns
		/// before App Center is started again.
		/// </summary>
		private FrameworkSettings startupSettings;
		/// <summary>Set while a 401 logs in again, so the 401s of other requests meanwhile start no second login.</summary>
		private bool reauthorizing = false;

		private ILoggingService _logger;
		/// <summary>
		/// Resolved from the FreshIOC container on the first read and kept, so every later read
		/// returns that same instance.
		/// </summary>
		private ILoggingService logger
		{
			get
			{
				if (_logger == null)
				{
					_logger = Container.Resolve<ILoggingService>();
				}
				return _logger;
			}
		}

		#endregion

		public App()
		{
			InitializeComponent();
			Iconize.With(new FontAwesomeBrandsModule()).With(new FontAwesomeRegularModule()).With(new FontAwesomeSolidModule()).With(new MaterialModule());
			// SetupNavigation is async and its task is not awaited here, so the constructor can
			// return before MainPage is set.
			SetupNavigation();
			// Android-specific: the window resizes when the soft keyboard opens instead of
			// panning.
			Xamarin.Forms.Application.Current.On<Android>().UseWindowSoftInputModeAdjust(WindowSoftInputModeAdjust.Resize);

			MessagingCenter.Subscribe<AppEventMessage>
			(this, AppEventMessage.MessageNames.AppEvent, async (message) =>
			{
				switch (message.AppEvent)
				{
					case AppEventMessage.EventTypes.FetchStartupResourceLocationsComplete:
					case AppEventMessage.EventTypes.FetchStartupResourceLocationsFailed:
						// When FrameworkSettings is null, null is passed here and ConfigureStartup
						// returns at once.
						await ConfigureStartup(ServiceHelper.AppService.FrameworkSettings?.GetStartupSettings());
						break;
					case AppEventMessage.EventTypes.LoginComplete:
						await ServiceHelper.AppService.PostLoginInit();
						break;
					case AppEventMessage.EventTypes.ReceivedMemoryWarning:
						logger.LogEvent(new AppEventLoggingInfo(AppEventLoggingInfo.EventTypes.ReceivedMemoryWarning)
						{
							LowMemorySeverity = message.LowMemorySeverity
						});
						break;
					default:
						break;
				}
			});

			// Alerts, handled exceptions and confirmations sent from anywhere are shown over the
			// current page, once, here.
			MessagingCenter.Subscribe<AlertMessage>(this, AlertMessage.MessageNames.AlertMessage, ShowAlert);
			MessagingCenter.Subscribe<AlertMessage>(this, Events.HandledException, ShowAlert);
			// This shares the "Unauthorized" name with the HttpResponseMessage subscription below.
			// MessagingCenter keys on both type and name, so each send reaches only the handler
			// for its own message type.
			MessagingCenter.Subscribe<AlertMessage>(this, "Unauthorized", ShowAlert);
			// The callback, if set, receives true when the accept button was chosen.
			MessagingCenter.Subscribe<ConfirmMessage>(this, ConfirmMessage.MessageName, (message) => Device.BeginInvokeOnMainThread(async () =>
				message.Callback?.Invoke(await MainPage.DisplayAlert(message.Title, message.Message, message.AcceptButtonText, message.CancelButtonText))));

			// A 401 (EndpointService, or DataService once its own new login failed) logs in again
			// with the kept credentials, as DataService does; when that fails, the login page shows
			// with the "Unauthorized" alert, as on resume.
			MessagingCenter.Subscribe<HttpResponseMessage>(this, "Unauthorized", async (response) =>
			{
				// Skipped while a re-login is already running, or when no authorized user is
				// current.
				if (reauthorizing || ServiceHelper.ClientService?.CurrentUser?.IsAuthorized != true)
					return;
				reauthorizing = true;
				try
				{
					// A null result counts as a failed login, as does a user who is not
					// authorized.
					if ((await ServiceHelper.ClientService.ReauthorizeUserAsync())?.IsAuthorized != true)
					{
						logger.LogEvent(new AppEventLoggingInfo(AppEventLoggingInfo.EventTypes.LoginUnauthorized));
						await ServiceHelper.ClientService.Logout(false);
						await ServiceHelper.NavigationService.GoToLogin();
						Device.BeginInvokeOnMainThread(() =>
						{
							MessagingCenter.Send(new AlertMessage("Unauthorized", ExceptionMessages.AuthorizationException), AlertMessage.MessageNames.AlertMessage);
						});
					}
				}
				catch (Exception exception)
				{
					// A thrown error is only logged, so the user stays on the current page.
					logger.LogException(new ExceptionLoggingInfo(exception, logger.CallerFullName(GetType(), "Unauthorized"), string.Format(ExceptionMessages.GenericExceptionFormat, "log in again")));
				}
				// Cleared after success, failure or a caught exception, so a later 401 can try
				// again.
				reauthorizing = false;
			});
		}

		/// <summary>
		/// Shows the alert after its delay; its callback runs once it is closed.
		/// </summary>
		private void ShowAlert(AlertMessage message)
		{
			Device.BeginInvokeOnMainThread(async () =>
			{
				// Task.Delay takes milliseconds; a delay of zero or less shows the alert at once.
				if (message.Delay > 0)
					await Task.Delay(message.Delay);
				await MainPage.DisplayAlert(message.Title, message.Message, message.Accept);
				message.Callback?.Invoke();
			});
		}

		#region Setup

		public async Task SetupNavigation()
		{
			try
			{
				// The registry is registered and filled with CoreModule before the navigation
				// service is initialised from it.
				Container.Register<IModuleRegistryService, ModuleRegistryService>();
				var registrationService = Container.Resolve<IModuleRegistryService>();
				await registrationService.RegisterModule(new Core.CoreModule());

				INavigationService nav = Container.Resolve<INavigationService>();
				await nav.Init(registrationService);
				// If any step above throws, the error is logged and MainPage is not set here.
				MainPage = nav.LoginNavigationController;
			}
			catch (Exception e)
			{
				logger.LogException(new ExceptionLoggingInfo(e, logger.CallerFullName(GetType(), nameof(SetupNavigation))));
			}
		}

		#endregion

		#region Startup/Shutdown

		protected async override void OnStart()
		{
			// Records the managed id of the thread that OnStart runs on, before any other startup
			// work.
			ThreadHelper.Initialize(System.Environment.CurrentManagedThreadId);
			// The last logged-in user is loaded before PreLoginInit runs.
			await ServiceHelper.PersistenceService.RetrieveLastLoggedInUser();
			await ServiceHelper.AppService.PreLoginInit();
			logger.LogEvent(new AppEventLoggingInfo(AppEventLoggingInfo.EventTypes.AppStart));
		}

		private async Task ConfigureStartup(FrameworkSettings startupSettings)
		{
			try
			{
				if (startupSettings == null)
				{
					return;
				}
				else if (Utils.ObjectUtility.IsEqual(this.startupSettings, startupSettings, true))
				{
					return;
				}
				else
				{
					this.startupSettings = startupSettings;
				}

				// App Center is started with the secret for the current device platform, with
				// Analytics and Crashes enabled.
				Microsoft.AppCenter.AppCenter.Start(this.startupSettings.AppCenter.GetInitSecret(Plugin.DeviceInfo.CrossDeviceInfo.Current.Platform),
														typeof(Analytics), typeof(Crashes));
				ServiceHelper.AmplitudeService.Initialize();

				// A crash in the previous session is logged with the last logged-in user attached.
				if (await Crashes.HasCrashedInLastSessionAsync())
				{
					CrashReportLoggingInfo loggingInfo = new CrashReportLoggingInfo(await Crashes.GetLastSessionCrashReportAsync(), CrashReportLoggingInfo.EventTypes.HasCrashed);
					loggingInfo.User = UserLoggingInfo.LastLoggedInUser;
					logger.LogEvent(loggingInfo);
				}
				// A new handler is added on each call that gets past the checks above.
				Crashes.FailedToSendErrorReport += (sender, e) =>
				{
					CrashReportLoggingInfo loggingInfo = new CrashReportLoggingInfo(e.Report, CrashReportLoggingInfo.EventTypes.SendReportFailed);
					loggingInfo.User = UserLoggingInfo.LastLoggedInUser;
					logger.LogEvent(loggingInfo);
				};
			}
			catch (Exception exception)
			{
				logger.LogException(new ExceptionLoggingInfo(exception, logger.CallerFullName(GetType(), nameof(ConfigureStartup))));
			}
		}

		protected override void OnSleep()
		{
			logger.LogEvent(new AppEventLoggingInfo(AppEventLoggingInfo.EventTypes.AppSleep));
			MessagingCenter.Send(new AppEventMessage(AppEventMessage.EventTypes.ApplicationIsInactive), AppEventMessage.MessageNames.AppEvent);
			// Only an authorized user at sleep time triggers the validity check on resume.
			checkUserOnResume = ServiceHelper.ClientService?.CurrentUser?.IsAuthorized == true;
		}

		protected override async void OnResume()
		{
			logger.LogEvent(new AppEventLoggingInfo(AppEventLoggingInfo.EventTypes.AppResume));
			MessagingCenter.Send(new AppEventMessage(AppEventMessage.EventTypes.ApplicationIsActive), AppEventMessage.MessageNames.AppEvent);
			try
			{
				if (checkUserOnResume)
				{
					checkUserOnResume = false;
					// Any result other than true, including a null ClientService, logs the user
					// out and returns them to the login page.
					if (ServiceHelper.ClientService?.IsLoggedInUserValid != true)
					{
						logger.LogEvent(new AppEventLoggingInfo(AppEventLoggingInfo.EventTypes.LoginUnauthorized));
						await ServiceHelper.ClientService.Logout(false);
						await ServiceHelper.NavigationService.GoToLogin();
						Device.BeginInvokeOnMainThread(() =>
						{
							MessagingCenter.Send(new AlertMessage("Unauthorized", ExceptionMessages.AuthorizationException), AlertMessage.MessageNames.AlertMessage);
						});
					}
				}
			}
			catch (Exception exception)
			{
				// Errors are logged with the action name "resume the application".
				logger.LogException(new ExceptionLoggingInfo(exception, logger.CallerFullName(GetType(), nameof(OnResume)), string.Format(ExceptionMessages.GenericExceptionFormat, "resume the application")));
			}
		}

		#endregion
	}
}
