/*
 * Runs a multi-step password recovery flow. The user enters a username, and the challenge the
 * server returns decides whether the page shows a security question, PIN entry, a new-password
 * form or customer support contact. BeginClicked fetches the challenge for the username.
 * QuestionNextClicked and VerifyPinClicked send answers back and replace the challenge with the
 * server's reply, and SetRecoveryOption maps each accepted challenge to the next step.
 * ChangePasswordClicked sends the new password with the challenge's recovery token, then removes
 * stored biometric credentials and tries to sign in. The five step flags are mutually exclusive,
 * because every Show setter clears all of them through HideAll before setting its own.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using RalvaRio.Core.Models;
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.Constants;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ServiceInterfaces;
using Xamarin.Essentials;
using Xamarin.Forms;
using LogLevel = RalvaRio.Util.Helpers.Constants.Logging.LogLevel;
using Email = Xamarin.Essentials.Email;

namespace RalvaRio.Core.PageModels
{
    /// <summary>
    /// Backs the forgot-password page. Construction starts on the username step and builds three
    /// endpoints: one for fetching a challenge or verifying a PIN, one for answering a question,
    /// and one for resetting the password.
    /// </summary>
    public class ForgotPasswordPageModel : BasePageModel
    {
        private double loginFormWidth;
        private bool showUsername;
        private bool showQuestions;
        private bool showPin;
        private bool showCustomerSupport;
        private bool showChangePassword;
        private bool incorrectUser;
        private string username;
        private string newPassword;
        private string newPasswordConfirmation;
        /// <summary>
        /// Current recovery challenge. Each server reply replaces it as a whole, and its
        /// questionText, pinSentTo and changePasswordRecoveryToken fields decide which step
        /// SetRecoveryOption shows.
        /// </summary>
        private AccountRecoveryChallenge accountRecoveryChallenge;
        private string userFailedMessage;
        /// <summary>
        /// Holds the request built from the new password and recovery token; after a server reply
        /// it holds the returned object instead, whose success and failureReason decide the
        /// outcome.
        /// </summary>
        private ChangePasswordRequest changePasswordRequest;
        private string changePasswordFailedMessage;
        /// <summary>
        /// Used both to look up the challenge for a username and to verify a PIN, since both
        /// requests are paths under the same base.
        /// </summary>
        private readonly IEndpointService<AccountRecoveryChallenge> passwordRecoveryEndpoint;
        private readonly IEndpointService<AccountRecoveryChallenge> answerEndpoint;
        private readonly IEndpointService<ChangePasswordRequest> changePasswordEndpoint;
        private readonly ISecurityService securityService;

        /// <summary>
        /// In landscape the current width is reported as the content height, so the page measures
        /// against the other axis; `new` hides the base member only for code that sees this type.
        /// </summary>
        public new double ContentHeight
        {
            get
            {
                if (ServiceHelper.DeviceOrientation.GetDeviceOrientation() == DeviceOrientations.Landscape)
                {
                    return CurrentWidth;
                }
                return CurrentHeight;
            }
        }

        /// <summary>
        /// Hides the base member; setting it raises change notification under the same property
        /// name.
        /// </summary>
        public new double LoginFormWidth
        {
            get => loginFormWidth;
            set
            {
                loginFormWidth = value;
                RaisePropertyChanged(nameof(LoginFormWidth));
            }
        }

        /// <summary>
        /// Sets only a top margin, chosen by idiom and platform: tablets get 72 on iOS and 60 on
        /// Android, TVs get 132 and 92, and other idioms get 0. Landscape then subtracts 52. For
        /// example, an iOS tablet in landscape ends at 72 - 52 = 20, while a phone in landscape
        /// ends at -52.
        /// </summary>
        public Thickness LoginFormMargin
        {
            get
            {
                var margin = new Thickness(0);
                // The NorsaLin theme always uses a zero margin, skipping the device and
                // orientation adjustments.
                if (CurrentTheme == Constants.AppThemes.ThemeTypes.NorsaLin)
                {
                    return margin;
                }

                if (Plugin.DeviceInfo.CrossDeviceInfo.Current.Idiom == Plugin.DeviceInfo.Abstractions.Idiom.Tablet)
                {
                    if (Plugin.DeviceInfo.CrossDeviceInfo.Current.Platform == Plugin.DeviceInfo.Abstractions.Platform.iOS)
                    {
                        margin = new Thickness(0, 72, 0, 0);
                    }

                    if (Plugin.DeviceInfo.CrossDeviceInfo.Current.Platform == Plugin.DeviceInfo.Abstractions.Platform.Android)
                    {
                        margin = new Thickness(0, 60, 0, 0);
                    }
                }

                if (Plugin.DeviceInfo.CrossDeviceInfo.Current.Idiom == Plugin.DeviceInfo.Abstractions.Idiom.TV)
                {
                    if (Plugin.DeviceInfo.CrossDeviceInfo.Current.Platform == Plugin.DeviceInfo.Abstractions.Platform.iOS)
                    {
                        margin = new Thickness(0, 132, 0, 0);
                    }

                    if (Plugin.DeviceInfo.CrossDeviceInfo.Current.Platform == Plugin.DeviceInfo.Abstractions.Platform.Android)
                    {
                        margin = new Thickness(0, 92, 0, 0);
                    }
                }

                if (ServiceHelper.DeviceOrientation.GetDeviceOrientation() == DeviceOrientations.Landscape)
                {
                    margin.Top -= 52;
                }

                return margin;
            }
        }

        /// <summary>
        /// Each Show setter clears every step flag first. Setting one to true leaves it the only
        /// visible step, and setting one to false hides all steps.
        /// </summary>
        public bool ShowUsername
        {
            get => showUsername;
            set
            {
                HideAll();
                showUsername = value;
                RaisePropertyChanged(nameof(ShowUsername));
            }
        }

        public bool ShowQuestions
        {
            get => showQuestions;
            set
            {
                HideAll();
                showQuestions = value;
                RaisePropertyChanged(nameof(ShowQuestions));
            }
        }

        public bool ShowPin
        {
            get => showPin;
            set
            {
                HideAll();
                showPin = value;
                RaisePropertyChanged(nameof(ShowPin));
            }
        }

        public bool ShowCustomerSupport
        {
            get => showCustomerSupport;
            set
            {
                HideAll();
                showCustomerSupport = value;
                RaisePropertyChanged(nameof(ShowCustomerSupport));
            }
        }

        public bool ShowChangePassword
        {
            get => showChangePassword;
            set
            {
                HideAll();
                showChangePassword = value;
                RaisePropertyChanged(nameof(ShowChangePassword));
            }
        }

        /// <summary>
        /// Error flag shared by the username, PIN and change-password steps. HideAll does not clear
        /// it, so it persists across step changes until a handler resets it.
        /// </summary>
        public bool IncorrectUser
        {
            get => incorrectUser;
            set
            {
                incorrectUser = value;
                RaisePropertyChanged(nameof(IncorrectUser));
            }
        }

        public string Username
        {
            get => username;
            set
            {
                username = value;
                RaisePropertyChanged(nameof(Username));
            }
        }

        public string NewPassword
        {
            get => newPassword;
            set
            {
                newPassword = value;
                RaisePropertyChanged(nameof(NewPassword));
            }
        }

        public string NewPasswordConfirmation
        {
            get => newPasswordConfirmation;
            set
            {
                newPasswordConfirmation = value;
                RaisePropertyChanged(nameof(NewPasswordConfirmation));
            }
        }

        public AccountRecoveryChallenge AccountRecoveryChallenge
        {
            get => accountRecoveryChallenge;
            set
            {
                accountRecoveryChallenge = value;
                RaisePropertyChanged(nameof(AccountRecoveryChallenge));
            }
        }

        public string UserFailedMessage
        {
            get => userFailedMessage;
            set
            {
                userFailedMessage = value;
                RaisePropertyChanged(nameof(UserFailedMessage));
            }
        }

        /// <summary>
        /// Private, but it still raises change notification like the public properties.
        /// </summary>
        private ChangePasswordRequest ChangePasswordRequest
        {
            get => changePasswordRequest;
            set
            {
                changePasswordRequest = value;
                RaisePropertyChanged(nameof(ChangePasswordRequest));
            }
        }

        public string ChangePasswordFailedMessage
        {
            get => changePasswordFailedMessage;
            set
            {
                changePasswordFailedMessage = value;
                RaisePropertyChanged(nameof(ChangePasswordFailedMessage));
            }
        }

        public ICommand CancelClickedCommand { get; }

        public ICommand BeginClickedCommand { get; }

        public ICommand QuestionNextClickedCommand { get; }

        public ICommand PhoneSupportClickedCommand { get; }

        public ICommand EmailSupportClickedCommand { get; }

        public ICommand VerifyPinClickedCommand { get; }

        public ICommand ChangePasswordClickedCommand { get; }

        /// <summary>
        /// The starting challenge is an empty object, so later steps can read its fields before any
        /// server reply has replaced it.
        /// </summary>
        public ForgotPasswordPageModel(ISecurityService securityService)
            : base("Unknown Page", false)
        {
            ShowUsername = true;
            CancelClickedCommand = new Command(CancelClicked);
            BeginClickedCommand = new Command(BeginClicked);
            QuestionNextClickedCommand = new Command(QuestionNextClicked);
            PhoneSupportClickedCommand = new Command(PhoneSupportClicked);
            EmailSupportClickedCommand = new Command(EmailSupportClicked);
            VerifyPinClickedCommand = new Command(VerifyPinClicked);
            ChangePasswordClickedCommand = new Command(ChangePasswordClicked);

            // Endpoint paths are relative to the client service's base; the PIN check appends its
            // own segments to the first one.
            passwordRecoveryEndpoint = ClientService.AppEndpoint<AccountRecoveryChallenge>("SecuritySettings/PasswordRecovery/");
            answerEndpoint = ClientService.AppEndpoint<AccountRecoveryChallenge>("SecuritySettings/PasswordRecovery/AnswerQuestion");
            changePasswordEndpoint = ClientService.AppEndpoint<ChangePasswordRequest>("SecuritySettings/PasswordRecovery/Reset");
            this.securityService = securityService;
            AccountRecoveryChallenge = new AccountRecoveryChallenge();
        }

        /// <summary>
        /// Leaves the recovery flow and returns to the login page without changing any state here.
        /// </summary>
        public async void CancelClicked()
        {
            await NavigationService.GoToLogin();
        }

        /// <summary>
        /// Looks up the challenge for the entered username. If the response or its result is null,
        /// the username step stays shown and no error flag or message is set.
        /// </summary>
        public async void BeginClicked()
        {
            IsLoadingData = true;
            // The error notice is off so an unknown user surfaces only through IncorrectUser
            // and UserFailedMessage.
            var response = await passwordRecoveryEndpoint.GetAsync(
                username, silent: true);
            if (response?.Result != null)
            {
                IncorrectUser = false;
                AccountRecoveryChallenge = response.Result;
                // The server reports a missing recovery method only through failureReason text, so
                // this substring must match it exactly; a null failureReason with success false
                // is treated as an incorrect user.
                if (AccountRecoveryChallenge.success == false)
                {
                    UserFailedMessage = AccountRecoveryChallenge.failureReason;
                    if (UserFailedMessage?.Contains("No recovery method") == true)
                    {
                        // SetRecoveryOption may choose a step from the challenge fields, but
                        // ShowCustomerSupport is set right after and clears it. On this branch the
                        // support step is always the one shown.
                        SetRecoveryOption();
                        ShowCustomerSupport = true;
                    }
                    else
                    {
                        IncorrectUser = true;
                    }
                }
                else
                {
                    // A successful lookup moves straight to whichever step the challenge fields
                    // select.
                    SetRecoveryOption();
                }
            }
            IsLoadingData = false;
        }

        /// <summary>
        /// Posts the whole current challenge back, including any answer fields the page has bound
        /// into it, and lets the reply choose the next step, which can be another question. The
        /// reply's success flag is not checked here. If the response is null, the question step
        /// stays as it was.
        /// </summary>
        public async void QuestionNextClicked()
        {
            IsLoadingData = true;
            var response = await answerEndpoint.PostAsync(AccountRecoveryChallenge);
            if (response?.Result != null)
            {
                AccountRecoveryChallenge = response.Result;
                SetRecoveryOption();
            }

            IsLoadingData = false;
        }

        /// <summary>
        /// Writes the backing fields directly rather than calling the setters, because each setter
        /// calls HideAll and would recurse. It then notifies all five properties so the view drops
        /// every step.
        /// </summary>
        public void HideAll()
        {
            showUsername = false;
            showQuestions = false;
            showPin = false;
            showCustomerSupport = false;
            showChangePassword = false;
            RaisePropertyChanged(nameof(ShowUsername));
            RaisePropertyChanged(nameof(ShowQuestions));
            RaisePropertyChanged(nameof(ShowPin));
            RaisePropertyChanged(nameof(ShowCustomerSupport));
            RaisePropertyChanged(nameof(ShowChangePassword));
        }

        /// <summary>
        /// Checks the fields in priority order: question text, then PIN destination, then recovery
        /// token, then support. For example, a challenge with both questionText and pinSentTo shows
        /// the question. A null challenge leaves the current step unchanged.
        /// </summary>
        public void SetRecoveryOption()
        {
            if (AccountRecoveryChallenge != null)
            {
                if (!String.IsNullOrEmpty(AccountRecoveryChallenge.questionText))
                {
                    ShowQuestions = true;
                }
                else if (!String.IsNullOrEmpty(AccountRecoveryChallenge.pinSentTo))
                {
                    ShowPin = true;
                }
                else if (!String.IsNullOrEmpty(AccountRecoveryChallenge.changePasswordRecoveryToken))
                {
                    ShowChangePassword = true;
                }
                else
                {
                    ShowCustomerSupport = true;
                }
            }
        }

        /// <summary>
        /// Opens the device dialer with a fixed number. Every exception is caught and ignored, so
        /// on a device without a dialer the tap does nothing.
        /// </summary>
        public void PhoneSupportClicked()
        {
            try
            {
                PhoneDialer.Open("800-555-0100");
            }
            catch (ArgumentNullException)
            {
                // Number was null or white space
            }
            catch (FeatureNotSupportedException)
            {
                // Phone Dialer is not supported on this device.
            }
            catch (Exception)
            {
                // Other error has occurred.
            }
        }

        /// <summary>
        /// Opens the mail composer with a fixed subject and recipient. Failures are caught and
        /// ignored, so no error reaches the page.
        /// </summary>
        public async void EmailSupportClicked()
        {
            try
            {
                await Email.ComposeAsync(new EmailMessage
                {
                    Subject = "Recover Password",
                    To = new List<string> { "support@helpdesk.example" }
                });
            }
            catch (FeatureNotSupportedException)
            {
                // Email is not supported on this device
            }
            catch (Exception)
            {
                // Some other exception occurred
            }
        }

        /// <summary>
        /// Sends the PIN as path segments after the username. For example, user "user1" with PIN
        /// 1234 requests "user1/VerifyPin/1234" under the recovery endpoint. On failure the reply
        /// still replaces the challenge, but SetRecoveryOption is not called, so the PIN step stays
        /// visible with the error flag set.
        /// </summary>
        public async void VerifyPinClicked()
        {
            IsLoadingData = true;
            // Cleared first so an error from an earlier attempt does not stay shown while this
            // request runs.
            IncorrectUser = false;
            var response = await passwordRecoveryEndpoint.GetAsync($"{username}/VerifyPin/{AccountRecoveryChallenge.Pin}", silent: true);
            if (response?.Result != null)
            {
                AccountRecoveryChallenge = response.Result;
                if (AccountRecoveryChallenge.success == true)
                {
                    SetRecoveryOption();
                }
                else
                {
                    IncorrectUser = true;
                }
            }
            IsLoadingData = false;
        }

        /// <summary>
        /// Does nothing but toggle the loading flag when either password field or the recovery
        /// token is empty. In that case no message is set and no request is sent.
        /// </summary>
        public async void ChangePasswordClicked()
        {
            IsLoadingData = true;
            IncorrectUser = false;
            if (!string.IsNullOrEmpty(NewPassword) && !string.IsNullOrEmpty(NewPasswordConfirmation) && !string.IsNullOrEmpty(AccountRecoveryChallenge.changePasswordRecoveryToken))
            {
                ChangePasswordRequest = new ChangePasswordRequest
                {
                    NewPassword = NewPassword,
                    RecoveryToken = AccountRecoveryChallenge.changePasswordRecoveryToken
                };

                // A mismatch is caught locally without a server call. The request object is still
                // built and marked as failed, and the fixed message is shown.
                if (!NewPassword.Equals(NewPasswordConfirmation))
                {
                    ChangePasswordFailedMessage = "Passwords Do Not Match!";
                    IncorrectUser = true;
                    ChangePasswordRequest.success = false;
                }
                else
                {
                    // When a reply arrives, the server's failureReason becomes the shown message,
                    // which may be null when the reset succeeds.
                    var response = await changePasswordEndpoint.PostAsync(ChangePasswordRequest, silent: true);
                    if (response?.Result != null)
                    {
                        ChangePasswordRequest = response.Result;
                        ChangePasswordFailedMessage = ChangePasswordRequest.failureReason;
                        if (ChangePasswordRequest.success == true)
                        {
                            Logger.LogEvent(SecurityEventLoggingInfo.CreateAppCenterEvent(SecurityEventLoggingInfo.ActionTypes.UpdatePassword));
                            // Stored biometric credentials are removed once the reset succeeds,
                            // before signing in with the new password.
                            securityService.RemoveBiometricsCredentials();
                            // Signs in with the username and new password so the user can land on
                            // the home and custom landing pages without typing them again. If
                            // either navigation throws, the user gets an alert and the login page
                            // instead.
                            var user = await ClientService.LoginAsync(Username, NewPassword);
                            if (user?.IsAuthorized ?? false)
                            {
                                try
                                {
                                    Logger.LogEvent(CustomEventLoggingInfo.CreateAmplitudeEvent(Constants.Logging.AmplitudeEvents.Login));
                                    await NavigationService.GoToHome();
                                    await NavigationService.GoToCustomLandingPage();
                                }
                                catch (Exception)
                                {
                                    DisplayAlert("Password Updated", "Your password has been updated.");
                                    await NavigationService.GoToLogin();
                                }
                            }
                            else
                            {
                                // Sign-in was not authorized, but the reset itself succeeded. The
                                // alert and the navigation to login run on the main thread.
                                Device.BeginInvokeOnMainThread(async () =>
                                {
                                    DisplayAlert("Password Updated", "Your password has been updated.");
                                    await NavigationService.GoToLogin();
                                });
                            }

                        }
                        else if (ChangePasswordRequest.success == false)
                        {
                            // Only an explicit false sets the error flag; a null success leaves
                            // the page as it is, with only the server's message updated.
                            IncorrectUser = true;
                        }
                    }

                }
            }

            // Reached on every path through the method, including the empty-field, mismatch and
            // null-response cases.
            IsLoadingData = false;
        }
    }
}
