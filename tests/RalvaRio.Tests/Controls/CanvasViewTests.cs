/*
 * Checks the CanvasView control through its content, an AbsoluteLayout whose first child is the
 * touchable background image. A touch on that image must come out of the canvas's OnCanvasTouched
 * event, with the canvas as sender. Items added at a point must be centred on it, removed by
 * binding context, or all cleared except the image.
 */
using RalvaRio.Controls;
using Xamarin.Forms;
using Xunit;

namespace RalvaRio.Tests.Controls
{
    public class CanvasViewTests
    {
        /// <summary>
        /// xUnit makes a new instance of the class for each test, so the Forms platform set-up runs
        /// before every test.
        /// </summary>
        public CanvasViewTests() => FormsPlatform.Init();

        /// <summary>
        /// Relies on the canvas's Content being an AbsoluteLayout; any other content makes the cast
        /// throw, which fails the test.
        /// </summary>
        private static AbsoluteLayout Container(CanvasView canvas) => (AbsoluteLayout)canvas.Content;

        [Fact]
        public void ATouchOnTheImageIsReportedByTheCanvas()
        {
            var canvas = new CanvasView();
            var image = (TouchableImage)Container(canvas).Children[0];
            object sender = null;
            Rectangle touched = default;
            canvas.OnCanvasTouched += (s, point) => { sender = s; touched = point; };

            image.HandleOnTouched(new Rectangle(10, 20, 300, 200));

            Assert.Same(canvas, sender);
            Assert.Equal(new Rectangle(10, 20, 300, 200), touched);
        }

        [Fact]
        public void ItemsAreCentredOnTheirPointAndRemovedByContextOrAllButTheImage()
        {
            // The page's model, which the background image inherits.
            var canvas = new CanvasView { BindingContext = new object() };
            var first = new BoxView { WidthRequest = 40, HeightRequest = 20, BindingContext = "dent" };
            var second = new BoxView { WidthRequest = 40, HeightRequest = 20, BindingContext = "dent" };
            var third = new BoxView { WidthRequest = 40, HeightRequest = 20, BindingContext = "scratch" };
            canvas.AddItemInCanvas(100, 50, first);
            canvas.AddItemInCanvas(0, 0, second);
            canvas.AddItemInCanvas(0, 0, third);

            // A 40 by 20 item added at (100, 50) is centred there, so its bounds start at (100 -
            // 40/2, 50 - 20/2) = (80, 40).
            Assert.Equal(new Point(80, 40), AbsoluteLayout.GetLayoutBounds(first).Location);

            // Only the first item with the context "dent" is removed; the second, added later with
            // the same context, must stay.
            canvas.RemoveItem("dent");
            Assert.DoesNotContain(first, Container(canvas).Children);
            Assert.Contains(second, Container(canvas).Children);

            canvas.ClearCanvas();
            // ClearCanvas removes every added item, so the image is the single child left.
            Assert.IsType<TouchableImage>(Assert.Single(Container(canvas).Children));
        }
    }
}
