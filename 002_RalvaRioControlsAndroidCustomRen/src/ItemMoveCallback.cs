/*
 * Drives drag-to-reorder for the items of an ExtendedCollectionViewRenderer's RecyclerView and
 * reports each stage through MessagingCenter under the "CollectionViewMessage" key. A drag sends
 * DragStarted when an item is picked up and ItemMoving for each step over another item. When the
 * item is released, it sends DragEnded and, if any step happened, one ItemMoved with the first
 * source and the last target. LastMove carries that net move from OnMove to ClearView, and
 * ClearView also asks the renderer to recompute spacing.
 */
using System;
using AndroidX.RecyclerView.Widget;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using Xamarin.Forms;
using AppHelper = RalvaRio.Util.Helpers.ServiceHelper;

namespace RalvaRio.Controls.Android.CustomRenderers
{
    public class ItemMoveCallback : ItemTouchHelper.Callback
    {
        private ExtendedCollectionViewRenderer renderer;
        /// <summary>
        /// Net move of the current drag: null until the first OnMove, and reset to null when
        /// ClearView finishes.
        /// </summary>
        private PositionChange LastMove;

        public ItemMoveCallback(ExtendedCollectionViewRenderer renderer)
        {
            this.renderer = renderer;
        }

        public class PositionChange
        {
            public int SourceIndex;
            public int TargetIndex;
            public PositionChange(int sourceIndex, int targetIndex)
            {
                SourceIndex = sourceIndex;
                TargetIndex = targetIndex;
            }
        }

        public override int GetMovementFlags(RecyclerView p0, RecyclerView.ViewHolder p1)
        {
            // Dragging is allowed in every direction; the swipe flags passed are zero, so swiping
            // is disabled.
            int dragFlags = ItemTouchHelper.Left | ItemTouchHelper.Right | ItemTouchHelper.Up | ItemTouchHelper.Down | ItemTouchHelper.Start | ItemTouchHelper.End;
            return MakeMovementFlags(dragFlags, 0);
        }

        public override void OnSelectedChanged(RecyclerView.ViewHolder viewHolder, int actionState)
        {
            // Only the start of a drag is reported; idle and swipe state changes pass straight to
            // the base class.
            if (viewHolder != null && actionState == ItemTouchHelper.ActionStateDrag)
            {
                var message = new CollectionViewMessage(CollectionViewMessage.ActionTypes.DragStarted) { SourceIndex = viewHolder.AdapterPosition };
                MessagingCenter.Send(message, "CollectionViewMessage");
            }

            base.OnSelectedChanged(viewHolder, actionState);
        }

        public override bool OnMove(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder, RecyclerView.ViewHolder target)
        {
            try
            {
                // The source is fixed at the first step and only the target moves on. Dragging
                // item 2 down one slot at a time gives 2→3, 3→4, 4→5 and leaves LastMove at (2,
                // 5), while each ItemMoving message carries its own single step.
                if (LastMove == null)
                {
                    LastMove = new PositionChange(viewHolder.AdapterPosition, target.AdapterPosition);
                }
                else
                {
                    LastMove.TargetIndex = target.AdapterPosition;
                }
                var message = new CollectionViewMessage(CollectionViewMessage.ActionTypes.ItemMoving) { SourceIndex = viewHolder.AdapterPosition, TargetIndex = target.AdapterPosition };
                MessagingCenter.Send(message, "CollectionViewMessage");
                // Returning true tells ItemTouchHelper the move was accepted; if an exception
                // occurs, it is logged and false is returned instead.
                return true;
            }
            catch (Exception ex) { AppHelper.LoggingService.LogException(new ExceptionLoggingInfo(ex, AppHelper.LoggingService.CallerFullName(GetType(), "OnMove"))); }
            return false;
        }

        public override void ClearView(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder)
        {
            try
            {
                base.ClearView(recyclerView, viewHolder);
                var message = new CollectionViewMessage(CollectionViewMessage.ActionTypes.DragEnded) { SourceIndex = viewHolder.AdapterPosition };
                MessagingCenter.Send(message, "CollectionViewMessage");
                // Spacing is updated after every drag ends, even one with no move.
                renderer.UpdateSpacing();

                // A drag released without crossing another item sends no ItemMoved.
                if (LastMove == null)
                {
                    return;
                }
                else
                {
                    var cMessage = new CollectionViewMessage(CollectionViewMessage.ActionTypes.ItemMoved) { SourceIndex = LastMove.SourceIndex, TargetIndex = LastMove.TargetIndex };
                    MessagingCenter.Send(cMessage, "CollectionViewMessage");
                }
            }
            catch (Exception ex) { AppHelper.LoggingService.LogException(new ExceptionLoggingInfo(ex, AppHelper.LoggingService.CallerFullName(GetType(), "ClearView"))); }
            finally
            {
                // Runs on every path, including the early return and exceptions, so the next drag
                // starts without a stale source index.
                LastMove = null;
            }
        }

        public override void OnSwiped(RecyclerView.ViewHolder viewHolder, int direction)
        {
            // N/A for this
        }
    }
}
