/*
 * Shows the comment text of one record in a popup. The constructor tests the passed object against
 * DesklogEntry, SalesAppointment, MyDayAppointment, MyDayShowroom and ActivityHistory in turn and
 * copies the first matching record's comment field into ItemComments. Any other object, including
 * null, leaves ItemComments null.
 */
using RalvaRio.Util.PageModels;

namespace RalvaRio.Core.PageModels
{
    public class CommentsPopupPageModel : BasePageModel
    {   
        private string itemComments;

        public CommentsPopupPageModel(object obj): base("Unknown Page", false)
        {
            if (obj is Models.DesklogEntry item)
            {
                ItemComments = item.Comments;
                RaisePropertyChanged(nameof(ItemComments));
            }
            else if (obj is Models.SalesAppointment app)
            {
                ItemComments = app.Comment;
                RaisePropertyChanged(nameof(ItemComments));
            }
            else if (obj is Models.MyDayAppointment appointment)
            {
                ItemComments = appointment.Comment;
                RaisePropertyChanged(nameof(ItemComments));
            }
            else if (obj is Models.MyDayShowroom showroom)
            {
                ItemComments = showroom.Comments;
                RaisePropertyChanged(nameof(ItemComments));
            }
            else if (obj is Models.ActivityHistory history)
            {
                ItemComments = history.Comment;
                RaisePropertyChanged(nameof(ItemComments));
            }
        }
        /// <summary>
        /// The setter raises a change notification on every assignment, even when the value is
        /// unchanged.
        /// </summary>
        public string ItemComments
        {
            set
            {
                itemComments = value;
                RaisePropertyChanged(nameof(ItemComments));
            }
            get => itemComments;
        }
    }
}
