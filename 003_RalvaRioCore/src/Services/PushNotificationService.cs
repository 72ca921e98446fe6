/*
 * Receives push notifications, keeps the device token, and turns notifications the user accepts
 * into page navigation. A token passed to Register is kept in secure storage, and
 * GetRegistrationInfo and GetNavigationDetails read it back. NotificationReceived fixes the event
 * type (inferring it from the title when it is Invalid), fills in display text, and sends an alert
 * or a confirm dialog through MessagingCenter. A confirmed navigable notification goes to
 * OnNavigationConfirmed, which fetches navigation details from the "Notification" endpoint, checks
 * the user and permissions, and pushes a page chosen by event type. When nobody is logged in, the
 * notification waits in PendingNavigation and the AppEvent subscription replays it on resume, boot
 * or login.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvaRio.Core.Models;
using RalvaRio.Core.PageModels;
using RalvaRio.Core.Queries;
using RalvaRio.Core.Rules;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.ServiceInterfaces;
using Plugin.DeviceInfo;
using Plugin.DeviceInfo.Abstractions;
using Xamarin.Forms;

namespace RalvaRio.Core.Services
{
	/// <summary>
	/// Subclasses must implement IsEnabledInSettings, and they may override GetToken and
	/// NotificationReceived.
	/// </summary>
	public abstract class PushNotificationService : BaseService, IPushNotificationService
	{
		protected readonly IAppService AppService;
		protected readonly INavigationService NavigationService;

		protected IClientService ClientService => ServiceHelper.ClientService;

		private IEndpointService<PushNotification.PushNavigation> _notificationsEndpoint;
		/// <summary>
		/// The endpoint is created on first use and cached, so ClientService is not touched before
		/// a navigation lookup needs it.
		/// </summary>
		private IEndpointService<PushNotification.PushNavigation> notificationsEndpoint => _notificationsEndpoint ?? (_notificationsEndpoint = ClientService.AppEndpoint<PushNotification.PushNavigation>("Notification"));

		/// <summary>
		/// SaveToken and GetToken both use this key, so a stored token survives app restarts.
		/// </summary>
		private const string TOKEN_KEY = "DEVICE_TOKEN_KEY";

		/// <summary>
		/// Holds at most one notification waiting for a logged-in user. Each new deferral replaces
		/// the previous one, and the AppEvent handlers clear it after replaying it.
		/// </summary>
		public PushNotification PendingNavigation { get; set; }

		public PushNotificationService(IAppService appService, INavigationService navigationService, ILoggingService logger) : base(logger)
		{
			AppService = appService;
			NavigationService = navigationService;

			// Field initializers run before the constructor body, so the list already exists here.
			// Only these nine types pass CanNavigate; every other valid type gets a plain alert
			// and no dialog.
			navigableEventTypes.Add(PushNotification.NotificationEventTypes.RescheduleAppointment);
			navigableEventTypes.Add(PushNotification.NotificationEventTypes.NewAppointmentShow);
			navigableEventTypes.Add(PushNotification.NotificationEventTypes.NewLead);
			navigableEventTypes.Add(PushNotification.NotificationEventTypes.CustomerRemappedCoach);
			navigableEventTypes.Add(PushNotification.NotificationEventTypes.PersonalizedMessage);
			navigableEventTypes.Add(PushNotification.NotificationEventTypes.SoldAppointment);
			navigableEventTypes.Add(PushNotification.NotificationEventTypes.WelcomePacket);
			navigableEventTypes.Add(PushNotification.NotificationEventTypes.NewCat);
			navigableEventTypes.Add(PushNotification.NotificationEventTypes.SkateAlert);

			// The handler's flags are computed when the event arrives. PendingNavigation itself is
			// read again inside each queued callback.
			MessagingCenter.Subscribe<AppEventMessage>(this, "AppEvent", (message) =>
			{
				// Resume on Android and boot on iOS replay only when IsUserLoggedIn is true. The
				// LoginSucceeded branch uses hasPendingNavigation, which skips that check.
				var isActiveNavigation = IsUserLoggedIn && PendingNavigation != null;
				var hasPendingNavigation = PendingNavigation != null;

				if (message.AppEvent == AppEventMessage.EventTypes.AppResume)
				{
					if (Device.RuntimePlatform == Device.Android)
					{
						if (isActiveNavigation)
						{
							ThreadHelper.InvokeOnMainThread(async () =>
							{
								// OnNavigationConfirmed catches and logs its own exceptions, so
								// the clearing on the next line still runs after a failed
								// navigation.
								await OnNavigationConfirmed(PendingNavigation);
								PendingNavigation = null;
							}, 250);
						}
					}

				}
				else if (message.AppEvent == AppEventMessage.EventTypes.AppBooted)
				{
					if (Device.RuntimePlatform == Device.iOS)
					{
						if (isActiveNavigation)
						{
							ThreadHelper.InvokeOnMainThread(async () =>
							{
								await OnNavigationConfirmed(PendingNavigation);
								PendingNavigation = null;
							}, 250);
						}
					}
				}
				else if (message.AppEvent == AppEventMessage.EventTypes.LoginSucceeded)
				{
					if (hasPendingNavigation)
					{
						ThreadHelper.InvokeOnMainThread(async () =>
						{
							await OnNavigationConfirmed(PendingNavigation);
							PendingNavigation = null;
						}, 1000);
					}
				}
			});
		}

		/// <summary>
		/// This is false when there is no current user and also while the login page is the top
		/// page, even for an authorized user.
		/// </summary>
		protected bool IsUserLoggedIn => (ClientService.CurrentUser?.IsAuthorized ?? false) && NavigationService.TopMostPageModel != typeof(LoginPageModel);

		/// <summary>
		/// It returns null when nothing is stored and also when secure storage throws, after
		/// logging the failure. Callers must accept a null token.
		/// </summary>
		protected virtual async Task<string> GetToken()
		{
			try
			{
				return await Xamarin.Essentials.SecureStorage.GetAsync(TOKEN_KEY);
			}
			catch (Exception e)
			{
				LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), nameof(GetToken))));
				return null;
			}
		}

		protected async Task SaveToken(string token)
		{
			try
			{
				// A null or empty token is ignored, so the token already stored is kept.
				if (string.IsNullOrEmpty(token)) { return; }
				await Xamarin.Essentials.SecureStorage.SetAsync(TOKEN_KEY, token);
			}
			catch (Exception e)
			{
				LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), nameof(SaveToken))));
			}
		}

		/// <summary>
		/// The Register event is logged even if SaveToken failed, because SaveToken logs storage
		/// errors and does not rethrow them.
		/// </summary>
		public async Task Register(string token)
		{
			if (string.IsNullOrEmpty(token)) { throw new Exception("Invalid token passed for registration."); }

			await SaveToken(token);
			Logger.LogEvent(new PushNotificationEventLoggingInfo(PushNotificationEventLoggingInfo.EventTypes.Register));
		}

		/// <summary>
		/// TokenPlatform is Firebase only for Android, and any other platform maps to the Apple
		/// service. OS is the platform name in lower case, for example Platform.Android gives
		/// "android".
		/// </summary>
		public async Task<PushNotificationRegistrationInfo> GetRegistrationInfo()
		{
			var registrationInfo = new PushNotificationRegistrationInfo
			{
				DeviceToken = await GetToken(),
				DeviceId = CrossDeviceInfo.Current.Id,
				TokenPlatform = CrossDeviceInfo.Current.Platform == Platform.Android ? (int)PushNotificationTokenPlatformTypes.GoogleFirebaseCloudMessaging : (int)PushNotificationTokenPlatformTypes.ApplePushNotificationService,
				OS = CrossDeviceInfo.Current.Platform.ToString().ToLower(),
			};

			return registrationInfo;
		}

		/// <summary>
		/// Any exception in the flow below is logged and not rethrown, so a malformed notification
		/// never reaches the platform caller.
		/// </summary>
		public virtual void NotificationReceived(PushNotification pushNotification)
		{
			try
			{
				// CanProcess may rewrite EventTypeId and TitleDisplay from the title before
				// anything else here uses them.
				if(!CanProcess(pushNotification)) { return; }

				// Logged-in users are offered VIEW or DISMISS, and the others OK or CANCEL for the
				// after-login prompt.
				var primaryActionText = IsUserLoggedIn ? "VIEW" : "OK";
				var secondaryActionText = IsUserLoggedIn ? "DISMISS" : "CANCEL";

				// TitleDisplay is only filled when empty, so a title already set by
				// PrepareForProcessing is kept. For example, Title " NewLead " trims to "NewLead".
				// That equals the event type's name, so the enum description is shown instead.
				if (string.IsNullOrEmpty(pushNotification.TitleDisplay))
				{
					pushNotification.TitleDisplay = pushNotification.Title?.Trim();

					if(string.IsNullOrEmpty(pushNotification.TitleDisplay) || pushNotification.TitleDisplay.Equals(pushNotification.EventType.ToString(), StringComparison.OrdinalIgnoreCase))
					{
						pushNotification.TitleDisplay = UtilsHelper.EnumUtility.GetDescription(pushNotification.EventType);	
					}
 				}

				// A body that is null or only whitespace falls back to the generic sentence.
				if (string.IsNullOrEmpty(pushNotification.BodyDisplay))
				{
					pushNotification.BodyDisplay = pushNotification.Body?.Trim();

					if (string.IsNullOrEmpty(pushNotification.BodyDisplay))
					{
						pushNotification.BodyDisplay = "You have received a notification.";
					}
				}

				var loggingInfo = new PushNotificationEventLoggingInfo(PushNotificationEventLoggingInfo.EventTypes.Receive, pushNotification);
				Logger.LogEvent(loggingInfo);

				// UnitTest notifications broadcast a Received message and a sample alert, then
				// stop before any navigation prompt.
				if (pushNotification.EventType == PushNotification.NotificationEventTypes.UnitTest)
				{
					var message = new PushNotificationMessage(pushNotification, PushNotificationMessage.EventTypes.Received);
					MessagingCenter.Send(message, message.MessageName);

					MessagingCenter.Send(new AlertMessage("In-App Notification", $"This is what a push notification will look like from {AppService.AppName} when the application is in the foreground."), "AlertMessage");
					return;
				}

				if (CanNavigate(pushNotification))
				{
					if (IsUserLoggedIn)
					{
						var body = $"{pushNotification.BodyDisplay} {Environment.NewLine}Please tap {primaryActionText} for more details.";
						// The dialog passes its result to OnNavigationConfirmed, which does
						// nothing when the result is false.
						MessagingCenter.Send(new ConfirmMessage(pushNotification.TitleDisplay, body, async (result) => await OnNavigationConfirmed(pushNotification, result), primaryActionText, secondaryActionText), "ConfirmationMessage");
					}
					else
					{
						var body = $"{pushNotification.BodyDisplay} {Environment.NewLine}Would you like to view this notification after login?";
						// The dialog's result goes to OnNavigationConfirmedAfterLogin, which
						// defers the notification until login when it is confirmed.
						MessagingCenter.Send(new ConfirmMessage(pushNotification.TitleDisplay, body, (result) => OnNavigationConfirmedAfterLogin(pushNotification, result), primaryActionText, secondaryActionText), "ConfirmationMessage");
					}
				}
				else
				{
					// Valid but non-navigable notifications are only displayed.
					MessagingCenter.Send(new AlertMessage(pushNotification.TitleDisplay, pushNotification.BodyDisplay), "AlertMessage");
				}
			}
			catch (Exception e)
			{
				LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), nameof(NotificationReceived))));
			}
		}

		/// <summary>
		/// Acts only when the event type is still Invalid and the title is not blank. It tries to
		/// recover a type from the title in place and returns at the first match.
		/// </summary>
		private void PrepareForProcessing(PushNotification pushNotification)
		{
			if (pushNotification == null) { return; }
			if (pushNotification.EventType != PushNotification.NotificationEventTypes.Invalid) { return; }
			if (string.IsNullOrWhiteSpace(pushNotification.Title)) { return; }

			// Every run of non-letters is removed, for example "New-Lead 2" becomes "NewLead".
			var cleanTitle = UtilsHelper.StringUtility.RegexReplace(pushNotification.Title, "[^A-Za-z]+", string.Empty);

			if (string.IsNullOrEmpty(cleanTitle)) { return; }

			// The letters-only title is first parsed as an enum name. EventType is read again
			// after EventTypeId is set, to see whether that worked.
			pushNotification.EventTypeId = (int) UtilsHelper.EnumUtility.ToEnum<PushNotification.NotificationEventTypes>(cleanTitle, PushNotification.NotificationEventTypes.Invalid, true);

			if (pushNotification.EventType != PushNotification.NotificationEventTypes.Invalid) { return; }
			if (cleanTitle.Equals("ApptShow", StringComparison.OrdinalIgnoreCase))
			{
				pushNotification.EventTypeId = (int) PushNotification.NotificationEventTypes.NewAppointmentShow;
				return;
			}
			if (cleanTitle.Equals("CustomerEmail", StringComparison.OrdinalIgnoreCase) || cleanTitle.Equals("InactiveCustomerEmail", StringComparison.OrdinalIgnoreCase) || cleanTitle.Equals("NonCustomerEmail", StringComparison.OrdinalIgnoreCase))
			{
				pushNotification.EventTypeId = (int)PushNotification.NotificationEventTypes.PersonalizedMessage;
				return;
			}
			// This spelling is matched exactly as written. TitleDisplay is set here so
			// NotificationReceived keeps a readable title instead of the raw one.
			if (cleanTitle.Equals("AppoinmentReschedule", StringComparison.OrdinalIgnoreCase))
			{
				pushNotification.TitleDisplay = "Appointment Reschedule";
				pushNotification.EventTypeId = (int)PushNotification.NotificationEventTypes.RescheduleAppointment;
				return;
			}
			if (cleanTitle.Equals("RescheduleAppointment", StringComparison.OrdinalIgnoreCase))
			{
				pushNotification.EventTypeId = (int)PushNotification.NotificationEventTypes.RescheduleAppointment;
				return;
			}
			if (cleanTitle.Equals("NewText", StringComparison.OrdinalIgnoreCase))
			{
				pushNotification.EventTypeId = (int)PushNotification.NotificationEventTypes.NewTextReceived;
				return;
			}
			if (cleanTitle.Equals("SkateAlert", StringComparison.OrdinalIgnoreCase))
			{
				pushNotification.EventTypeId = (int)PushNotification.NotificationEventTypes.SkateAlert;
				return;
			}
			// This is a substring match, so a title like "Customer 12 has been reassigned" reduces
			// to "Customerhasbeenreassigned" and matches.
			if (cleanTitle.IndexOf("hasbeenreassigned", StringComparison.OrdinalIgnoreCase) >= 0)
			{
				pushNotification.EventTypeId = (int)PushNotification.NotificationEventTypes.CustomerAssignedToAppointment;
				return;
			}
		}

		/// <summary>
		/// This mutates the notification through PrepareForProcessing. It is false for null or for
		/// a type that stays Invalid.
		/// </summary>
		protected bool CanProcess(PushNotification pushNotification)
		{
			// convert title to id if possible
			PrepareForProcessing(pushNotification);

			if (pushNotification != null && pushNotification.EventType != PushNotification.NotificationEventTypes.Invalid)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Membership in navigableEventTypes alone decides this, so an event type absent from that
		/// list never navigates, even if the switch below has a case for it.
		/// </summary>
		protected bool CanNavigate(PushNotification pushNotification)
		{
			// need to make sure eventTypeId is valid and notification directs user somewhere
			if (pushNotification != null && navigableEventTypes.Contains(pushNotification.EventType))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Throws if the call is unsuccessful or returns no result. The caller catches and logs the
		/// exception.
		/// </summary>
		private async Task<PushNotification.PushNavigation> GetNavigationDetails(PushNotification pushNotification)
		{
			// The stored token may be null if nothing was registered or storage failed. It is sent
			// along with the whole notification.
			var responseTask = notificationsEndpoint.PostAsync<PushNotification.PushNavigation, PushNavigationRequest>(new PushNavigationRequest
			{
				Token = await GetToken(),
				Notification = pushNotification
			},
			query: new NotificationsQuery { Method = NotificationsQuery.Methods.ByNotificationNavigationRequest });

			var response = await responseTask;

			// A null response, a Success that is not true, or a missing Result all become an
			// exception, which OnNavigationConfirmed catches and logs.
			if (response?.Success != true || response.Result == null)
			{
				throw new Exception("There was an unknown exception while trying to get the navigation details.");
			}

			return response.Result;
		}

		readonly List<PushNotification.NotificationEventTypes> navigableEventTypes = new List<PushNotification.NotificationEventTypes>();
		/// <summary>
		/// A false confirmed value does nothing at all. Otherwise validation failures, endpoint
		/// failures and navigation errors are all caught and logged at the end.
		/// </summary>
		private async Task OnNavigationConfirmed(PushNotification pushNotification, bool confirmed = true)
		{
			try
			{
				if (confirmed)
				{
					// This runs CanProcess again because replayed pending notifications arrive
					// here without passing through NotificationReceived.
					if(!CanProcess(pushNotification)){ throw new Exception($"Push Notification cannot be processed. Title = {pushNotification?.TitleDisplay}, EventTypeId = {pushNotification?.EventTypeId}, EventType = {pushNotification?.EventType}"); }

					if (CanNavigate(pushNotification))
					{
						if (IsUserLoggedIn)
						{
							if (pushNotification.NavigationDetails == null)
							{
								// This is the same object, so the fetched details stay on the
								// notification and a later replay skips the endpoint call.
								var tempPushNotification = pushNotification;
								tempPushNotification.NavigationDetails = await GetNavigationDetails(pushNotification);
							}

							var generalFailureMessage = new AlertMessage("View Push Notification", $"There was an issue while trying to view the {pushNotification.TitleDisplay} push notification.");
							var accessFailureMessage = new AlertMessage("View Push Notification", $"You currently do not have the proper permissions to view the {pushNotification.TitleDisplay} push notification.");
							var userFailureMessage = new AlertMessage("View Push Notification", $"You are currently not logged in under the appropriate user account to view the {pushNotification.TitleDisplay} push notification.");

							// The notification opens only for the user it names. Missing details,
							// or a UserId of zero or less, also give the wrong-user alert.
							if (pushNotification.NavigationDetails?.UserId > 0)
							{
								if (pushNotification.NavigationDetails.UserId != ClientService.CurrentUser.CurrentUserId)
								{
									MessagingCenter.Send(userFailureMessage, "AlertMessage");
									return;
								}
							}
							else
							{
								MessagingCenter.Send(userFailureMessage, "AlertMessage");
								return;
							}

							// Both Id and id get CustomerId, and the cases below test the
							// lower-case id.
							var customer = new ALNOVIACustomer { Id = pushNotification.NavigationDetails.CustomerId, id = pushNotification.NavigationDetails.CustomerId };
							var customerDetailsInitArgs = new CustomerDetailsPageModel.InitArgs { Customer = customer };

							// Event types without a case push no page, but they still fall through
							// to the NavigateAccepted log below.
							switch (pushNotification.EventType)
							{
								case PushNotification.NotificationEventTypes.SoldAppointment:
								case PushNotification.NotificationEventTypes.DemoCompleted:
								case PushNotification.NotificationEventTypes.RescheduleAppointment:
								case PushNotification.NotificationEventTypes.NewAppointmentShow:
								case PushNotification.NotificationEventTypes.CustomerAssignedToAppointment:

									if (!(customer.id > 0))
									{
										MessagingCenter.Send(generalFailureMessage, "AlertMessage");
										return;
									}

									if (!UserRules.HasCustomerSearchMenuPermission())
									{
										MessagingCenter.Send(accessFailureMessage, "AlertMessage");
										return;
									}

									await NavigationService.PushPage(PageModelHelper.ResolvePageModel<CustomerDetailsPageModel, CustomerDetailsPageModel.InitArgs>(customerDetailsInitArgs));
									break;

								case PushNotification.NotificationEventTypes.CustomerProgress:
								case PushNotification.NotificationEventTypes.NewLead:
								case PushNotification.NotificationEventTypes.CustomerAttained:
								case PushNotification.NotificationEventTypes.PostShowFollowUp:
									
									if (!(customer.id > 0))
									{
										MessagingCenter.Send(generalFailureMessage, "AlertMessage");
										return;
									}

									// The journey page is preferred when allowed, and customer
									// details are the fallback when only search permission exists.
									if (!UserRules.HasCustomerJourneyPagePermission() && !UserRules.HasCustomerSearchMenuPermission())
									{
										MessagingCenter.Send(accessFailureMessage, "AlertMessage");
										return;
									}

									if (UserRules.HasCustomerJourneyPagePermission())
									{
										await NavigationService.PushPage(PageModelHelper.ResolvePageModel<CustomerJourneyPageModel, CustomerJourneyPageModel.InitArgs>(new CustomerJourneyPageModel.InitArgs { CustomerId = customer.id, Referrer = CustomerJourneyPageModel.ReferrerTypes.PushNotification }));
									}
									else
									{
										await NavigationService.PushPage(PageModelHelper.ResolvePageModel<CustomerDetailsPageModel, CustomerDetailsPageModel.InitArgs>(customerDetailsInitArgs));
									}
									break;

								case PushNotification.NotificationEventTypes.SkateAlert:
								case PushNotification.NotificationEventTypes.CustomerRemappedCoach:

									// These types open a customer search using the name from the
									// navigation details, so they need no customer id.
									if (string.IsNullOrEmpty(pushNotification.NavigationDetails.CustomerName))
                                    {
                                        MessagingCenter.Send(generalFailureMessage, "AlertMessage");
                                        return;
                                    }

                                    if (!UserRules.HasCustomerSearchMenuPermission())
                                    {
                                        MessagingCenter.Send(accessFailureMessage, "AlertMessage");
                                        return;
                                    }

                                    var customerSearchInitArgs = new SearchCustomerPageModel.InitArgs { SearchString = pushNotification.NavigationDetails.CustomerName };
                                    await NavigationService.PushPage(PageModelHelper.ResolvePageModel<SearchCustomerPageModel, SearchCustomerPageModel.InitArgs>(customerSearchInitArgs));
                                    break;

								case PushNotification.NotificationEventTypes.NewTextReceived:
								case PushNotification.NotificationEventTypes.NewCat:
									if (!(customer.id > 0))
									{
										MessagingCenter.Send(generalFailureMessage, "AlertMessage");
										return;
									}

									if (!UserRules.HasTextingMenuPermission())
									{
										MessagingCenter.Send(accessFailureMessage, "AlertMessage");
										return;
									}

									var textingPageModelInitArgs = new TextingPageModel.InitArgs { CustomerId = customer.id };
									await NavigationService.PushPage(PageModelHelper.ResolvePageModel<TextingPageModel, TextingPageModel.InitArgs>(textingPageModelInitArgs));
									break;

								case PushNotification.NotificationEventTypes.PaymentReceived:
								case PushNotification.NotificationEventTypes.WelcomePacket:
								case PushNotification.NotificationEventTypes.PersonalizedMessage:
									
									// The email page needs a positive MessageId, which is cast to
									// int for its init args.
									if (!(pushNotification.NavigationDetails.MessageId > 0))
									{
										MessagingCenter.Send(generalFailureMessage, "AlertMessage");
										return;
									}

									if (!UserRules.HasEmailMenuPermission())
									{
										MessagingCenter.Send(accessFailureMessage, "AlertMessage");
										return;
									}

									var emailBodyInitArgs = new EmailBodyViewPageModel.InitArgs { EmailId = (int)pushNotification.NavigationDetails.MessageId, Referrer = EmailBodyViewPageModel.ReferrerTypes.PushNotification };
									await NavigationService.PushPage(PageModelHelper.ResolvePageModel<EmailBodyViewPageModel, EmailBodyViewPageModel.InitArgs>(emailBodyInitArgs));
									break;
							}

							// This is reached only when no check above returned early.
							var loggingInfo = new PushNotificationEventLoggingInfo(PushNotificationEventLoggingInfo.EventTypes.NavigateAccepted, pushNotification);
							Logger.LogEvent(loggingInfo);
						}
						else
						{
							// With no logged-in user the notification is kept, and the AppEvent
							// subscription replays it after login.
							PendingNavigation = pushNotification;
						}
					}
				}
			}
			catch (Exception e)
			{
				LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), nameof(OnNavigationConfirmed)), $"{string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "handle push notification navigation")}", true));
			}
		}

		/// <summary>
		/// If the user is already logged in when answering, navigation is queued on the main
		/// thread. Otherwise the notification waits in PendingNavigation. A declined prompt is
		/// dropped.
		/// </summary>
		private void OnNavigationConfirmedAfterLogin(PushNotification pushNotification, bool confirmed = true)
		{
			if (confirmed)
			{
				if (IsUserLoggedIn)
				{
					ThreadHelper.InvokeOnMainThread(async () =>
					{
						await OnNavigationConfirmed(pushNotification);
					}, 1000);
				}
				else
				{
					PendingNavigation = pushNotification;
				}
			}
		}

		/// <summary>
		/// Each platform subclass decides how to report whether notifications are enabled.
		/// </summary>
		public abstract Task<bool> IsEnabledInSettings();
	}
}
