/*
 * Base class for platform security services; it keeps biometrics-protected login credentials in
 * Xamarin.Essentials SecureStorage and tracks the user's biometrics setting. Subclasses supply
 * biometric detection, the biometric prompt, encryption and reset, while this class stores the
 * resulting Credentials as JSON under a fixed key. Saving credentials first runs
 * OnBiometricsConfirmed, stores a successful result, and on an invalid-key error falls back to
 * ConfirmBiometrics. Changing the setting saves it, resets biometrics, rewrites the
 * remembered-password expiry of a saved non-SSO user and logs an enable or disable event.
 * Credential operations catch and log exceptions rather than throw them.
 */
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.Models.Security;
using static RalvaRio.Util.Models.Security.Biometrics;
using RalvaRio.Util.ServiceInterfaces;
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;
using static RalvaRio.Util.Models.Security.Biometrics.AuthResult;
using Credentials = RalvaRio.Util.Models.Security.Biometrics.Credentials;
using Constants = RalvaRio.Util.Helpers.Constants;
using RalvaRio.Util.Helpers;

namespace RalvaRio.Core.Services
{
    public abstract class SecurityService : BaseService, ISecurityService
    {
        protected readonly IAppService AppService;
        protected readonly IPersistenceService PersistenceService;
        protected readonly INavigationService NavigationService;

        /// <summary>
        /// There are two SecureStorage keys, one for biometrics-protected data and one for other
        /// secure data; GetStoreKey picks between them.
        /// </summary>
        protected const string BIOMETRICS_STORE_KEY = "alnovia-en-bm";
        protected const string SEC_STORE_KEY = "alnovia-en-sec";

        protected const int BIOMETRICS_AUTH_KEY_REUSE_DURATION = 5;

        public virtual string SsoWebAuthCallbackUrl => AppService.CustomUriScheme + "://sso";
        public virtual string SsoWebAuthLogoutCallbackUrl => AppService.CustomUriScheme + "://sso/logout";

        public abstract AuthTypes SupportedBiometrics();
        public abstract Task ConfirmBiometrics(AuthRequest request, Action<AuthResult> resultCallback);
        public abstract Task<AuthResult> OnBiometricsConfirmed(AuthRequest authRequest);
        public abstract void ResetBiometrics();
        public abstract Task<CryptoResult> Encrypt(string plainText, bool useBiometrics, int authReuseDuration = -1);
        public abstract Task<CryptoResult> Decrypt(string encryptedText, bool useBiometrics, int authReuseDuration = -1);

        /// <summary>
        /// Biometrics are available when the platform reports a type other than None; using them
        /// also requires the saved setting not to be NotUsed.
        /// </summary>
        public virtual bool IsBiometricsAvailable => SupportedBiometrics() != AuthTypes.None;
        public virtual bool CanUseBiometrics => IsBiometricsAvailable && BiometricsSetting != BiometricsSettingTypes.NotUsed;

        /// <summary>
        /// The SSO variants default to the same checks as the general ones.
        /// </summary>
        public virtual bool IsSsoBiometricsAvailable => IsBiometricsAvailable;
        public virtual bool CanUseSsoBiometrics => IsSsoBiometricsAvailable && BiometricsSetting != BiometricsSettingTypes.NotUsed;

        public virtual string SupportedBiometricsDescription => RalvaRio.Util.Helpers.UtilsHelper.EnumUtility.GetDescription(SupportedBiometrics());

        public BiometricsSettingTypes BiometricsSetting
        {
            // Reads and writes go straight to PersistenceService; nothing is cached in this class.
            get => PersistenceService.BiometricsSetting();
            set
            {
                // save the setting
                BiometricsSettingTypes setting = value;
                PersistenceService.SaveBiometricsSetting(setting);

                // biometrics config changed, cached auth token no longer valid
                ResetBiometrics();

                ThreadHelper.Wait(async () =>
                {
                    if (await PersistenceService.HasLoginCredentials())
                    {
                        User user = await PersistenceService.RetrieveLoggedInUser();

                        // For a saved non-SSO user, the expiry is cleared to MinValue and set to
                        // MaxValue only when RememberPassword is on and biometrics are NotUsed, so
                        // enabling biometrics ends expiry-based password remembering.
                        if (string.IsNullOrEmpty(user.SSOAuthToken))
                        {
                            user.RememberPasswordExpiration = DateTime.MinValue;
                        
                            if (user.RememberPassword && setting == BiometricsSettingTypes.NotUsed)
                            {
                                user.RememberPasswordExpiration = DateTime.MaxValue;
                            }
                        
                            await PersistenceService.SaveLoggedInUser(user);
                        }
                    }
                });
                // Any value other than Used, including NotUsed, logs BiometricsDisabled.
                var actionType = value == BiometricsSettingTypes.Used ? SecurityEventLoggingInfo.ActionTypes.BiometricsEnabled : SecurityEventLoggingInfo.ActionTypes.BiometricsDisabled;
                Logger.LogEvent(SecurityEventLoggingInfo.CreateAppCenterEvent(actionType));
            }
        }

