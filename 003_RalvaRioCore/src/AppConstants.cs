
/*
 * Holds name strings in two nested static classes, so every caller spells each one the same way.
 * They are const fields, so the compiler copies each value into any assembly that uses it;
 * changing a value here needs those callers rebuilt.
 */
namespace RalvaRio.Core
{
    /// <summary>
    /// Names the app uses in more than one place: the server endpoints of the quote and the
    /// MessagingCenter keys of its messages.
    /// </summary>
    public static class AppConstants
    {
        /// <summary>
        /// Endpoint names are plain strings; nothing here checks them against the server.
        /// </summary>
        public static class EndpointNames
        {
            public const string ApplicationSetting = "ApplicationSetting";
            public const string Company = "Company";
            public const string Inventory = "Inventory";
            public const string InventoryItem = "InventoryItem";
            public const string Quote = "Quote";
            public const string QuoteNegotiation = "QuoteNegotiation";
            public const string QuoteNegotiationMessages = "QuoteNegotiationMessages";
            public const string QuoteNegotiationQuote = "QuoteNegotiationQuote";
            public const string VehicleValuation = "VehicleValuation";
        }

        /// <summary>
        /// A MessagingCenter subscriber only gets messages sent with an identical key string.
        /// </summary>
        public static class MessageKeys
        {
            public const string AppEvent = "AppEvent";
            public const string Init = "Init";
            public const string ReverseInit = "ReverseInit";
            public const string NewMessage = "NewMessage";
            public const string NewMessages = "NewMessages";
            public const string QuoteGridUpdate = "QuoteGridUpdate";
            public const string QuoteLoadMessage = "QuoteLoadMessage";
        }
    }
}
