/*
 * Static strings, enums and colors that the rest of the app refers to by name. The only state is
 * BarCodeScanner.PageMode, a settable static shared by all code that reads it. Enum members
 * without explicit values are numbered from zero in declaration order, so reordering them changes
 * their numbers.
 */
using Xamarin.Forms;

namespace RalvaRio.Util.Helpers
{
    /// <summary>
    /// The app's fixed names and values, grouped by what they serve. Event names are the prefixes
    /// that the logging infos put before their event type.
    /// </summary>
    public static class Constants
    {
        public static class Logging
        {
            /// <summary>
            /// Texts shown or logged for failures. GenericExceptionFormat needs string.Format; the
            /// others are used as they stand.
            /// </summary>
            public static class ExceptionMessages
            {
                /// <summary>
                /// Takes one action phrase: formatting it with "save the quote" gives "An error
                /// occurred while trying to save the quote."
                /// </summary>
                public const string GenericExceptionFormat = "An error occurred while trying to {0}.";
                public const string ApplicationSettingsException = "The application settings could not be loaded.";
                public const string AuthorizationException = "You are not authorized to perform this action.";
                public const string DarwinDataServiceException = "The protection plans service could not be reached.";
                /// <summary>
                /// ExtendedCommand puts this text in its connectivity alert when a command needs a
                /// network and none is connected.
                /// </summary>
                public const string NetworkException = "No network connection is available. Please check your connection and try again.";
                public const string PageInitException = "An error occurred while loading the page.";
                public const string PageReverseInitException = "An error occurred while returning to the page.";
                public const string RemoteDataServiceException = "The remote data service could not be reached.";
            }

            public enum LogLevel { }

            public static class Events
            {
                public const string App = "App";
                public const string Crash = "Crash";
                public const string CreditApp = "CreditApp";
                public const string CustJourney = "CustJourney";
                public const string DataLoad = "DataLoad";
                public const string Endpoint = "Endpoint";
                public const string ExtendedCommand = "ExtendedCommand";
                public const string HandledException = "HandledException";
                public const string LicenseScanner = "LicenseScanner";
                public const string Navigation = "Navigation";
                public const string Push = "Push";
                public const string Quote = "Quote";
                public const string Security = "Security";
                public const string SoughtVehicle = "SoughtVehicle";
                public const string Task = "Task";
                public const string TestDrive = "TestDrive";
                public const string TradeIn = "TradeIn";
            }

            /// <summary>
            /// Readable event names with spaces, unlike the short Events prefixes. They are passed
            /// as text, so editing one changes the name that every such event is logged under.
            /// </summary>
            public static class AmplitudeEvents
            {
                public const string AcceptQuote = "Accept Quote";
                public const string AddCustomerToShowroom = "Add Customer To Showroom";
                public const string AddTradeIn = "Add Trade In";
                public const string AppointmentSet = "Appointment Set";
                public const string CompleteTestDrive = "Complete Test Drive";
                public const string CreditAppCompleted = "Credit App Completed";
                public const string EmailVideo = "Email Video";
                public const string LicenseScanSaved = "License Scan Saved";
                public const string LicenseScanned = "License Scanned";
                public const string Login = "Login";
                public const string Logout = "Logout";
                public const string MapTestDrive = "Map Test Drive";
                public const string RemoveCustomerFromShowroom = "Remove Customer From Showroom";
                public const string SelectCustomerProfile = "Select Customer Profile";
                public const string SendEmail = "Send Email";
                public const string SendMessage = "Send Message";
                public const string SubmitProspectSearch = "Submit Prospect Search";
                public const string SubmitQuote = "Submit Quote";
                public const string TaskCompleted = "Task Completed";
                public const string UpdateQuoteTerms = "Update Quote Terms";
                public const string UpdateVehicleSelection = "Update Vehicle Selection";
                public const string ViewAppointments = "View Appointments";
                public const string ViewCustomerDetails = "View Customer Details";
                public const string ViewMessageWindow = "View Message Window";
                public const string ViewProspectSearch = "View Prospect Search";
                public const string ViewProspectSearchResult = "View Prospect Search Result";
                public const string ViewQuoteTerms = "View Quote Terms";
                public const string ViewTestDrive = "View Test Drive";
                public const string ViewVehicleSelection = "View Vehicle Selection";
            }
        }

        public static class CustomerJourney
        {
            /// <summary>The journey's steps in the order a customer goes through them.</summary>
            public enum Steps
            {
                /// <summary>
                /// Unknown is zero, the value of an unset Steps field.
                /// </summary>
                Unknown,
                CustomerGreet,
                TypeOfVehicle,
                Wants,
                RecommendedVehicles,
                TestDriveProspect,
                TradeEvaluation,
                CreditScore,
                Credit,
                Quote,
                ProtectionPlans,
                Documents,
                Finish,
                FloatingCompanion
            }

