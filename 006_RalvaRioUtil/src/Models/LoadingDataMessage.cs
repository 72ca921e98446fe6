/*
 * Turns a loading indicator on or off, with optional text.
 */
namespace RalvaRio.Util.Models
{
    public class LoadingDataMessage
    {
        /// <summary>
        /// The key is "LoadingData", which differs from the class name.
        /// </summary>
        public const string MessageName = "LoadingData";

        public bool IsLoadingData;
        public string IsLoadingText;

        /// <summary>
        /// Without text, IsLoadingText is null.
        /// </summary>
        public LoadingDataMessage(bool isLoadingData, string isLoadingText = null)
        {
            IsLoadingData = isLoadingData;
            IsLoadingText = isLoadingText;
        }
    }
}
