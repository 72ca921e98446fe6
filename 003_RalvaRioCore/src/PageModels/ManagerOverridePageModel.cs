/*
 * Backs a popup that asks for a user name and password, posts them to the "User" endpoint and
 * decides whether the returned user may override. The decision comes from a callback: by default
 * CanOverride, which requires the Manager permission, or one the caller passes in InitArgs. On
 * approval the popup is closed and the authorized User is handed back to the calling page through
 * reverseInit; otherwise ValidationMessage shows the reason. ValidationMessage starts at a
 * placeholder, and HasErrors is true only while it differs from that placeholder.
 */
using RalvaRio.Core.Rules;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ServiceInterfaces;
using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace RalvaRio.Core.PageModels
{
    public class ManagerOverridePageModel : DataAwarePageModel
    {
        #region Private Properties
        private Func<User, CanOverrideResult> CanOverrideCallback;
        private IEndpointService<UserRoles> userEndpoint;
        #endregion

        #region Constants
        private const string VALIDATION_MESSAGE_PLACEHOLDER = "This is the validation message placeholder.";
        #endregion

        #region Public Properties
        /// <summary>
        /// Each credential setter re-evaluates OverrideCommand, so the button is enabled only when
        /// both fields hold non-whitespace text.
        /// </summary>
        public string UserName
        {
            get { return userName; }
            set
            {
                userName = value;
                RaisePropertyChanged(nameof(UserName));
                OverrideCommand.ChangeCanExecute();
            }
        }

        public string Password
        {
            get { return password; }
            set
            {
                password = value;
                RaisePropertyChanged(nameof(Password));
                OverrideCommand.ChangeCanExecute();
            }
        }

        /// <summary>
        /// Compares against the placeholder rather than against null, so any other value, null
        /// included, counts as an error.
        /// </summary>
        public bool HasErrors => ValidationMessage != VALIDATION_MESSAGE_PLACEHOLDER;

        public string ValidationMessage
        {
            get { return validationMessage; }
            set
            {
                validationMessage = value;
                RaisePropertyChanged(() => ValidationMessage);
                RaisePropertyChanged(() => HasErrors);
            }
        }

        public ExtendedCommand OverrideCommand
        {
            get { return overrideCommand; }
            set
            {
                overrideCommand = value;
                RaisePropertyChanged(() => OverrideCommand);
            }
        }

        public ICommand CloseCommand
        {
            get { return closeCommand; }
            set
            {
                closeCommand = value;
                RaisePropertyChanged(() => CloseCommand);
            }
        }
        #endregion
        #region Private Properties

        private string userName;
        private string password;
        private string validationMessage = VALIDATION_MESSAGE_PLACEHOLDER;
        private ExtendedCommand overrideCommand;
        private ICommand closeCommand;
        #endregion

        #region Constructor
        public ManagerOverridePageModel()
        {
            userEndpoint = ClientService.AppEndpoint<UserRoles>("User");
            OverrideCommand = new ExtendedCommand(Override, OverrideCanExecute);
            CloseCommand = new ExtendedCommand(Cancel);
            // Sets the default rule; InitializeData may replace it before the command runs.
            CanOverrideCallback = CanOverride;
        }
        #endregion

        #region Override Methods
        public override Task<bool> InitializeData(object initData)
        {
            var args = initData as InitArgs;

            // A null or differently typed initData keeps the default manager check.
            if (args?.CanOverrideCallback != null)
            {
                CanOverrideCallback = args.CanOverrideCallback;
            }

            return Task.FromResult(true);
        }

        /// <summary>
        /// Releases the endpoint and drops the callback and commands only on the first explicit
        /// dispose; the base class is called every time.
        /// </summary>
        public override void Dispose(bool disposing)
        {
            if (!IsDisposed)
            {
                if (disposing)
                {
                    userEndpoint?.Dispose();
                    userEndpoint = null;
                    CanOverrideCallback = null;
                    CloseCommand = null;
                    OverrideCommand = null;
                }
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Commands
        private async void Override()
        {
            // Starts as a generic message and is replaced before each deliberate throw, so the
            // catch shows the most specific message reached.
            var errorMessage = string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "validate the user credentials");

            try
            {
                if (CanOverrideCallback == null)
                {
                    return;
                }

                // Clears any earlier error before the request is sent.
                ValidationMessage = VALIDATION_MESSAGE_PLACEHOLDER;
                IsLoadingData = true;

                UserRequest request = new UserRequest
                {
                    Name = UserName,
                    Password = Password
                };

                DefaultResponse<UserRoles> response = await userEndpoint.PostAsync<UserRoles, UserRequest>(request);
                // A failed or empty response is reported as an unknown error, not as bad
                // credentials.
                if (response?.Success != true || response?.Result == null)
                {
                    errorMessage = "An unknown exception occurred while trying to validate the user credentials.";
                    throw new Exception(errorMessage);
                }

                // A result with id 0 is treated as no matching user.
                if (response.Result.id == 0)
                {
                    errorMessage = "Invalid credentials.";
                    throw new Exception(errorMessage);
                }

                User user = new User
                {
                    IsAuthorized = true,
                    OriginalUser = response.Result /* Use the result from the User End-point which contains roles & permissions */
                };

                // A refusal with no message leaves the placeholder in place, so HasErrors stays
                // false and the popup stays open.
                CanOverrideResult overrideResult = CanOverrideCallback(user);
                if (overrideResult.CanOverride)
                {
                    await NavigationService.PopPopupPage(animate: false, dispose: true, reverseInit: user);
                }
                else if (!string.IsNullOrEmpty(overrideResult.Message))
                {
                    ValidationMessage = overrideResult.Message;
                }
            }
            catch (Exception ex)
            {
                ValidationMessage = errorMessage;
                // The catch covers errors from the post as well as the deliberate throws. The
                // finally block clears IsLoadingData even on the early return when no callback is
                // set.
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType()), ValidationMessage));
            }
            finally
            {
                IsLoadingData = false;
            }
        }

        private bool OverrideCanExecute()
        {
            return !string.IsNullOrWhiteSpace(UserName) && !string.IsNullOrWhiteSpace(Password);
        }

        private CanOverrideResult CanOverride(User user)
        {
            CanOverrideResult overrideResult = new CanOverrideResult();

            // Reads permissions from OriginalUser, which Override fills with the endpoint result.
            if (!UserRules.HasOriginalPermission(user, Permissions.Manager))
            {
                overrideResult.Message = "User is not a manager for this company.";
                return overrideResult;
            }

            overrideResult.CanOverride = true;
            return overrideResult;
        }

        /// <summary>
        /// Closes the popup without passing a reverseInit value, so no user is handed back.
        /// </summary>
        private async void Cancel()
        {
            await NavigationService.PopPopupPage(animate: false, dispose: true);
        }
        #endregion

        #region Nested Helper Classes
        /// <summary>
        /// Helper class to send up override settings
        /// </summary>
        public class InitArgs
        {
            /// <summary>
            /// The callback used to determine if the user is authorized to override
            /// </summary>
            public Func<User, CanOverrideResult> CanOverrideCallback { get; set; }
        }

        /// <summary>
        /// Helper class to return the callback result and a message if the user cannot override.
        /// </summary>
        public class CanOverrideResult
        {
            /// <summary>
            /// Defaults to false, so a result is a refusal unless this is set to true.
            /// </summary>
            public bool CanOverride { get; set; }
            public string Message { get; set; }
        }
        #endregion
    }
}
