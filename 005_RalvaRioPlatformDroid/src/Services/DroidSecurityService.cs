/*
 * Encrypts and decrypts strings on Android with an AES key kept in the Android keystore, and shows
 * a biometric prompt that gates the handling of saved credentials. Init must run first, because it
 * sets the static context and loads the keystore that every other method relies on.
 * ConfirmBiometrics shows the prompt. On success, the nested callback calls the registered
 * security service's OnBiometricsConfirmed, which decrypts the stored password for a login or
 * encrypts a new one for a credentials update. The resulting AuthResult is then handed to the
 * caller's callback. Two keys exist, selected by useBiometrics, and each has its own IV saved as
 * base64 in SecureStorage.
 */
using System;
using System.Threading.Tasks;

using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Security.Keystore;
using Android.Views;

using AndroidX.Biometric;
using AndroidX.Core.Content;

using RalvaRio.Core.Services;
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.Constants.Logging;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.Models.Security;
using static RalvaRio.Util.Models.Security.Biometrics;
using RalvaRio.Util.ServiceInterfaces;

using Java.Lang;
using Java.Security;
using Java.Security.Spec;
using Java.Util.Concurrent;

using Javax.Crypto;
using Javax.Crypto.Spec;

using Xamarin.Essentials;

namespace RalvaRio.Platform.Droid.Services
{
    /// <summary>
    /// Android platform override of SecurityService; Encrypt, Decrypt and ConfirmBiometrics log
    /// their exceptions and report failure through status and error codes instead of throwing.
    /// </summary>
    public class DroidSecurityService : SecurityService
    {
        #region Constructors

        public DroidSecurityService(
            IAppService appService,
            IPersistenceService persistenceService,
            INavigationService navigationService,
            ILoggingService loggingService) : base(appService, persistenceService, navigationService, loggingService)
        {
        }

