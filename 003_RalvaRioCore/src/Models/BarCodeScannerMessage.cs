/*
 * Carries a scanner action, fixed at construction to Config or Close, along with an untyped
 * container object and a constant message name.
 */
namespace RalvaRio.Core.Models
{
    public class BarCodeScannerMessage
    {
        public enum ActionTypes
        {
            Config,
            Close
        }

        public const string MessageName = "BarCodeScannerMessage";

        public ActionTypes ActionType { get; private set; }

        public object ScannerContainer { get; set; }

        public BarCodeScannerMessage(ActionTypes action)
        {
            ActionType = action;
        }
    }
}
