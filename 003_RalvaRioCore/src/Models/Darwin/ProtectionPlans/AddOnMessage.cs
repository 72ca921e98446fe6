/*
 * Carries an add-on plan and the kind of event as a message: changed, more options or product
 * selected. Its name is available both statically and through the MessageName override, and both
 * return the same string.
 */
using RalvaRio.Util.Models;

namespace RalvaRio.Core.Models.Darwin.ProtectionPlans
{
    public class AddOnMessage : BaseMessage
    {
        #region Static Properties

        public static string StaticMessageName => "AddOnMessage";

        #endregion

        #region Variables

        public IAddOnPlan AddOn;

        public MessageTypes MessageType;

        #endregion

        #region Constructor

        public AddOnMessage(IAddOnPlan addOn, MessageTypes messageType)
        {
            AddOn = addOn;
            MessageType = messageType;
        }

        #endregion

        #region Enums

        public enum MessageTypes
        {
            Changed,
            MoreOptions,
            ProductSelected
        }

        #endregion

        #region BaseMessage Properties

        public override string MessageName => StaticMessageName;

        #endregion
    }
}
