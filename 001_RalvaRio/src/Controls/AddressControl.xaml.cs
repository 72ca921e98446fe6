/*
 * Wraps four string bindable properties (street, city, state and zip) on a Frame so that an
 * address can be bound as one control. Each property is declared with BindingMode.TwoWay, so edits
 * made inside the control's XAML flow back to the bound source without the consumer asking for it.
 * Each property has a static change callback that casts the bindable to AddressControl and writes
 * the new value back through the matching CLR property, which calls SetValue. The four blocks are
 * identical in shape, so a change to one usually needs repeating in the other three.
 */
using Xamarin.Forms;

namespace RalvaRio.Controls
{
    public partial class AddressControl : Frame
    {
        /// <summary>
        /// Defaults to null and is two-way, so an unset source leaves Street null rather than
        /// empty.
        /// </summary>
        public static readonly BindableProperty StreetProperty = BindableProperty.Create(
            "Street", typeof(string), typeof(string), null, BindingMode.TwoWay, propertyChanged: StreetPropertyChanged);

        public string Street
        {
            get { return (string)GetValue(StreetProperty); }
            set { SetValue(StreetProperty, value); }
        }

        /// <summary>
        /// Ignores bindables that are not AddressControl, since the "as" cast yields null for them.
        /// </summary>
        private static void StreetPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = bindable as AddressControl;
            if (control != null)
                control.Street = (string)newValue;
        }

        public static readonly BindableProperty CityProperty = BindableProperty.Create(
            "City", typeof(string), typeof(string), null, BindingMode.TwoWay, propertyChanged: CityPropertyChanged);

        public string City
        {
            get { return (string)GetValue(CityProperty); }
            set { SetValue(CityProperty, value); }
        }

        private static void CityPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = bindable as AddressControl;
            if (control != null)
                control.City = (string)newValue;
        }

        public static readonly BindableProperty StateProperty = BindableProperty.Create(
            "State", typeof(string), typeof(string), null, BindingMode.TwoWay, propertyChanged: StatePropertyChanged);

        public string State
        {
            get { return (string)GetValue(StateProperty); }
            set { SetValue(StateProperty, value); }
        }

        private static void StatePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = bindable as AddressControl;
            if (control != null)
                control.State = (string)newValue;
        }

        public static readonly BindableProperty ZipProperty = BindableProperty.Create(
            "Zip", typeof(string), typeof(string), null, BindingMode.TwoWay, propertyChanged: ZipPropertyChanged);

        public string Zip
        {
            get { return (string)GetValue(ZipProperty); }
            set { SetValue(ZipProperty, value); }
        }

        private static void ZipPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = bindable as AddressControl;
            if (control != null)
                control.Zip = (string)newValue;
        }

        /// <summary>
        /// InitializeComponent loads the XAML half of this partial class and must run before any
        /// named child element is used.
        /// </summary>
        public AddressControl()
		{
			InitializeComponent();
		}
	}
}
