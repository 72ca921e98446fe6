/*
 * Reports a drag-and-drop step in a collection view, with source and target section and index.
 */
namespace RalvaRio.Util.Models
{
    public class CollectionViewMessage
    {
        public const string MessageName = nameof(CollectionViewMessage);

        public enum ActionTypes
        {
            None,
            DragStarted,
            DragEnded,
            ItemMoving,
            ItemMoved,
            /// <summary>
            /// The aliases share values with ItemMoving, ItemMoved and DragEnded, so a switch or
            /// ToString cannot tell them apart.
            /// </summary>
            Over = ItemMoving,
            Drop = ItemMoved,
            DragCompleted = DragEnded
        }

        /// <summary>
        /// The constructor sets only the action, so all positions start at 0.
        /// </summary>
        public ActionTypes Action;
        public int SourceSection;
        public int SourceIndex;
        public int TargetSection;
        public int TargetIndex;

        public CollectionViewMessage(ActionTypes action)
        {
            Action = action;
        }
    }
}
