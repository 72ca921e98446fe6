using Xamarin.Forms;

namespace RalvaRio.Controls
{
    /// <summary>
    /// Collection view whose items can be dragged to new places when DragDropEnabled is set
    /// before the view is shown. The renderer reports the moves in CollectionViewMessage.
    /// </summary>
    public class ExtendedCollectionView : CollectionView
    {
        public static readonly BindableProperty DragDropEnabledProperty = BindableProperty.Create(
            nameof(DragDropEnabled), typeof(bool), typeof(ExtendedCollectionView), false);

        public bool DragDropEnabled
        {
            get => (bool)GetValue(DragDropEnabledProperty);
            set => SetValue(DragDropEnabledProperty, value);
        }
    }
}
