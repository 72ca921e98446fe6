/*
 * Pairs the phone number chosen for a call with the customer it belongs to.
 */
#region Namespace/usings
#endregion

namespace RalvaRio.Core.Models
{
    public class ClickToCallNumber
    {
        public Phone SelectedNumber { get; set; }
        public ALNOVIACustomer Customer { get; set; }
    }
}
