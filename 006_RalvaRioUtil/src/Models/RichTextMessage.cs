using System;

namespace RalvaRio.Util.Models
{
    /// <summary>
    /// A command to or from the rich-text editor whose id is ObjectId; the editor answers through
    /// the callback.
    /// </summary>
    public class RichTextMessage
    {
        public enum CommandTypes
        {
            ExecuteScript,
            Parse,
            GetText,
            GetHtml,
            HasChanges,
            Save,
            ConfirmClose,
            AttachmentsChanged,
            InventorySelected,
            SelectProduct,
            SendMessageToMainForm,
            ShowText,
            CloseText
        }

        public Guid ObjectId { get; }
        public CommandTypes Command { get; }
        public object CommandArgs { get; set; }
        public Action<object> Callback { get; }

        public RichTextMessage(Guid objectId, CommandTypes command, Action<object> callback = null)
        {
            ObjectId = objectId;
            Command = command;
            Callback = callback;
        }
    }

    /// <summary>Tells the page that opened the e-mail whether it was sent or cancelled.</summary>
    public class SendEmailMessage
    {
        public enum ActionTypes
        {
            Sent,
            Cancel
        }

        public Guid? SourceContextId { get; }
        public ActionTypes Action { get; }

        public SendEmailMessage(Guid? sourceContextId, ActionTypes action = ActionTypes.Sent)
        {
            SourceContextId = sourceContextId;
            Action = action;
        }
    }

    /// <summary>A token that opens a server page by URL.</summary>
    public class UrlAuthToken
    {
        public string Token { get; set; }
    }

    /// <summary>The outcome of a login: whether the server let the user in.</summary>
    public abstract class ClientAccessResult
    {
        [Newtonsoft.Json.JsonProperty]
        public bool IsAuthorized { get; set; }
    }
}
