/*
 * Models biometric sign-in: the biometric kinds with display descriptions, stored credentials, a
 * request to encrypt or decrypt a password, and its result. Credentials are built only through
 * static factories. Each factory that changes credentials deep-clones its input and edits the
 * clone, leaving the original untouched. Encrypted swaps the plain password for an encrypted one,
 * Decrypted puts a plain password back beside the encrypted one, and AuthRequest pairs such
 * credentials with the direction of the operation.
 */
using static RalvaRio.Util.CustomAttributes.EnumAttributes;
using RalvaRio.Util.Helpers;
using Newtonsoft.Json;
using System.Diagnostics.CodeAnalysis;

namespace RalvaRio.Util.Models.Security
{
    [SuppressMessage("Design", "CA1034:Nested types should not be visible", Justification = "Used for cohesiveness")]
    public class Biometrics
    {
        /// <summary>
        /// Storage key for saved credentials; code that writes and code that reads them must use
        /// the same value.
        /// </summary>
        public const string CREDENTIALS_STORAGE_KEY = "alnovia-en-bm";

        /// <summary>
        /// Explicit values keep each member's number fixed even if members are reordered.
        /// </summary>
        public enum AuthTypes
        {
            [Description("None")]
            None = 0,

            [Description("Touch ID")]
            TouchID = 1,

            [Description("Face ID")]
            FaceID = 2,

            [Description("Iris Scan")]
            IrisScan = 3,

            [Description("Biometrics")]
            Biometrics = 4,
        }

        /// <summary>
        /// Setters are private, so outside code gets instances only from the factories below;
        /// PlainPassword is marked JsonIgnore, so Json.NET leaves it out of serialized output.
        /// </summary>
        public class Credentials
        {
            /// <summary>
            /// Gets the user identifier.
            /// </summary>
            [JsonProperty]
            public int UserId { get; private set; }

            /// <summary>
            /// Gets the name of the user.
            /// </summary>
            [JsonProperty]
            public string UserName { get; private set; }

            /// <summary>
            /// Gets the cleartext password.
            /// </summary>
            [JsonIgnore]
            public string PlainPassword { get; private set; }

            /// <summary>
            /// Gets the password that has been encrypted.
            /// </summary>
            [JsonProperty]
            public string EncryptedPassword { get; private set; }

            /// <summary>
            /// Gets the current company identifier.
            /// </summary>
            [JsonProperty]
            public int CurrentCompanyId { get; private set; }

            /// <summary>
            /// Gets the current child company identifier.
            /// </summary>
            [JsonProperty]
            public int CurrentChildCompanyId { get; private set; }

            private Credentials()
            {
            }

            /// <summary>
            /// Only the plain password is filled here; EncryptedPassword stays null until Encrypted
            /// is called.
            /// </summary>
            public static Credentials CreateForEncryption(int userId, string userName, string plainPassword, int companyId, int childCompanyId)
            {
                return new Credentials
                {
                    UserId = userId,
                    UserName = userName,
                    PlainPassword = plainPassword,
                    CurrentCompanyId = companyId,
                    CurrentChildCompanyId = childCompanyId,
                };
            }

            /// <summary>
            /// Clears PlainPassword after cloning, so the result never holds the clear text,
            /// whatever the clone copied.
            /// </summary>
            public static Credentials Encrypted(Credentials credentials, string encryptedPassword)
            {
                var encryptCredentials = UtilsHelper.DeepClone(credentials);
                encryptCredentials.PlainPassword = null;
                encryptCredentials.EncryptedPassword = encryptedPassword;
                return encryptCredentials;
            }

            /// <summary>
            /// Sets the plain password on the clone and keeps its EncryptedPassword, so the result
            /// holds both.
            /// </summary>
            public static Credentials Decrypted(Credentials credentials, string plainPassword)
            {
                var decryptedCredentials = UtilsHelper.DeepClone(credentials);
                decryptedCredentials.PlainPassword = plainPassword;

                return decryptedCredentials;
            }

            /// <summary>
            /// Changes only the two company ids on a clone; the user and password fields are
            /// whatever the clone carries.
            /// </summary>
            public static Credentials UpdateCompany(Credentials credentials, int companyId, int childCompanyId)
            {
                var updatedCredentials = UtilsHelper.DeepClone(credentials);
                updatedCredentials.CurrentCompanyId = companyId;
                updatedCredentials.CurrentChildCompanyId = childCompanyId;

                return updatedCredentials;
            }
        }

        public class AuthRequest
        {
            /// <summary>
            /// Login and UpdateCredentials are aliases equal to DecryptPassword (0) and
            /// EncryptPassword (1).
            /// </summary>
            public enum RequestTypes
            {
                DecryptPassword,
                EncryptPassword,
                Login = DecryptPassword,
                UpdateCredentials = EncryptPassword,
            }

            public RequestTypes AuthRequestType { get; private set; }

            /// <summary>
            /// The only member that can be set after creation; both factories leave it null.
            /// </summary>
            public string SupportedBiometricsDesc { get; set; }

            public Credentials Credentials { get; private set; }

            private AuthRequest()
            {
            }

            public static AuthRequest CreateForDecryption(Credentials credentials)
            {
                return new AuthRequest
                {
                    AuthRequestType = RequestTypes.DecryptPassword,
                    Credentials = credentials
                };
            }

            public static AuthRequest CreateForEncryption(Credentials credentials)
            {
                return new AuthRequest
                {
                    AuthRequestType = RequestTypes.EncryptPassword,
                    Credentials = credentials,
                };
            }
        }

        public class AuthResult
        {
            /// <summary>
            /// Error is an alias of Failed (2), so InvalidCredentials continues at 3 and
            /// UnresolvedError at 4.
            /// </summary>
            public enum StatusCodes
            {
                Success,
                Canceled,
                Failed,
                Error = Failed,
                InvalidCredentials,
                UnresolvedError
            }

            public StatusCodes StatusCode { get; set; }

            /// <summary>
            /// Null until a caller assigns an error code.
            /// </summary>
            public ErrorCodes? ErrorCode { get; set; }

            public Credentials Credentials { get; set; }

            public string FriendlyMessage { get; set; }

            public string ErrorMessage { get; set; }
        }
    }
}
