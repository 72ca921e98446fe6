/*
 * Rebuilds all of its children from scratch on every change of source, template or source
 * contents, instead of updating cells in place, so cell state not held in the bound item is lost
 * each time. The CollectionChanged subscription moves with the source property, so only the
 * current collection stays wired.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using Xamarin.Forms;

namespace RalvaRio.Controls
{
    /// <summary>
    /// Lays out one cell per item of ItemsSource, each in its own row, made from ItemTemplate
    /// and bound to its item. The cells are made again whenever the source or its contents change.
    /// A cell reports a tap through CellTapped, which raises ItemTapped with the cell as sender.
    /// </summary>
    public class GridList : Grid
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(
            nameof(ItemsSource), typeof(IEnumerable), typeof(GridList), null, propertyChanged: ItemsSourcePropertyChanged);

        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(
            nameof(ItemTemplate), typeof(DataTemplate), typeof(GridList), null, propertyChanged: (bindable, oldValue, newValue) => ((GridList)bindable).LayoutCells());

        public event EventHandler ItemTapped;

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }

        /// <summary>
        /// The sender is passed on unchanged; when it is a cell built here, its BindingContext is
        /// the tapped item.
        /// </summary>
        public void CellTapped(object sender, EventArgs e)
        {
            ItemTapped?.Invoke(sender, e);
        }

        private static void ItemsSourcePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = (GridList)bindable;

            // Unhooking the old collection stops it from rebuilding this grid after it has been
            // replaced.
            if (oldValue is INotifyCollectionChanged oldCollection)
                oldCollection.CollectionChanged -= control.ItemsSource_CollectionChanged;
            if (newValue is INotifyCollectionChanged newCollection)
                newCollection.CollectionChanged += control.ItemsSource_CollectionChanged;

            control.LayoutCells();
        }

        private void ItemsSource_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            LayoutCells();
        }

        private void LayoutCells()
        {
            // Clearing comes before the null check, so a null source or template leaves the grid
            // empty.
            Children.Clear();
            RowDefinitions.Clear();

            if (ItemsSource == null || ItemTemplate == null)
                return;

            int row = 0;
            foreach (var item in ItemsSource)
            {
                var template = ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, this) : ItemTemplate;
                // The template's content must be a View; a cell type such as ViewCell fails this
                // cast.
                var cell = (View)template.CreateContent();
                cell.BindingContext = item;

                // One auto-height row per item, all in column 0: three items give rows 0, 1 and 2.
                RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                Children.Add(cell, 0, row++);
            }
        }
    }
}
