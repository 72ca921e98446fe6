/*
 * Persists app data in two stores. The first is the Xamarin.Forms application Properties
 * dictionary, for plain settings and JSON values. The second is Xamarin.Essentials SecureStorage,
 * where JSON is first passed through the security service's Encrypt and read back through Decrypt.
 * The logged-in user and the last user info go through the secure path. The last user id, rotation
 * flag, custom home page and biometrics setting live in Properties. Each save removes its key
 * before Add, because Add fails on an existing key. Most failures are caught and logged, and
 * readers then get null, false or a default value.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Newtonsoft.Json;
using Xamarin.Essentials;
using RalvaRio.Util;
using RalvaRio.Util.Models;

using Newtonsoft.Json.Serialization;
using Newtonsoft.Json.Converters;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.ServiceInterfaces;

using RalvaRio.Util.Models.Security;

namespace RalvaRio.Core.Services
{
    public class PersistenceService : BaseService, IPersistenceService
    {
        /// <summary>
        /// These key names are used in Properties, in SecureStorage, or in both.
        /// </summary>
        private readonly string USER_CREDENTIALS = "USER_CREDENTIALS";
        private readonly string LAST_USER_ID = "LAST_USER_ID";
        private readonly string LAST_USER_INFO = "LAST_USER_INFO";
        private readonly string ROTATION_ENABLED = "ROTATION_ENABLED";
        private readonly string BIOMETRICS_SETTING = "BIOMETRICS_SETTING";
        private readonly string CUSTOM_HOMEPAGE = "CUSTOM_HOMEPAGE";

        /// <summary>
        /// Resolved from ServiceHelper on each access rather than held by this instance.
        /// </summary>
        private ISecurityService securityService
        {
            get { return  ServiceHelper.SecurityService; }
        }
        
        public PersistenceService(ILoggingService logger)
            : base(logger)
        {            
        }

        public async Task<bool> HasLoginCredentials()
        {
            // The lifted comparison is false when no user comes back or when UserId is not
            // positive.
            return (await RetrieveLoggedInUser())?.UserId > 0;
        }

        public async Task SaveLoggedInUser(User user)
        {
            // Old credentials are removed from both stores first. Because SaveSecure logs its own
            // failures, a failed encryption leaves no stored credentials instead of stale ones.
            ClearLoginCredentials();
            var userStorageInfo = new UserStorageInfo();
            user.MapTo(userStorageInfo);
            await SaveSecure(USER_CREDENTIALS, userStorageInfo);
        }

        public async Task<User> RetrieveLoggedInUser()
        {
            var userStorageInfo = await RetrieveSecure<UserStorageInfo>(USER_CREDENTIALS);
            // The negated comparison covers a missing record, a null UserId, and zero or negative
            // ids. For example, a stored UserId of 0 clears the credentials and returns an empty
            // User rather than null.
            if (!(userStorageInfo?.UserId > 0))
            {
                ClearLoginCredentials();
                return new User();
            }

            return User.MapFrom(userStorageInfo);
        }

        public async Task SaveLastLoggedInUser(User user)
        {
            try
            {
                // The previous record is removed first, so a failed SaveSecure leaves nothing
                // under this key.
                ClearLastLoggedInUser();
                var userInfo = new UserInfo();
                user.MapTo(userInfo);
                await SaveSecure(LAST_USER_INFO, userInfo);
                // SaveSecure swallows its own errors, so this static is set even when the
                // encrypted write did not happen.
                UserLoggingInfo.LastLoggedInUser = userInfo;
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), "SaveLastLoggedInUser")));
            }
        }

        public async Task<UserInfo> RetrieveLastLoggedInUser()
        {
            var lastUserInfo = await RetrieveSecure<UserInfo>(LAST_USER_INFO);
            if (lastUserInfo != null)
            {
                // The loaded copy is always marked as not logged in, whatever was stored.
                lastUserInfo.IsLoggedIn = false;
            }
            // Set even when nothing was stored, so the static becomes null in that case.
            UserLoggingInfo.LastLoggedInUser = lastUserInfo;
            return lastUserInfo;
        }

        public void ClearLoginCredentials()
        {
            try
            {
                // SavePropertiesAsync is not awaited. An error while saving is not caught by this
                // try, and the method returns before the write finishes.
                Xamarin.Forms.Application.Current.Properties.Remove(USER_CREDENTIALS);
                Xamarin.Forms.Application.Current.SavePropertiesAsync();

                SecureStorage.Remove(USER_CREDENTIALS);
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), "ClearLoginCredentials")));
            }
        }

        private void ClearLastLoggedInUser()
        {
            try
            {
                Xamarin.Forms.Application.Current.Properties.Remove(LAST_USER_INFO);
                Xamarin.Forms.Application.Current.SavePropertiesAsync();

                SecureStorage.Remove(LAST_USER_INFO);
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), "ClearLastLoggedInUser")));
            }
        }

        public bool HasLastUserId()
        {
            return Xamarin.Forms.Application.Current.Properties.ContainsKey(LAST_USER_ID);
        }

        public void SaveLastUserId(string userId)
        {
            ClearLastUserId();
            // Add throws if the key already exists, which is why ClearLastUserId runs first.
            Xamarin.Forms.Application.Current.Properties.Add(LAST_USER_ID, userId);
            Xamarin.Forms.Application.Current.SavePropertiesAsync();
        }

        public string RetrieveLastUserId()
        {
            if (HasLastUserId() == false)
            {
                return null;
            }

            // The 0 is always overwritten, because TryGetValue assigns its out argument.
            object savedValue = 0;
            Xamarin.Forms.Application.Current.Properties.TryGetValue(LAST_USER_ID, out savedValue);
            // An empty stored id is treated as absent: the key is removed and null is returned.
            if (string.IsNullOrEmpty((string)savedValue))
            {
                ClearLastUserId();
                return null;
            }

            return (string)savedValue;
        }

        public void ClearLastUserId()
        {
            Xamarin.Forms.Application.Current.Properties.Remove(LAST_USER_ID);
            Xamarin.Forms.Application.Current.SavePropertiesAsync();
        }

        public void SaveRotationEnabled(bool rotation)
        {
            ClearRotationEnabled();
            Xamarin.Forms.Application.Current.Properties.Add(ROTATION_ENABLED, rotation);
            Xamarin.Forms.Application.Current.SavePropertiesAsync();
        }

        public bool RetrieveRotationEnabled()
        {
            // Returns false when no value has been saved.
            bool rotation = false;

            if (Xamarin.Forms.Application.Current.Properties.ContainsKey(ROTATION_ENABLED))
            {
                object savedValue;
                Xamarin.Forms.Application.Current.Properties.TryGetValue(ROTATION_ENABLED, out savedValue);
                rotation = (bool)savedValue;
            }

            return rotation;
        }

        public void ClearRotationEnabled()
        {
            Xamarin.Forms.Application.Current.Properties.Remove(ROTATION_ENABLED);
            Xamarin.Forms.Application.Current.SavePropertiesAsync();
        }

        public void SaveCustomHomePage(string homePage)
        {
            ClearCustomHomePage();
            Xamarin.Forms.Application.Current.Properties.Add(CUSTOM_HOMEPAGE, homePage);
            Xamarin.Forms.Application.Current.SavePropertiesAsync();
        }

        public string RetrieveCustomHomePage()
        {
            if (Xamarin.Forms.Application.Current.Properties.ContainsKey(CUSTOM_HOMEPAGE))
            {
                object savedValue;
                Xamarin.Forms.Application.Current.Properties.TryGetValue(CUSTOM_HOMEPAGE, out savedValue);
                if (string.IsNullOrEmpty((string)savedValue))
                {
                    ClearCustomHomePage();
                    return null;
                }
                return (string)savedValue;
            }

            return null;
        }

        public void ClearCustomHomePage()
        {
            Xamarin.Forms.Application.Current.Properties.Remove(CUSTOM_HOMEPAGE);
            Xamarin.Forms.Application.Current.SavePropertiesAsync();
        }

        public void SaveBiometricsSetting(BiometricsSettingTypes setting)
        {
            ClearBiometricsSetting();
            // The enum is stored as its int value rather than as the enum type.
            Xamarin.Forms.Application.Current.Properties.Add(BIOMETRICS_SETTING, (int)setting);
            Xamarin.Forms.Application.Current.SavePropertiesAsync();
        }

        public BiometricsSettingTypes BiometricsSetting()
        {
            // NotSet is the result when the key is absent.
            var setting = BiometricsSettingTypes.NotSet;

            if (Xamarin.Forms.Application.Current.Properties.ContainsKey(BIOMETRICS_SETTING))
            {
                object savedValue;
                if (Xamarin.Forms.Application.Current.Properties.TryGetValue(BIOMETRICS_SETTING, out savedValue))
                {
                    setting = (BiometricsSettingTypes)savedValue;
                }
            }

            return setting;
        }

        public void ClearBiometricsSetting()
        {
            Xamarin.Forms.Application.Current.Properties.Remove(BIOMETRICS_SETTING);
            Xamarin.Forms.Application.Current.SavePropertiesAsync();
        }



        public void Save<T>(string key, T value) where T : class
        {
            try
            {
                // The value is stored as its JSON text. For example, an object with a Name of "a"
                // is stored as {"Name":"a"}.
                string saveValue = JsonConvert.SerializeObject(value);

                // Remove before Add gives replace semantics, since Add alone would fail on an
                // existing key.
                Xamarin.Forms.Application.Current.Properties.Remove(key);
                Xamarin.Forms.Application.Current.Properties.Add(key, saveValue);
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), "Save"), string.Format(Util.Helpers.Constants.Logging.ExceptionMessages.GenericExceptionFormat, "persist the data for storage key " + key)));
            }
        }

        public T Retrieve<T>(string key) where T : class
        {
            T retVal = null;

            try
            {
                object savedValue;
                Xamarin.Forms.Application.Current.Properties.TryGetValue(key, out savedValue);

                if (savedValue != null)
                {
                    string value = savedValue.ToString();
                    // The stored JSON string is parsed back into T. Malformed JSON lands in the
                    // catch, and the method returns null.
                    retVal = JsonConvert.DeserializeObject<T>(value);
                }
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), "Retrieve"), string.Format(Util.Helpers.Constants.Logging.ExceptionMessages.GenericExceptionFormat, "retrieve the data persisted for storage key " + key), true));
            }

            return retVal;
        }

        /// <summary>
        /// Same as Save but without the class constraint, so value types can be stored. For
        /// example, SaveValue("k", 3) stores the text "3".
        /// </summary>
        public void SaveValue<T>(string key, T value)
        {
            try
            {
                string saveValue = JsonConvert.SerializeObject(value);

                Xamarin.Forms.Application.Current.Properties.Remove(key);
                Xamarin.Forms.Application.Current.Properties.Add(key, saveValue);
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), "SaveValue"), string.Format(Util.Helpers.Constants.Logging.ExceptionMessages.GenericExceptionFormat, "persist the data for storage key " + key)));
            }
        }

        public T RetrieveValue<T>(string key)
        {
            // default(T) is returned for a missing key or a failed parse, for example 0 for int.
            T retVal = default(T);

            try
            {
                object savedValue;
                Xamarin.Forms.Application.Current.Properties.TryGetValue(key, out savedValue);

                if (savedValue != null)
                {
                    string value = savedValue.ToString();
                    retVal = JsonConvert.DeserializeObject<T>(value);
                }
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), "RetrieveValue"), string.Format(Util.Helpers.Constants.Logging.ExceptionMessages.GenericExceptionFormat, "retrieve the data persisted for storage key " + key), true));
            }

            return retVal;
        }


        public async Task SaveSecure<T>(string key, T value) where T : class
        {
            try
            {
                string saveValue = JsonConvert.SerializeObject(value);

                // The JSON text is encrypted before storage, so SecureStorage only ever holds
                // ciphertext for these keys.
                var cryptoResult = await securityService.Encrypt(saveValue, false);
                if (cryptoResult.StatusCode != CryptoResult.StatusCodes.success)
                {
                    // This throw is caught by the method's own catch. Nothing is written, and the
                    // caller sees no exception.
                    throw new Exception("The value could not be encrypted.");
                }

                await SecureStorage.SetAsync(key, cryptoResult.Value);
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), "SaveSecure")));
            }
        }

        public async Task<T> RetrieveSecure<T>(string key) where T : class
        {
            T retVal = null;

            try
            {
                string savedValue = await SecureStorage.GetAsync(key);
                // A missing or empty entry returns null without calling Decrypt.
                if (string.IsNullOrEmpty(savedValue))
                {
                    return retVal;
                }

                var cryptoResult = await securityService.Decrypt(savedValue, false);
                if (cryptoResult.StatusCode != CryptoResult.StatusCodes.success)
                {
                    throw new Exception("The value could not be decrypted.");
                }

                // An empty decrypted text is treated as no value and returns null.
                if (string.IsNullOrEmpty(cryptoResult.Value))
                {
                    return retVal;
                }

                retVal = JsonConvert.DeserializeObject<T>(cryptoResult.Value);
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), "RetrieveSecure")));
            }

            return retVal;
        }


        /// <summary>
        /// The encrypted write path of SaveSecure, without the class constraint, so value types can
        /// also be stored.
        /// </summary>
        public async Task SaveSecureValue<T>(string key, T value)
        {
            try
            {
                string saveValue = JsonConvert.SerializeObject(value);

                var cryptoResult = await securityService.Encrypt(saveValue, false);
                if (cryptoResult.StatusCode != CryptoResult.StatusCodes.success)
                {
                    throw new Exception("The value could not be encrypted.");
                }

                await SecureStorage.SetAsync(key, cryptoResult.Value);
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), "SaveSecureValue")));
            }
        }

        public async Task<T> RetrieveSecureValue<T>(string key)
        {
            // Returned unchanged for a missing entry, an empty decrypted text, or any failure, for
            // example false for bool.
            T retVal = default(T);

            try
            {
                string savedValue = await SecureStorage.GetAsync(key);
                if (string.IsNullOrEmpty(savedValue))
                {
                    return retVal;
                }

                var cryptoResult = await securityService.Decrypt(savedValue, false);
                if (cryptoResult.StatusCode != CryptoResult.StatusCodes.success)
                {
                    throw new Exception("The value could not be decrypted.");
                }

                if (string.IsNullOrEmpty(cryptoResult.Value))
                {
                    return retVal;
                }

                retVal = JsonConvert.DeserializeObject<T>(cryptoResult.Value);
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), "RetrieveSecureValue")));
            }

            return retVal;
        }
    }
}
