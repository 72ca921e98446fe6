/*
 * Exposes a typed ItemSource of SelectableItem that feeds the GridList's ItemsSource as a plain
 * IList.
 */
using RalvaRio.Controls.Models;
using System.Collections;
using System.Collections.Generic;
using Xamarin.Forms;

namespace RalvaRio.Controls
{
    public partial class CheckBoxList : GridList
    {
        public static readonly BindableProperty ItemSourceProperty = BindableProperty.Create(
            "ItemSource", typeof(IList<SelectableItem>), typeof(CheckBoxList), null, BindingMode.OneWay, propertyChanged: ItemSourcePropertyChanged);

        public IList<SelectableItem> ItemSource
        {
            get { return (IList<SelectableItem>)GetValue(ItemSourceProperty); }
            set
            {
                SetValue(ItemSourceProperty, value);
                // Raises the notification for "ItemSource" on top of SetValue's own change
                // handling.
                OnPropertyChanged("ItemSource");
            }
        }

        private static void ItemSourcePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = bindable as CheckBoxList;
            if (control == null)
                return;

            // A null source is ignored, so the previously shown items stay in the list.
            if (newValue == null)
                return;

            control.ItemsSource = (IList)newValue;
        }

        public CheckBoxList()
        {
            InitializeComponent();
        }
    }
}
