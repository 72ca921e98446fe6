/*
 * Holds the fields read from a scanned driver's license and turns the textual authentication
 * result into a type, icon, color and description.
 */
using System;
using Xamarin.Forms;

namespace RalvaRio.Util.Models
{
    public class LicenseScanResult : IDisposable
    {
        public string SubscriptionId { get; set; }
        public string DriversLicenseNumber { get; set; }
        public string DriversLicenseState { get; set; }
        public int? DriversLicenseStateId { get; set; }
        public string Address { get; set; }
        public string Address2 { get; set; }
        public string DriversLicenseExpirationDate { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string CountryShort { get; set; }
        public string County { get; set; }
        public string IdCountry { get; set; }
        public string DateOfBirth { get; set; }
        public byte[] FaceImage { get; set; }
        public string NameFirst { get; set; }
        public string NameMiddle { get; set; }
        public string NameLast { get; set; }
        public string NameSuffix { get; set; }
        /// <summary>
        /// Null parts are treated as empty, so missing names give a single space.
        /// </summary>
        public string FullName => NameFirst + " " + NameLast;
        /// <summary>
        /// Matches FullName exactly.
        /// </summary>
        public string SearchString => FullName;
        public int? StateId { get; set; }
        public string AuthResult { get; set; }
        /// <summary>
        /// Verify and Detailed are aliases with the same values as Basic and Enhanced.
        /// </summary>
        public enum ScanModes
        {
            Basic,
            Enhanced,
            Verify = Basic,
            Detailed = Enhanced
        }

        public ScanModes ScanMode { get; set; }

        public enum AuthResultTypes
        {
            Passed,
            Attention,
            Failed,
            Unknown
        }

        /// <summary>
        /// Parses AuthResult without regard to case. Both "Attention" and "Caution" map to
        /// Attention, and empty, null or any other text maps to Unknown.
        /// </summary>
        public AuthResultTypes AuthResultType
        {
            get
            {
                if (string.IsNullOrEmpty(AuthResult))
                {
                    return AuthResultTypes.Unknown;
                }

                if (AuthResult.Equals("Passed", StringComparison.OrdinalIgnoreCase))
                {
                    return AuthResultTypes.Passed;
                }
                    
                if (AuthResult.Equals("Attention", StringComparison.OrdinalIgnoreCase) || AuthResult.Equals("Caution", StringComparison.OrdinalIgnoreCase))
                {
                    return AuthResultTypes.Attention;
                }
                    
                if (AuthResult.Equals("Failed", StringComparison.OrdinalIgnoreCase))
                {
                    return AuthResultTypes.Failed;
                }

                return AuthResultTypes.Unknown;
            }
        }

        /// <summary>
        /// Icon names follow AuthResultType, and Unknown gets the question-circle icon.
        /// </summary>
        public string AuthResultIcon
        {
            get
            {
                switch (AuthResultType)
                {
                    case AuthResultTypes.Passed:
                        return "md-check";

                    case AuthResultTypes.Attention:
                        return "md-warning";

                    case AuthResultTypes.Failed:
                        return "md-cancel";

                    default:
                        return "fas-question-circle";
                }
            }
        }

        /// <summary>
        /// Green, orange, red or gray, in the same order as the icon.
        /// </summary>
        public Color AuthResultColor
        {
            get
            {
                switch (AuthResultType)
                {
                    case AuthResultTypes.Passed:
                        return Color.Green;

                    case AuthResultTypes.Attention:
                        return Color.Orange;

                    case AuthResultTypes.Failed:
                        return Color.Red;

                    default:
                        return Color.Gray;
                }
            }
        }

        /// <summary>
        /// User-facing explanation, with its own text for Unknown.
        /// </summary>
        public string AuthResultDescription
        {
            get
            {
                switch (AuthResultType)
                {
                    case AuthResultTypes.Passed:
                        return "The license passed the authentication process. This result does not guarantee the authenticity of the license but is a good indication to its authenticity.";

                    case AuthResultTypes.Attention:
                        return
                            "The license passed the authentication process; however, the findings are not ideal. Most commonly this result is returned when an expired license is encountered. ";

                    case AuthResultTypes.Failed:
                        return
                            "The license failed the authentication process. This result does not guarantee that the license is fraudulent; however, further review should be done manually.";

                    default:
                        return
                            "The license could not be authenticated. This result may occur when the license is moved during the image capture process. Less commonly, it may also be encountered when a new license format is captured that is not yet supported by this software. This result does not indicate that the license is fraudulent; however, further review should be done manually.";
                }
            }
        }


        /// <summary>
        /// Leaves FaceImage null, while all other fields keep their values.
        /// </summary>
        public void Dispose()
        {
            FaceImage = new byte[0];
            FaceImage = null;
        }
    }
}