            /// <summary>
            /// One step's lifecycle, numbered 0 to 3 in this order.
            /// </summary>
            public enum StepStates
            {
                Starting,
                Started,
                Completed,
                Ended
            }
        }

        /// <summary>The page a flow was started from.</summary>
        public enum PageTypes
        {
            Unknown,
            Customer,
            EBrochure,
            /// <summary>
            /// An alias, so Ebrochure and EBrochure are the same value and compare equal. ToString
            /// of that value may give either name.
            /// </summary>
            Ebrochure = EBrochure,
            /// <summary>
            /// Takes 3, one past the shared value 2 of EBrochure and its alias, because the alias
            /// does not use up a number.
            /// </summary>
            eBrochureWizard,
            EmailEditor,
            PreviewEmail,
            ProspectSearchResult,
            Prospects,
            Quote,
            QuoteWorksheet,
            RichTextEditor,
            RichTextPopup,
            SendEmail,
            TestDrivePage,
            VirtualLot
        }

        /// <summary>The server environments the app can be pointed at.</summary>
        public enum Environments
        {
            unknown,
            /// <summary>
            /// Unknown is an alias of unknown (zero), so the default Environments value matches
            /// either spelling.
            /// </summary>
            Unknown = unknown,
            /// <summary>
            /// dev is 1, because the alias above does not take a number of its own.
            /// </summary>
            dev,
            devnext,
            qa,
            qanext,
            staging,
            stagingnext,
            demo,
            demor,
            live,
            tpa
        }

        public static class AppThemes
        {
            public enum ThemeTypes
            {
                /// <summary>
                /// Default is zero, the value of an unset theme.
                /// </summary>
                Default,
                Standard,
                BraneRen,
                Ford,
                NorsaLin,
                ZalmeToSyreLin
            }
        }

        public static class Colors
        {
            /// <summary>
            /// Built from hex strings once, when the Colors class is first used.
            /// </summary>
            public static readonly Color HEADER_BACKGROUND = Color.FromHex("#1B2A41");
            public static readonly Color INVERTED_TEXT = Color.White;
            public static readonly Color PRIMARY_BLUE = Color.FromHex("#0072CE");
        }

        public static class Oppty
        {
            /// <summary>The id of an opportunity that is not saved yet.</summary>
            public const int NoneType = 0;
        }

        /// <summary>The sales steps an opportunity records, by their server ids.</summary>
        public enum SalesStepType
        {
            /// <summary>
            /// Values start at 1 to match the server ids, so default(SalesStepType), zero, names no
            /// step.
            /// </summary>
            Greeting = 1,
            Vehicle_Interest = 2,
            Test_Drive = 3
        }

        public static class BarCodeScanner
        {
            public enum ConfigTypes
            {
                /// <summary>
                /// General is zero, the configuration an unset value selects.
                /// </summary>
                General,
                Vin,
                License
            }

            public enum PageModes
            {
                /// <summary>
                /// Camera is zero and is also PageMode's starting value.
                /// </summary>
                Camera,
                Modal,
                Preview,
                Display
            }

            /// <summary>
            /// One mode shared by every scanner page and service. It starts at Camera, and a change
            /// holds until it is set again, for the life of the process.
            /// </summary>
            public static PageModes PageMode { get; set; } = PageModes.Camera;
        }

        public static class LicenseScanner
        {
            public static class ValridexInitInfo
            {
                /// <summary>
                /// Service base addresses for the license scanner. As const values they are copied
                /// into each assembly that uses them, so a change needs those assemblies rebuilt.
                /// </summary>
                public const string FacialMatchEndpoint = "https://frm.valridex.net";
                public const string HealthInsuranceEndpoint = "https://medicscan.valridex.net";
                public const string AssureIdEndpoint = "https://services.valridex.net";
                public const string AcasEndpoint = "https://acas.valridex.net";
                public const string OzoneEndpoint = "https://ozone.valridex.net";
            }
        }

        /// <summary>The trade-in screens in the order they are gone through.</summary>
        public enum TradeInStep
        {
            /// <summary>
            /// VehicleList is zero, so adding one moves to the next screen until VehicleSummary.
            /// </summary>
            VehicleList,
            VehicleInfo,
            VehicleCondition,
            VehicleSummary
        }

        public enum TradeInOwnership
        {
            /// <summary>
            /// Owned is zero, the value of an unset ownership.
            /// </summary>
            Owned,
            Financed,
            Leased
        }

        // Named by using lines of the page models, which use no member of them.
        public static class Calculators { }
        public static class Estimate { public enum CalculatorType { } }
        public static class LeadInteractionLogging { }
        public static class EndpointResult { }
        public static class Configuration { }

        public static class Services
        {
            /// <summary>What the shared code asks the platform to do with its background services.</summary>
            public static class Commands
            {
                /// <summary>
                /// Plain-text commands whose strings equal their own names.
                /// </summary>
                public const string StartGeolocatorService = "StartGeolocatorService";
                public const string StopGeolocatorService = "StopGeolocatorService";
            }
        }
    }
}