        public SecurityService(IAppService appService, IPersistenceService persistenceService, INavigationService navigationService, ILoggingService logger) : base(logger)
        {
            AppService = appService;
            PersistenceService = persistenceService;
            NavigationService = navigationService;
        }

        public string GetStoreKey(bool useBiometrics) => useBiometrics ? BIOMETRICS_STORE_KEY : SEC_STORE_KEY;

        /// <summary>
        /// Returns null when nothing is stored, when the stored string is empty, or when reading or
        /// deserializing throws; the exception is logged.
        /// </summary>
        public async Task<Credentials> GetBiometricsCredentials()
        {
            Credentials credentials = null;

            try
            {
                string json = await SecureStorage.GetAsync(BIOMETRICS_STORE_KEY);
                if (!string.IsNullOrEmpty(json))
                    credentials = JsonConvert.DeserializeObject<Credentials>(json);
            }
            catch (Exception exc)
            {
                LogException(new ExceptionLoggingInfo(exc, Logger.CallerFullName(GetType(), nameof(GetBiometricsCredentials)), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "get the biometrics credentials")));
            }


            return credentials;
        }

        /// <summary>
        /// Whatever the result, OnSaveBiometricsCredentialsResult stores it only on Success. On
        /// Success the callback fires once; on UnresolvedError with InvalidKey, ConfirmBiometrics
        /// runs and its result is stored and then passed on. Any other status never calls
        /// onAuthResult.
        /// </summary>
        public async Task SaveBiometricsCredentials(Credentials credentials, Action<AuthResult> onAuthResult)
        {
            try
            {
                AuthRequest authRequest = AuthRequest.CreateForEncryption(credentials);

                AuthResult authResult = await OnBiometricsConfirmed(authRequest);

                await OnSaveBiometricsCredentialsResult(authResult);

                if (authResult.StatusCode == StatusCodes.Success)
                {
                    onAuthResult?.Invoke(authResult);
                }
                else if (authResult.StatusCode == StatusCodes.UnresolvedError)
                {
                    if (authResult.ErrorCode == ErrorCodes.InvalidKey)
                    {
                        await ConfirmBiometrics(authRequest, async (AuthResult result) =>
                        {
                            await OnSaveBiometricsCredentialsResult(result);
                            onAuthResult?.Invoke(result);
                        });
                    }
                }

            }
            catch (Exception exc)
            {
                LogException(new ExceptionLoggingInfo(exc, Logger.CallerFullName(GetType(), nameof(SaveBiometricsCredentials)), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "save biometrics credentials")));
            }
        }

        /// <summary>
        /// Writes the result's Credentials as JSON under the biometrics key only on Success; other
        /// statuses leave the stored value as it is.
        /// </summary>
        async Task OnSaveBiometricsCredentialsResult(AuthResult authResult)
        {
            if (authResult.StatusCode == StatusCodes.Success)
            {
                string json = JsonConvert.SerializeObject(authResult.Credentials);

                await SecureStorage.SetAsync(BIOMETRICS_STORE_KEY, json);
            }
        }

        /// <summary>
        /// A failure to remove the entry is logged, not thrown.
        /// </summary>
        public void RemoveBiometricsCredentials()
        {
            try
            {
                SecureStorage.Remove(BIOMETRICS_STORE_KEY);
            }
            catch (Exception exc)
            {
                LogException(new ExceptionLoggingInfo(exc, Logger.CallerFullName(GetType(), nameof(RemoveBiometricsCredentials)), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "remove the biometrics credentials")));
            }
        }

        /// <summary>
        /// The stored credentials are moved to the new company only when SSO login is not in use,
        /// biometrics are Used, userId is positive, credentials exist and they belong to that user;
        /// if any check fails, the method returns silently.
        /// </summary>
        public async Task CompanyChanged(int userId, int companyId, int childCompanyId)
        {
            try
            {
                if (NavigationService.IsUsingSsoLogin)
                    return;

                if (BiometricsSetting != BiometricsSettingTypes.Used)
                    return;

                if (userId <= 0)
                    return;

                Credentials credentials = await GetBiometricsCredentials();

                if (credentials == null)
                    return;

                if (userId != credentials.UserId)
                    return;

                // The updated credentials replace the local copy and are then written back over
                // the same key.
                credentials = Credentials.UpdateCompany(credentials, companyId, childCompanyId);

                await SecureStorage.SetAsync(BIOMETRICS_STORE_KEY, JsonConvert.SerializeObject(credentials));
            }
            catch (Exception exc)
            {
                LogException(new ExceptionLoggingInfo(exc, Logger.CallerFullName(GetType(), nameof(CompanyChanged)), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "handle the company change")));
            }
        }
    }
}
