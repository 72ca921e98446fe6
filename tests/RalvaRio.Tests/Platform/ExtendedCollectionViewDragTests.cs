/*
 * Feeds the touch callback of ExtendedCollectionView's renderer a drag by hand and checks the
 * CollectionViewMessages it publishes. Render builds the native RecyclerView with drag-drop on or
 * off, and Row supplies view holders whose adapter position the test sets. The drag test moves one
 * row from place 0 to 1 to 2, updating the row's position after each move, and then releases it.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using AndroidX.RecyclerView.Widget;
using RalvaRio.Controls;
using RalvaRio.Controls.Android.CustomRenderers;
using RalvaRio.Tests.Util;
using RalvaRio.Util.Models;
using Xamarin.Forms;
using Xunit;

namespace RalvaRio.Tests.Platform
{
    // The drag of ExtendedCollectionView's renderer, which the stock photos' list (EditImagePage) reorders by.
    public class ExtendedCollectionViewDragTests
    {
        sealed class Row : RecyclerView.ViewHolder
        {
            /// <summary>
            /// base(null) gives a holder with no item view; the position is set directly so the
            /// callback reads the one the test chooses.
            /// </summary>
            public Row(int position) : base(null) { AdapterPosition = position; }
        }

        static RecyclerView Render(bool dragDropEnabled)
        {
            FormsTestPlatform.Init();
            var renderer = new ExtendedCollectionViewRenderer(new ContextWrapper(null));
            renderer.SetElement(new ExtendedCollectionView { DragDropEnabled = dragDropEnabled });
            return (RecyclerView)renderer.View;
        }

        [Fact]
        public void ADragReportsEachStepAndOnReleaseTheWholeMoveFromItsFirstPlace()
        {
            var list = Render(true);
            var messages = new List<CollectionViewMessage>();
            var subscriber = new object();
            MessagingCenter.Subscribe<CollectionViewMessage>(subscriber, "CollectionViewMessage", message => messages.Add(message));
            try
            {
                var callback = list.ItemTouchHelper.TouchCallback;
                var row = new Row(0);
                // Selecting with ActionStateDrag begins the drag and yields the DragStarted
                // message.
                callback.OnSelectedChanged(row, ItemTouchHelper.ActionStateDrag);
                callback.OnMove(list, row, new Row(1));
                row.AdapterPosition = 1;
                callback.OnMove(list, row, new Row(2));
                row.AdapterPosition = 2;
                callback.ClearView(list, row);
            }
            finally
            {
                MessagingCenter.Unsubscribe<CollectionViewMessage>(subscriber, "CollectionViewMessage");
            }

            Assert.Equal(new[] { CollectionViewMessage.ActionTypes.DragStarted, CollectionViewMessage.ActionTypes.Over, CollectionViewMessage.ActionTypes.Over,
                CollectionViewMessage.ActionTypes.DragCompleted, CollectionViewMessage.ActionTypes.Drop }, messages.Select(message => message.Action));
            // The second Over reports the step from 1 to 2, taken from the row's updated position.
            Assert.Equal((1, 2), (messages[2].SourceIndex, messages[2].TargetIndex));
            // DragCompleted carries the row's final position.
            Assert.Equal(2, messages[3].SourceIndex);
            // Drop spans the whole move, from place 0 where the drag began to place 2 where it
            // ended.
            Assert.Equal((0, 2), (messages[4].SourceIndex, messages[4].TargetIndex));
        }

        [Fact]
        public void AListWithoutDragDropTakesNoDrag()
        {
            // With DragDropEnabled false the native list gets no ItemTouchHelper at all.
            Assert.Null(Render(false).ItemTouchHelper);
        }
    }
}
