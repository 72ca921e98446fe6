using System;
using Xamarin.Forms;

namespace RalvaRio.Controls
{
    /// <summary>
    /// Date picker that can hold no date. SelectedDate is null until a date is picked or set; a
    /// picked date is written to it, and a date set on it shows in the picker. Setting it to null
    /// leaves the picker's Date as it was.
    /// </summary>
    public class ExtendedDatePicker : DatePicker
    {
        public static readonly BindableProperty HasBorderProperty = BindableProperty.Create(
            nameof(HasBorder), typeof(bool), typeof(ExtendedDatePicker), false);

        public static readonly BindableProperty SelectedDateProperty = BindableProperty.Create(
            nameof(SelectedDate), typeof(DateTime?), typeof(ExtendedDatePicker), null, BindingMode.TwoWay, propertyChanged: SelectedDatePropertyChanged);

        public bool HasBorder
        {
            get => (bool)GetValue(HasBorderProperty);
            set => SetValue(HasBorderProperty, value);
        }

        public DateTime? SelectedDate
        {
            get => (DateTime?)GetValue(SelectedDateProperty);
            set => SetValue(SelectedDateProperty, value);
        }

        public ExtendedDatePicker()
        {
            DateSelected += (sender, e) => SelectedDate = e.NewDate;
        }

        private static void SelectedDatePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is ExtendedDatePicker picker && newValue is DateTime date)
                picker.Date = date;
        }
    }
}