        /// <summary>
        /// Stores the context and opens the Android keystore in static fields that all instances
        /// share; this must run before any prompt, key or cipher operation, which would otherwise
        /// hit a null context or keystore.
        /// </summary>
        public static void Init(Context context)
        {
            DroidSecurityService.context = context;
            keystore = KeyStore.GetInstance(KEYSTORE_NAME);
            keystore.Load(null);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Maps the detected auth type to display text used in prompt titles and error messages;
        /// with this class's SupportedBiometrics, the result is only "Biometrics" or null.
        /// </summary>
        public override string SupportedBiometricsDescription
        {
            get
            {
                switch (SupportedBiometrics())
                {
                    case AuthTypes.TouchID:
                        return "Fingerprint Scan";
                    case AuthTypes.FaceID:
                        return "Face Scan";
                    case AuthTypes.IrisScan:
                        return "Iris Scan";
                    case AuthTypes.Biometrics:
                        return "Biometrics";
                    default:
                        return null;
                }
            }
        }

        #endregion

        #region Overriden Class Methods

        /// <summary>
        /// Reports Biometrics when the system BiometricManager says authentication can run,
        /// otherwise None; an exception is logged and also yields None.
        /// </summary>
        public override AuthTypes SupportedBiometrics()
        {
            AuthTypes result = AuthTypes.None;

            try
            {
                if (CanPerformBiometricsAuth())
                    result = AuthTypes.Biometrics;
            }
            catch (System.Exception ex)
            {
                LogException(new ExceptionLoggingInfo(
                    ex,
                    Logger.CallerFullName(GetType(), nameof(SupportedBiometrics)),
                    string.Format(ExceptionMessages.GenericExceptionFormat, "get the supported biometrics")
                ));
            }

            return result;
        }

        /// <summary>
        /// Only starts the prompt: a true task result means the prompt was shown, not that the user
        /// passed. The actual outcome arrives later through resultCallback, which also receives an
        /// immediate error result when biometrics are unavailable.
        /// </summary>
        public override Task ConfirmBiometrics(AuthRequest request, Action<AuthResult> resultCallback)
        {
            try
            {
                if (IsBiometricsAvailable == false)
                {
                    resultCallback(new AuthResult
                    {
                        StatusCode = AuthResult.StatusCodes.Error,
                        ErrorMessage = "Biometrics authentication is not available.",
                        FriendlyMessage = "Biometrics authentication is not available.",
                    });
                    return Task.FromResult(false);
                }

                // Copied onto the request so the callback can build its error text without
                // reaching back into the service.
                request.SupportedBiometricsDesc = SupportedBiometricsDescription;

                executor = ContextCompat.GetMainExecutor(context);
                // The stored context must be a FragmentActivity; if it is not, the cast throws,
                // the exception is logged and false is returned without showing a prompt.
                biometricPrompt = new BiometricPrompt((AndroidX.Fragment.App.FragmentActivity)context, executor, new BiometricAuthenticationCallback(request, resultCallback));
                promptInfo = new BiometricPrompt.PromptInfo.Builder()
                                        .SetTitle(AppService.AppName ?? "")
                                        .SetSubtitle(SupportedBiometricsDescription + " Authentication")
                                        .SetDescription($"Login with {SupportedBiometricsDescription}.")
                                        .SetNegativeButtonText("Cancel")
                                        .Build();
                // The prompt is kept in fields while it is showing, and its callbacks run on the
                // main executor obtained above.
                biometricPrompt.Authenticate(promptInfo);

                return Task.FromResult(true);
            }
            catch (System.Exception ex)
            {
                LogException(new ExceptionLoggingInfo(
                    ex,
                    Logger.CallerFullName(GetType(), nameof(ConfirmBiometrics)),
                    string.Format(ExceptionMessages.GenericExceptionFormat, "prompt for biometrics authorization")
                ));
            }

            return Task.FromResult(false);
        }

        /// <summary>
        /// Runs after a successful biometric match: a Login request decrypts the stored password
        /// and an UpdateCredentials request encrypts the plain one, both with the biometric key and
        /// a 16-hour reuse duration. Any other request type returns the preset generic error.
        /// </summary>
        public override async Task<AuthResult> OnBiometricsConfirmed(AuthRequest authRequest)
        {
            AuthResult retVal = new AuthResult
            {
                StatusCode = AuthResult.StatusCodes.Error,
                FriendlyMessage = $"An unknown exception occurred while trying to verify the {SupportedBiometricsDescription}.",
            };

            if (authRequest.AuthRequestType == AuthRequest.RequestTypes.Login)
            {
                CryptoResult cryptoResult = await Decrypt(authRequest.Credentials.EncryptedPassword, true, BIOMETRICS_AUTH_KEY_REUSE_DURATION);
                // CryptoResult's status is converted by its name into AuthResult's status enum,
                // with Error supplied as the default; for example, Success maps to Success.
                retVal.StatusCode = UtilsHelper.EnumUtility.ToEnum(cryptoResult.StatusCode.ToString(), AuthResult.StatusCodes.Error, false);
                retVal.ErrorCode = cryptoResult.ErrorCode;
                if (retVal.StatusCode == AuthResult.StatusCodes.Success)
                {
                    // The friendly message is cleared only on success, so any failure keeps the
                    // generic text set above.
                    retVal.Credentials = Credentials.Decrypted(authRequest.Credentials, cryptoResult.Value);
                    retVal.FriendlyMessage = null;
                }
            }
            else if (authRequest.AuthRequestType == AuthRequest.RequestTypes.UpdateCredentials)
            {
                CryptoResult cryptoResult = await Encrypt(authRequest.Credentials.PlainPassword, true, BIOMETRICS_AUTH_KEY_REUSE_DURATION);
                retVal.StatusCode = UtilsHelper.EnumUtility.ToEnum(cryptoResult.StatusCode.ToString(), AuthResult.StatusCodes.Error, false);
                retVal.ErrorCode = cryptoResult.ErrorCode;
                if (retVal.StatusCode == AuthResult.StatusCodes.Success)
                {
                    retVal.Credentials = Credentials.Encrypted(authRequest.Credentials, cryptoResult.Value);
                    retVal.FriendlyMessage = null;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Clears saved biometric credentials, then deletes the biometric keystore entry together
        /// with its stored IV, so the next biometric encryption generates a new key.
        /// </summary>
        public override void ResetBiometrics()
        {
            RemoveBiometricsCredentials();
            RemoveKey(useBiometrics: true);
        }

        /// <summary>
        /// Turns plainText into UTF-8 bytes, encrypts them with the selected key and returns base64
        /// text. The result starts as Failed and becomes Success only after DoFinal completes.
        /// </summary>
        public override async Task<CryptoResult> Encrypt(string plainText, bool useBiometrics, int authReuseDuration = -1)
        {
            CryptoResult retVal = new CryptoResult
            {
                StatusCode = CryptoResult.StatusCodes.Failed,
            };

            try
            {
                Cipher cipher = await CreateCipher(CipherMode.EncryptMode, useBiometrics, authReuseDuration);

                //Setting input to the inputted plaintext
                byte[] input = System.Text.Encoding.UTF8.GetBytes(plainText);

                //Does the encryption and stores it to rgbEncrypted (output)
                byte[] rgbEncrypted = cipher.DoFinal(input);

                retVal.Value = Convert.ToBase64String(rgbEncrypted);
                retVal.StatusCode = CryptoResult.StatusCodes.Success;
            }
            catch (System.Exception ex)
            {
                // Exception is the fallback code; the two keystore exception types below are
                // narrowed so callers can tell a lapsed authentication from a key that must be
                // replaced.
                retVal.ErrorCode = ErrorCodes.Exception;
                // UserNotAuthenticatedException means the key's authentication requirement was not
                // met. Callers see this as UserNotAuthorized.
                if (ex is Android.Security.Keystore.UserNotAuthenticatedException)
                {
                    retVal.ErrorCode = ErrorCodes.UserNotAuthorized;
                }
                else if (ex is Android.Security.Keystore.KeyPermanentlyInvalidatedException)
                {
                    retVal.ErrorCode = ErrorCodes.KeyInvalidated;
                }

                LogException(new ExceptionLoggingInfo(
                    ex,
                    Logger.CallerFullName(GetType(), nameof(Encrypt)),
                    string.Format(ExceptionMessages.GenericExceptionFormat, "encrypt the text")
                ));
            }

            return retVal;
        }

        /// <summary>
        /// Reverses Encrypt: it base64-decodes the input, decrypts it with the same key and the
        /// stored IV, and reads the bytes back as UTF-8 text. The error mapping matches Encrypt's.
        /// </summary>
        public override async Task<CryptoResult> Decrypt(string encryptedText, bool useBiometrics, int authReuseDuration = -1)
        {
            CryptoResult retVal = new CryptoResult
            {
                StatusCode = CryptoResult.StatusCodes.Failed,
            };

            try
            {
                Cipher cipher = await CreateCipher(CipherMode.DecryptMode, useBiometrics, authReuseDuration);

                //Setting input to the inputted ciphertext
                byte[] input = Convert.FromBase64String(encryptedText);

                // Decrypts the input and stores in the byte array rgbOutput
                byte[] rgbOutput = cipher.DoFinal(input);

                retVal.Value = System.Text.Encoding.UTF8.GetString(rgbOutput);
                retVal.StatusCode = CryptoResult.StatusCodes.Success;
            }
            catch (System.Exception ex)
            {
                retVal.ErrorCode = ErrorCodes.Exception;
                if (ex is Android.Security.Keystore.UserNotAuthenticatedException)
                {
                    retVal.ErrorCode = ErrorCodes.UserNotAuthorized;
                }
                else if (ex is Android.Security.Keystore.KeyPermanentlyInvalidatedException)
                {
                    retVal.ErrorCode = ErrorCodes.KeyInvalidated;
                }

                LogException(new ExceptionLoggingInfo(
                    ex,
                    Logger.CallerFullName(GetType(), nameof(Decrypt)),
                    string.Format(ExceptionMessages.GenericExceptionFormat, "decrypt the text")
                ));
            }

            return retVal;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// True only when a BiometricManager exists and CanAuthenticate returns BiometricSuccess.
        /// </summary>
        private bool CanPerformBiometricsAuth()
        {
            BiometricManager biometricManager = BiometricManager.From(context);
            bool canAuthenticate = biometricManager != null ? biometricManager.CanAuthenticate() == BiometricManager.BiometricSuccess : false;
            return canAuthenticate;
        }

        /// <summary>
        /// Keeps separate SecureStorage slots, so the biometric and non-biometric keys never share
        /// an IV.
        /// </summary>
        private string GetIVKey(bool useBiometrics)
        {
            string key = useBiometrics ? BIOMETRICS_IV_KEY : SEC_IV_KEY;
            return key;
        }

        /// <summary>
        /// Returns null when no IV has been saved for this key; CreateCipher uses that null to let
        /// encryption generate an IV and then save it.
        /// </summary>
        private async Task<IvParameterSpec> GetIV(bool useBiometrics)
        {
            string encodedIV = await SecureStorage.GetAsync(GetIVKey(useBiometrics));
            if (string.IsNullOrEmpty(encodedIV))
            {
                return null;
            }
            else
            {
                byte[] iv = Convert.FromBase64String(encodedIV);

                return new IvParameterSpec(iv);
            }
        }

        private async Task SaveIV(byte[] bytes, bool useBiometrics)
        {
            //Save generated IV to secure storage for later decryption
            string encodedIV = Convert.ToBase64String(bytes);
            // Base64 lets the raw IV bytes be stored as a SecureStorage string value.
            await SecureStorage.SetAsync(GetIVKey(useBiometrics), encodedIV);
        }

        private void RemoveIV(bool useBiometrics)
        {
            SecureStorage.Remove(GetIVKey(useBiometrics));
        }

        /// <summary>
        /// Returns the keystore key for the chosen mode. When createWhenRequired is set and no
        /// entry exists, it generates the key first, even if the caller is about to decrypt.
        /// </summary>
        private IKey GetKey(bool useBiometrics, bool createWhenRequired = false, int authReuseDuration = -1)
        {
            string storeKey = GetStoreKey(useBiometrics);

            if (!keystore.IsKeyEntry(storeKey) && createWhenRequired)
                CreateKey(useBiometrics, authReuseDuration);

            IKey secretKey = keystore.GetKey(storeKey, null);

            return secretKey;
        }

        /// <summary>
        /// Builds an AES key in the Android keystore with the block mode and padding from the
        /// constants below. Authentication settings are fixed only at creation, so later calls with
        /// a different authReuseDuration have no effect until the key is removed.
        /// </summary>
        private void CreateKey(bool useBiometrics, int authReuseDuration = -1)
        {
            //Initialize the keygenerator
            KeyGenerator keyGen = KeyGenerator.GetInstance(KEY_ALGORITHM, KEYSTORE_NAME);

            KeyGenParameterSpec.Builder builder = new KeyGenParameterSpec.Builder(GetStoreKey(useBiometrics), KeyStorePurpose.Encrypt | KeyStorePurpose.Decrypt)
                .SetBlockModes(BLOCK_MODE)
                .SetEncryptionPaddings(ENCRYPTION_PADDING)
                .SetRandomizedEncryptionRequired(false);

            if (useBiometrics)
            {
                // For a biometric key, the OS major version picks the protection: 9 and above
                // requires only an unlocked device, while older versions require user
                // authentication with the given validity window.
                if (ServiceHelper.AppService.OsVersion.Major >= 9)
                {
                    //Note: For some reason Android 9+ does not require the user to re-enter the password for the sensor.
                    //Whereas, Android 8 can prefer to require the user to enter the password for the sensor.
                    //Therefore, we opt to use something other than SetUserAuthenticationRequired on version 9 and greater.
                    //See this article for more info: https://developer.android.com/training/articles/keystore.html#UnlockedDeviceRequired
                    builder.SetUnlockedDeviceRequired(true);
                }
                else
                {
                    // The validity duration is in seconds, so with the 16-hour value a single
                    // authentication unlocks the key for 57600 seconds.
                    builder.SetUserAuthenticationRequired(true)
                        .SetUserAuthenticationValidityDurationSeconds(authReuseDuration);
                }
            }

            KeyGenParameterSpec keyGenParameterSpec = builder.Build();

            //Initialize the keygenerator and generate the key
            keyGen.Init(keyGenParameterSpec);
            keyGen.GenerateKey();
        }

        /// <summary>
        /// Deletes the key entry first and then its IV, because an IV has no use without its key; a
        /// failure is logged and not rethrown.
        /// </summary>
        private void RemoveKey(bool useBiometrics)
        {
            try
            {
                keystore.DeleteEntry(GetStoreKey(useBiometrics));
                RemoveIV(useBiometrics);
            }
            catch (System.Exception ex)
            {
                LogException(new ExceptionLoggingInfo(
                    ex,
                    Logger.CallerFullName(GetType(), nameof(RemoveKey)),
                    string.Format(ExceptionMessages.GenericExceptionFormat, "remove the security key")
                ));
            }
        }

        /// <summary>
        /// Prepares a cipher for one encrypt or decrypt operation, creating the key when missing.
        /// When the keystore reports the key as permanently invalidated, the method deletes the key
        /// and IV and calls itself once with recreateKey set; a second failure is rethrown.
        /// </summary>
        private async Task<Cipher> CreateCipher(CipherMode mode, bool useBiometrics, int authReuseDuration = -1, bool recreateKey = false, bool retry = true)
        {
            Cipher cipher = null;

            try
            {
                if (recreateKey)
                    RemoveKey(useBiometrics);

                IKey secretKey = GetKey(useBiometrics, true, authReuseDuration);

                cipher = Cipher.GetInstance(TRANSFORMATION);

                // Encryption reuses the saved IV when one exists. When none is saved, the cipher
                // is initialized with a null IV and the IV it generates is stored for later
                // decryption.
                IvParameterSpec iv = await GetIV(useBiometrics);
                if (mode == CipherMode.EncryptMode)
                {
                    cipher.Init(CipherMode.EncryptMode, secretKey, iv);
                    if (iv == null)
                        await SaveIV(cipher.GetIV(), useBiometrics);
                }

                // Decryption always initializes with the IV saved for this key.
                if (mode == CipherMode.DecryptMode)
                {
                    cipher.Init(CipherMode.DecryptMode, secretKey, iv);
                }
            }
            catch (Android.Security.Keystore.KeyPermanentlyInvalidatedException ex)
            {
                // retry is false on the recursive call, so the delete-and-recreate path runs at
                // most once per CreateCipher call.
                if (retry)
                    cipher = await CreateCipher(mode, useBiometrics, authReuseDuration, recreateKey: true, retry: false);
                else
                    throw ex;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

            return cipher;
        }

        /// <summary>
        /// Turns BiometricPrompt events into AuthResult values for the caller's callback, keeping
        /// the request so a success can continue into credential encryption or decryption.
        /// </summary>
        private class BiometricAuthenticationCallback : BiometricPrompt.AuthenticationCallback
        {
            #region Constructors

            public BiometricAuthenticationCallback(AuthRequest authRequest, Action<AuthResult> authResultCallback)
            {
                this.authRequest = authRequest;
                this.authResultCallback = authResultCallback;

                friendlyErrorMessage = $"An unknown exception occurred while trying to verify the {this.authRequest.SupportedBiometricsDesc}.";
            }

            #endregion

            #region Overriding Class Methods

            /// <summary>
            /// async void, because the AndroidX override returns void; the callback runs only after
            /// the crypto step has completed.
            /// </summary>
            public override async void OnAuthenticationSucceeded(BiometricPrompt.AuthenticationResult result)
            {
                base.OnAuthenticationSucceeded(result);

                // The service is taken from ServiceHelper rather than from the instance that
                // showed the prompt.
                AuthResult authResult = await ServiceHelper.SecurityService.OnBiometricsConfirmed(authRequest);

                authResultCallback(authResult);
            }

            public override void OnAuthenticationError(int errorCode, ICharSequence errString)
            {
                base.OnAuthenticationError(errorCode, errString);

                // User cancel, the Cancel button, a system cancel and a timeout all become
                // Canceled; every other error code is reported as Error with the system's message.
                switch (errorCode)
                {
                    case BiometricPrompt.ErrorUserCanceled:
                    case BiometricPrompt.ErrorNegativeButton:
                    case BiometricPrompt.ErrorCanceled:
                    case BiometricPrompt.ErrorTimeout:
                        authResultCallback(new AuthResult
                        {
                            StatusCode = AuthResult.StatusCodes.Canceled,
                        });
                        break;
                    default:
                        authResultCallback(new AuthResult
                        {
                            StatusCode = AuthResult.StatusCodes.Error,
                            ErrorMessage = errString?.ToString(),
                            FriendlyMessage = friendlyErrorMessage,
                        });
                        break;
                }
            }

            /// <summary>
            /// BiometricPrompt keeps its dialog open after a rejected match, so this can call
            /// authResultCallback several times for one request before a success or error arrives.
            /// </summary>
            public override void OnAuthenticationFailed()
            {
                base.OnAuthenticationFailed();

                authResultCallback(new AuthResult
                {
                    StatusCode = AuthResult.StatusCodes.Error,
                    ErrorMessage = friendlyErrorMessage,
                    FriendlyMessage = friendlyErrorMessage,
                });
            }

            #endregion

            #region Private Data Members

            private AuthRequest authRequest;
            private Action<AuthResult> authResultCallback;
            private string friendlyErrorMessage;

            #endregion
        }

        #endregion

        #region Private Data Members

        private static readonly string KEYSTORE_NAME = "AndroidKeyStore";
        private static readonly string KEY_ALGORITHM = KeyProperties.KeyAlgorithmAes;
        private static readonly string BLOCK_MODE = KeyProperties.BlockModeCbc;
        private static readonly string ENCRYPTION_PADDING = KeyProperties.EncryptionPaddingPkcs7;

        /// <summary>
        /// Produces the cipher name "AES/CBC/PKCS7Padding"; it must match the block mode and
        /// padding the key was generated with, or cipher initialization fails.
        /// </summary>
        private static readonly string TRANSFORMATION = KEY_ALGORITHM + "/" + BLOCK_MODE + "/" + ENCRYPTION_PADDING;
        private static readonly string BIOMETRICS_IV_KEY = "IV_KEY";
        private static readonly string SEC_IV_KEY = "SEC_IV_KEY";

        /// <summary>
        /// Static, and set only by Init, so every instance shares the context used for the prompt,
        /// the BiometricManager and the main executor.
        /// </summary>
        private static Context context;
        private BiometricPrompt biometricPrompt;
        private BiometricPrompt.PromptInfo promptInfo;
        private IExecutor executor;
        /// <summary>
        /// 16 hours expressed as seconds (16 × 3600 = 57600), passed as the key's authentication
        /// validity on the biometric path.
        /// </summary>
        protected static int BIOMETRICS_AUTH_KEY_REUSE_DURATION = (int)TimeSpan.FromHours(16).TotalSeconds;

        /// <summary>
        /// Opened by Init and shared by all instances; holds both the biometric and non-biometric
        /// key entries.
        /// </summary>
        private static KeyStore keystore;

        #endregion
    }
}
