/*
 * Layers child views over a background image and reports touches on that image through
 * OnCanvasTouched. Image reads and writes backgroundImage.Source directly instead of calling
 * GetValue, so a value bound to ImageProperty reaches the image only through the change callback.
 */
using Xamarin.Forms;

namespace RalvaRio.Controls
{
    using System;
    using System.Linq;

    public partial class CanvasView : ContentView
    {
        public static readonly BindableProperty ImageProperty = BindableProperty.Create(
           "Image", typeof(ImageSource), typeof(CanvasView), null, BindingMode.TwoWay, propertyChanged: ImagePropertyChanged);

        public double BackgroundImageHeight => this.backgroundImage.Height;

        public double BackgroundImageWidth => this.backgroundImage.Width;

        public ImageSource Image
        {
            get { return this.backgroundImage.Source; }
            set { this.backgroundImage.Source = value; }
        }

        public event EventHandler<Rectangle> OnCanvasTouched;

        private static void ImagePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = bindable as CanvasView;
            if (control != null)
                control.Image = (ImageSource)newValue;
        }

        public CanvasView()
        {
            InitializeComponent();

            // Relays the image's touch rectangle with this canvas as the sender, so subscribers
            // never see the inner image.
            this.backgroundImage.OnTouched += (sender, e) =>
            {
                this.OnCanvasTouched?.Invoke(this, e);
            };
        }

        /// <summary>
        /// Offsets by half the requested size so the item is centred on the point: with x=100 and
        /// WidthRequest 40, the left edge lands at 80.
        /// </summary>
        public void AddItemInCanvas(double x, double y, View item)
        {
            this.MainContainer.Children.Add(item, new Point(x - item.WidthRequest / 2, y - item.HeightRequest / 2));
        }

        /// <summary>
        /// Matches children by comparing the ToString of their BindingContext, and First throws
        /// InvalidOperationException when nothing matches.
        /// </summary>
        public void RemoveItem(object bindingContext)
        {
            var item = this.MainContainer.Children.First(f => f.BindingContext.ToString() == bindingContext.ToString());
            this.MainContainer.Children.Remove(item);
        }

        /// <summary>
        /// Keeps the child at index 0 and removes every later one, so only the first child survives
        /// a clear.
        /// </summary>
        public void ClearCanvas()
        {
            while (this.MainContainer.Children.Count() > 1)
            {
                this.MainContainer.Children.RemoveAt(1);
            }
        }
    }
}
