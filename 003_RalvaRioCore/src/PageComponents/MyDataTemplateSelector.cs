/*
 * Picks a chat-style row layout for each item in a list: incoming messages get one cell type, and
 * everything else gets the other.
 */
using RalvaRio.Core.Models;
using Xamarin.Forms;

namespace RalvaRio.Core.PageComponents
{
    class MyDataTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Both templates are built once in the constructor and reused for every item, so each row
        /// does not create a new template.
        /// </summary>
        readonly DataTemplate incomingDataTemplate;
        readonly DataTemplate outgoingDataTemplate;

        public MyDataTemplateSelector()
        {
            incomingDataTemplate = new DataTemplate(typeof(IncomingViewCell));
            outgoingDataTemplate = new DataTemplate(typeof(OutgoingViewCell));
        }

        /// <summary>
        /// Returns null for anything that is not a Message, so callers must only bind lists of
        /// Message objects.
        /// </summary>
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            var messageVm = item as Message;
            if (messageVm == null)
            {
                return null;
            }
            // IsIncoming true gives the IncomingViewCell template, and false gives
            // OutgoingViewCell.
            return (Message)item != null ? messageVm.IsIncoming ? incomingDataTemplate : outgoingDataTemplate : null;
        }
    }
}
