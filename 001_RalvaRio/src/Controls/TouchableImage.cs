using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace RalvaRio.Controls
{
    /// <summary>
    /// Image that reports where it is touched. The renderer hands each touch, as a rectangle
    /// holding the point and the image's size, to TouchPoint, TouchCommand and HandleOnTouched.
    /// </summary>
    public class TouchableImage : Image
    {
        public static readonly BindableProperty TouchCommandProperty = BindableProperty.Create(
            nameof(TouchCommand), typeof(ICommand), typeof(TouchableImage), null);

        public static readonly BindableProperty TouchPointProperty = BindableProperty.Create(
            nameof(TouchPoint), typeof(Rectangle), typeof(TouchableImage), default(Rectangle), BindingMode.OneWayToSource);

        public event EventHandler<Rectangle> OnTouched;

        public ICommand TouchCommand
        {
            get => (ICommand)GetValue(TouchCommandProperty);
            set => SetValue(TouchCommandProperty, value);
        }

        public Rectangle TouchPoint
        {
            get => (Rectangle)GetValue(TouchPointProperty);
            set => SetValue(TouchPointProperty, value);
        }

        public void HandleOnTouched(Rectangle touchPoint)
        {
            OnTouched?.Invoke(this, touchPoint);
        }
    }
}
