/*
 * Security contract covering the biometrics setting and its availability, SSO web-auth callback
 * URLs, credentials stored and removed behind biometrics, and string encryption and decryption
 * that can require biometric confirmation.
 */
using RalvaRio.Util.Models.Security;
using static RalvaRio.Util.Models.Security.Biometrics;
using System;
using System.Threading.Tasks;

namespace RalvaRio.Util.ServiceInterfaces
{
    public interface ISecurityService
    {
        BiometricsSettingTypes BiometricsSetting { get; set; }
        bool IsBiometricsAvailable { get; }
        bool CanUseBiometrics { get; }
        bool IsSsoBiometricsAvailable { get; }
        bool CanUseSsoBiometrics { get; }

        string SsoWebAuthCallbackUrl { get; }
        string SsoWebAuthLogoutCallbackUrl { get; }

        string SupportedBiometricsDescription { get; }

        AuthTypes SupportedBiometrics();

        /// <summary>
        /// ConfirmBiometrics delivers its AuthResult through a callback, while
        /// OnBiometricsConfirmed returns one as a task.
        /// </summary>
        Task ConfirmBiometrics(AuthRequest request, Action<AuthResult> resultCallback);
        Task<AuthResult> OnBiometricsConfirmed(AuthRequest authRequest);

        Task<Credentials> GetBiometricsCredentials();
        Task SaveBiometricsCredentials(Credentials credentials, Action<AuthResult> onAuthResult);
        void RemoveBiometricsCredentials();
        void ResetBiometrics();

        Task CompanyChanged(int userId, int companyId, int childCompanyId);

        /// <summary>
        /// On both Encrypt and Decrypt, useBiometrics defaults to false and authReuseDuration
        /// defaults to -1.
        /// </summary>
        Task<CryptoResult> Encrypt(string plainText, bool useBiometrics = false, int authReuseDuration = -1);
        Task<CryptoResult> Decrypt(string encryptedText, bool useBiometrics = false, int authReuseDuration = -1);
    }
}
