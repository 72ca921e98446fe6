/*
 * Local storage contract with save, retrieve and clear calls for login credentials, the last user
 * id, the rotation setting and the custom home page, and save and retrieve calls for the
 * biometrics choice. It adds generic keyed storage in a plain form and a secure form. Secure calls
 * are asynchronous, while the plain keyed calls are synchronous.
 */
using static RalvaRio.Util.Helpers.Constants;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using System.Threading.Tasks;

namespace RalvaRio.Util.ServiceInterfaces
{
    public interface IPersistenceService
    {
        Task<bool> HasLoginCredentials();
        Task SaveLoggedInUser(User user);
        Task<User> RetrieveLoggedInUser();
        /// <summary>
        /// Takes a User, but RetrieveLastLoggedInUser returns a UserInfo, so a round trip yields a
        /// different type.
        /// </summary>
        Task SaveLastLoggedInUser(User user);
        Task<UserInfo> RetrieveLastLoggedInUser();
        void ClearLoginCredentials();

        bool HasLastUserId();
        void SaveLastUserId(string userId);
        string RetrieveLastUserId();
        void ClearLastUserId();

        void SaveRotationEnabled(bool rotation);
        bool RetrieveRotationEnabled();
        void ClearRotationEnabled();

        void SaveCustomHomePage(string homePage);
        string RetrieveCustomHomePage();
        void ClearCustomHomePage();

        BiometricsSettingTypes BiometricsSetting();
        void SaveBiometricsSetting(BiometricsSettingTypes setting);

        /// <summary>
        /// Save and Retrieve restrict T to reference types, while SaveValue and RetrieveValue
        /// accept any T, including value types.
        /// </summary>
        void Save<T>(string key, T value) where T : class;
        T Retrieve<T>(string key) where T : class;

        void SaveValue<T>(string key, T value);
        T RetrieveValue<T>(string key);

        /// <summary>
        /// The secure variants split the same way, with class-constrained SaveSecure and
        /// RetrieveSecure and unconstrained SaveSecureValue and RetrieveSecureValue.
        /// </summary>
        Task SaveSecure<T>(string key, T value) where T : class;

        Task<T> RetrieveSecure<T>(string key) where T : class;

        Task SaveSecureValue<T>(string key, T value);
        Task<T> RetrieveSecureValue<T>(string key);
    }
}
