/*
 * Turns a pan gesture on a list row into drag feedback and directional events. While the pan runs,
 * the view follows the horizontal offset. On completion it compares the first and last recorded
 * offsets to raise Right or Left, then Down or Top, and slides back to its origin. A long leftward
 * drag also slides the row off, hides it and inserts a zero-height row definition at its row in
 * the parent grid.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using RalvaRio.Controls;

namespace RalvaRio.Core.PageComponents
{
    public class BaseListContentView: ContentView
    {
        
        PanGestureRecognizer pan = new PanGestureRecognizer();
        
        public bool IsPanUpdate;

        /// <summary>
        /// Offsets from the pan's first and latest Running updates. A value of zero means not yet
        /// recorded, and all four are reset when a pan starts and when it ends.
        /// </summary>
        double startX = 0, endX = 0, startY = 0, endY = 0;
        double currentDeleteX = 0, currentDeleteY = 0;
        ContentView view;

        public BaseListContentView()
        {
        }

		public event EventHandler Right;
        public event EventHandler Left;
        public event EventHandler Top;
        public event EventHandler Down;
        
        async void OnPanUpdated(object sender, PanUpdatedEventArgs e)
        {
            IsPanUpdate = true;

            if (e.StatusType == GestureStatus.Started)
            {
                startX = endX = startY = endY = 0;
            }
            else if (e.StatusType == GestureStatus.Running)
            {
                // If the first Running update has an offset of exactly zero, nothing is recorded,
                // so a later update becomes the start.
                if (startX == 0)
                {
                    startX = e.TotalX;

                    view = new ContentView
                    {
                        WidthRequest = 200,
                        BackgroundColor = Color.Red
                    };

                    currentDeleteX = X + Width;
                    currentDeleteY = Y - Height;
                }
                else if (Math.Abs(e.TotalX - endX) > 0.5)
                {
                    // Only moves of more than half a unit from the last recorded offset update
                    // endX and shift the view.
                    endX = e.TotalX;

                    await this.TranslateTo(endX, 0, 0, null);
                }

                if (startY == 0)
                {
                    startY = e.TotalY;
                }
                else
                {
                    endY = e.TotalY;
                }
            }
            else if (e.StatusType == GestureStatus.Completed)
            {
                ((GridList)Parent).Children.Remove(view);

                // Equal start offsets count as no horizontal swipe, so no Right or Left event
                // fires, though the vertical checks below still run.
                if (startX == startY)
                    IsPanUpdate = false;
                else if (startX < endX)
                {
                    if (Right!= null)
                        Right.Invoke(null, new EventArgs());
                }
                else if (startX > endX)
                {
                    // Example: a start of -5 and an end of -120 give 120 - 5 = 115, which is over
                    // 100, so the row is removed. An end of -90 gives 85, so the code only raises
                    // Left.
                    if (Math.Abs(endX) - Math.Abs(startX) > 100)
                    {
                        await this.TranslateTo(-this.Width, 0, 250, null);
                        this.IsVisible = false;

                        ((Grid)this.Parent).RowDefinitions.Insert(Grid.GetRow(this), new RowDefinition { Height = new GridLength(0) });
                       
                    }
                    if (Left != null)
                        Left.Invoke(null, new EventArgs());
                }

                if (startY < endY)
                {
                    if (Down != null)
                        Down.Invoke(null, new EventArgs());
                }
                else if (startY > endY)
                {
                    if (Top != null)
                        Top.Invoke(null, new EventArgs());
                }

                // Each completed pan ends by animating back to the origin and clearing the
                // offsets.
                await this.TranslateTo(0, 0, 250, null);
                startX = endX = startY = endY = 0;
            }
        }
    }
}
