/*
 * Asks the license scanner to restart.
 */
namespace RalvaRio.Util.Models
{
    public class LicenseScannerMessage
    {
        public enum CommandTypes
        {
            Restart
        }

        /// <summary>
        /// Gives "LicenseScannerMessage" as the subscription key.
        /// </summary>
        public const string MessageName = nameof(LicenseScannerMessage);
        
        public CommandTypes Command { get; set; }

        public LicenseScannerMessage(CommandTypes command)
        {
            Command = command;
        }
    }
}
