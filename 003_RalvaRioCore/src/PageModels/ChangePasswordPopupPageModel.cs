/*
 * Runs a change-password popup. On Init it fetches the server's password criteria to build a hint
 * and enable a length check. SubmitClicked runs the local checks in VerifyPassword and only then
 * posts the current and new passwords to the ChangePassword endpoint. A failed result shows the
 * server's reasons and leaves the popup open. A successful one logs a security event, clears
 * stored biometric credentials and closes the popup.
 */
using RalvaRio.Core.Models;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ServiceInterfaces;
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace RalvaRio.Core.PageModels
{
    public class ChangePasswordPopupPageModel : BasePageModel
    {
        /// <summary>
        /// Both endpoints are created in the constructor, so they exist before Init's criteria
        /// request runs.
        /// </summary>
        private IEndpointService<ChangePasswordCriteria> changePasswordCriteriaEndpoint;
        private IEndpointService<ChangePasswordModel> changePasswordEndpoint;

        string newPassword;
        public string NewPassword
        {
            get => newPassword; set
            {
                newPassword = value;
                RaisePropertyChanged(nameof(NewPassword));
            }
        }

        string reNewPassword;
        public string ReNewPassword
        {
            get => reNewPassword; set
            {
                reNewPassword = value;
                RaisePropertyChanged(nameof(ReNewPassword));
            }
        }

        string currentPassword;
        public string CurrentPassword
        {
            get => currentPassword; set
            {
                currentPassword = value;
                RaisePropertyChanged(nameof(CurrentPassword));
            }
        }

        string passwordErrorMessage;
        public string PasswordErrorMessage
        {
            get => passwordErrorMessage; set
            {
                passwordErrorMessage = value;
                RaisePropertyChanged(nameof(PasswordErrorMessage));
            }
        }

        /// <summary>
        /// Stays null if the criteria request fails or returns no result, in which case neither the
        /// hint nor the length check is used.
        /// </summary>
        ChangePasswordCriteria passwordCriteria;
        string passwordCriteriaMessage;
        public string PasswordCriteriaMessage
        {
            get { return passwordCriteriaMessage; }
            set
            {
                passwordCriteriaMessage = value;
                RaisePropertyChanged(nameof(PasswordCriteriaMessage));
            }
        }

        public ICommand SubmitCommand { get; }
        public ICommand CloseCommand { get; }
        public ChangePasswordPopupPageModel() : base("Unknown Page")
        {
            SubmitCommand = new Command(SubmitClicked);
            CloseCommand = new Command(CloseClicked);

            changePasswordEndpoint = ClientService.AppEndpoint<ChangePasswordModel>("ChangePassword");
            changePasswordCriteriaEndpoint = ClientService.AppEndpoint<ChangePasswordCriteria>("ChangePassword/GetPasswordCriteria");

            
        }

        public override async void Init(object initData)
        {
            base.Init(initData);
            // Until this response arrives, passwordCriteria stays null and VerifyPassword skips
            // the length check.
            DefaultResponse<ChangePasswordCriteria> criteriaResponse = await changePasswordCriteriaEndpoint.GetAsync(false);
            if (criteriaResponse != null && criteriaResponse.Result!=null)
            {
                passwordCriteria = criteriaResponse.Result;
                var complexity = string.Join(" ", passwordCriteria.PasswordComplexities);
                // For example, a minimum of 8, a maximum of 20 and complexities "One digit." and
                // "One capital." give "Your passwords must be 8 to 20 characters long. One digit.
                // One capital."
                PasswordCriteriaMessage = "Your passwords must be " + passwordCriteria.MinimumPasswordLength + " to " + passwordCriteria.MaximumPasswordLength + " characters long. " + complexity;
            }
        }

        private async void SubmitClicked()
        {
            if(VerifyPassword())
            {
                ChangePasswordModel model = new ChangePasswordModel
                {
                    OriginalPassword = CurrentPassword,
                    NewPassword = NewPassword
                };

                DefaultResponse<ChangePasswordModel> changePasswordResponse = await changePasswordEndpoint.PostAsync(model);
                // A null response or result leaves the popup open and shows no new error.
                if(changePasswordResponse != null && changePasswordResponse.Result != null)
                {
                    ChangePasswordModel result = changePasswordResponse.Result;
                    // Success is nullable, and a missing value counts as failure, the same as
                    // false.
                    if(result.Success == null || result.Success == false)
                    {                        
                        // Joins each server failure reason with spaces and appends a retry prompt.
                        var failureReason = string.Join(" ", result.FailureReasons) + " Please re-type and submit again.";
                        PasswordErrorMessage = failureReason;
                    }
                    else
                    {
                        Logger.LogEvent(SecurityEventLoggingInfo.CreateAppCenterEvent(SecurityEventLoggingInfo.ActionTypes.ChangePassword));

                        // Biometric credentials are cleared only after the server confirms the
                        // change, and before the popup closes.
                        Util.Helpers.ServiceHelper.SecurityService.RemoveBiometricsCredentials();

                        await NavigationService.PopPopupPage();
                    }
                }
            }
        }

        private async void CloseClicked()
        {
            await NavigationService.PopPopupPage();
        }

        /// <summary>
        /// Checks run in order, and the first failing one sets PasswordErrorMessage and stops. The
        /// order is blank fields, then mismatch, then length. Bounds are inclusive: with a minimum
        /// of 8, an 8-character password passes and a 7-character one fails.
        /// </summary>
        private bool VerifyPassword()
        {
            if (string.IsNullOrEmpty(CurrentPassword) || string.IsNullOrEmpty(NewPassword) || string.IsNullOrEmpty(ReNewPassword))
            {
                PasswordErrorMessage = "Please complete all fields and submit again.";
                return false;
            }
            else if (NewPassword != ReNewPassword)
            {
                PasswordErrorMessage = "The Passwords provided do not match. Please re-type and submit again.";
                return false;
            }
            else if (passwordCriteria != null && (NewPassword.Length < passwordCriteria.MinimumPasswordLength || NewPassword.Length > passwordCriteria.MaximumPasswordLength))
            {
                PasswordErrorMessage = "The Password must be " + passwordCriteria.MinimumPasswordLength + " to " + passwordCriteria.MaximumPasswordLength + " characters in length. Please re-type and submit again.";
                return false;
            }
            
            return true;
        }

    }
}
