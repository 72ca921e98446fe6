/*
 * Declares a Grid subclass, built from its XAML part by InitializeComponent, that exposes title
 * text, colours, font attributes, styles, a nullable selected date and clear-button visibility as
 * bindable properties. Each value is stored through the Xamarin.Forms BindableProperty system, and
 * a CLR wrapper reads and writes it with GetValue and SetValue. Every property except
 * PreSelectInitialDate registers a static change handler. Each handler casts the sender back to
 * DateWithLabel and assigns the incoming value through the wrapper. A click handler sets the
 * SelectedDate of the element named DatePicker to null.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Controls
{
    public partial class DateWithLabel : Grid
    {
        #region BINDABLE PROPERTIES ------------------------------------------------------------
        /// <summary>
        /// The default of null means Title reads as null until it is set, and the string cast in
        /// the getter passes that null through.
        /// </summary>
        public static readonly BindableProperty TitleProperty =
            BindableProperty.Create(
                propertyName: nameof(Title),
                returnType: typeof(string),
                declaringType: typeof(DateWithLabel),
                defaultValue: null,
                propertyChanged: TitlePropertyChanged
            );

        /// <summary>
        /// TitleColor and DateTextColor both default to Color.Black, so an unset colour reads back
        /// as black rather than as Color.Default.
        /// </summary>
        public static readonly BindableProperty TitleColorProperty =
            BindableProperty.Create(
                propertyName: nameof(TitleColor),
                returnType: typeof(Color),
                declaringType: typeof(DateWithLabel),
                defaultValue: Color.Black,
                propertyChanged: TitleColorPropertyChanged
            );

        public static readonly BindableProperty TitleAttributesProperty =
            BindableProperty.Create(
                propertyName: nameof(TitleAttributes),
                returnType: typeof(FontAttributes),
                declaringType: typeof(DateWithLabel),
                defaultValue: FontAttributes.None,
                propertyChanged: TitleAttributesPropertyChanged
            );

        /// <summary>
        /// The return type is DateTime?, and its default is null, so "no date chosen" is a valid
        /// state distinct from any real date.
        /// </summary>
        public static readonly BindableProperty SelectedDateProperty =
            BindableProperty.Create(
                propertyName: nameof(SelectedDate),
                returnType: typeof(DateTime?),
                declaringType: typeof(DateWithLabel),
                defaultValue: null,
                propertyChanged: SelectedDatePropertyChanged
            );
        /// <summary>
        /// No default value or change handler is registered here, so setting this property triggers
        /// no static callback in this class.
        /// </summary>
        public static readonly BindableProperty PreSelectInitialDateProperty =
            BindableProperty.Create(
                propertyName: nameof(PreSelectInitialDate),
                returnType: typeof(bool?),
                declaringType: typeof(DateWithLabel)
            );

        /// <summary>
        /// The three Style properties default to null, so TitleStyle, FrameStyle and PickerStyle
        /// read as null until a style is assigned.
        /// </summary>
        public static readonly BindableProperty TitleStyleProperty =
            BindableProperty.Create(
                propertyName: nameof(TitleStyle),
                returnType: typeof(Style),
                declaringType: typeof(DateWithLabel),
                defaultValue: null,
                propertyChanged: TitleStylePropertyChanged
            );

        public static readonly BindableProperty FrameStyleProperty =
            BindableProperty.Create(
                propertyName: nameof(FrameStyle),
                returnType: typeof(Style),
                declaringType: typeof(DateWithLabel),
                defaultValue: null,
                propertyChanged: FrameStylePropertyChanged
            );
        public static readonly BindableProperty PickerStyleProperty =
            BindableProperty.Create(
                propertyName: nameof(PickerStyle),
                returnType: typeof(Style),
                declaringType: typeof(DateWithLabel),
                defaultValue: null,
                propertyChanged: PickerStylePropertyChanged
            );

        public static readonly BindableProperty DateTextColorProperty =
            BindableProperty.Create(
                propertyName: nameof(DateTextColor),
                returnType: typeof(Color),
                declaringType: typeof(DateWithLabel),
                defaultValue: Color.Black,
                propertyChanged: DateTextColorPropertyChanged
            );

        /// <summary>
        /// ShowClearButton is a plain bool defaulting to false, unlike the nullable
        /// PreSelectInitialDate.
        /// </summary>
        public static readonly BindableProperty ShowClearButtonProperty =
            BindableProperty.Create(
                propertyName: nameof(ShowClearButton),
                returnType: typeof(bool),
                declaringType: typeof(DateWithLabel),
                defaultValue: false,
                propertyChanged: ShowClearButtonPropertyChanged
            );
        #endregion

        #region PROPERTIES ---------------------------------------------------------------------
        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }
        public DateTime? SelectedDate
        {
            // The "as DateTime?" conversion yields null for the default null value and for any
            // stored object that is not a boxed DateTime, instead of throwing as a direct cast
            // would.
            get => GetValue(SelectedDateProperty) as DateTime?;
            set => SetValue(SelectedDateProperty, value);
        }
        public bool? PreSelectInitialDate
        {
            // The direct cast to bool? passes a stored null through unchanged.
            get => (bool?)GetValue(PreSelectInitialDateProperty);
            set => SetValue(PreSelectInitialDateProperty, value);
        }

        public Color TitleColor
        {
            get => (Color)GetValue(TitleColorProperty);
            set => SetValue(TitleColorProperty, value);
        }
        public FontAttributes TitleAttributes
        {
            get => (FontAttributes)GetValue(TitleAttributesProperty);
            set => SetValue(TitleAttributesProperty, value);
        }

        public Style TitleStyle
        {
            get => (Style)GetValue(TitleStyleProperty);
            set => SetValue(TitleStyleProperty, value);
        }
        public Style FrameStyle
        {
            get => (Style)GetValue(FrameStyleProperty);
            set => SetValue(FrameStyleProperty, value);
        }
        public Style PickerStyle
        {
            get => (Style)GetValue(PickerStyleProperty);
            set => SetValue(PickerStyleProperty, value);
        }
        public Color DateTextColor
        {
            get => (Color)GetValue(DateTextColorProperty);
            set => SetValue(DateTextColorProperty, value);
        }
        public bool ShowClearButton
        {
            get => (bool)GetValue(ShowClearButtonProperty);
            set => SetValue(ShowClearButtonProperty, value);
        }
        #endregion

        #region CONSTRUCTORS -------------------------------------------------------------------
        public DateWithLabel()
        {
            // InitializeComponent builds the children declared in XAML, so named elements such as
            // DatePicker exist only after this call returns.
            InitializeComponent();
        }
        #endregion

        #region HANDLERS -----------------------------------------------------------------------
        /// <summary>
        /// Xamarin.Forms calls this after TitleProperty changes, passing the owning object as a
        /// BindableObject together with the old and new values.
        /// </summary>
        private static void TitlePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // The "as" cast yields null when the bindable is not a DateWithLabel, and the null
            // check below then skips the assignment.
            DateWithLabel monitor = bindable as DateWithLabel;

            if (monitor != null)
            {
                // Writes newValue back through the Title wrapper, which passes it to SetValue on
                // the same TitleProperty that just changed.
                monitor.Title = (string)newValue;
            }
        }
        private static void TitleColorPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            DateWithLabel monitor = bindable as DateWithLabel;

            if (monitor != null)
            {
                // Unboxes newValue as Color; the same pattern is used for DateTextColor below.
                monitor.TitleColor = (Color)newValue;
            }
        }
        private static void TitleAttributesPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            DateWithLabel monitor = bindable as DateWithLabel;

            if (monitor != null)
            {
                // newValue is the FontAttributes flags value, for example Bold | Italic, and is
                // unboxed and assigned as-is.
                monitor.TitleAttributes = (FontAttributes)newValue;
            }
        }
        private static void TitleStylePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            DateWithLabel monitor = bindable as DateWithLabel;

            if (monitor != null)
            {
                // The same write-back pattern applies to all three Style handlers, each targeting
                // its own property.
                monitor.TitleStyle = (Style)newValue;
            }
        }
        private static void FrameStylePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            DateWithLabel monitor = bindable as DateWithLabel;

            if (monitor != null)
            {
                monitor.FrameStyle = (Style)newValue;
            }
        }
        private static void PickerStylePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            DateWithLabel monitor = bindable as DateWithLabel;

            if (monitor != null)
            {
                monitor.PickerStyle = (Style)newValue;
            }
        }
        private static void SelectedDatePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            DateWithLabel monitor = bindable as DateWithLabel;

            if (monitor != null)
            {
                // As in the SelectedDate getter, "as DateTime?" maps null or non-DateTime values
                // to null, so clearing the date arrives here as null.
                monitor.SelectedDate = newValue as DateTime?;
            }
        }
        private static void DateTextColorPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            DateWithLabel monitor = bindable as DateWithLabel;

            if (monitor != null)
            {
                monitor.DateTextColor = (Color)newValue;
            }
        }
        private static void ShowClearButtonPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            DateWithLabel monitor = bindable as DateWithLabel;

            if (monitor != null)
            {
                // Unboxes newValue as bool, which matches the non-nullable return type and the
                // false default registered for this property.
                monitor.ShowClearButton = (bool)newValue;
            }
        }

        /// <summary>
        /// The signature matches an EventHandler, and the method works on the named XAML element
        /// rather than on this control's own SelectedDate property.
        /// </summary>
        private void ClearButton_Clicked(object sender, EventArgs e)
        {
            // This assigns null to the SelectedDate of the element named DatePicker, not to
            // DateWithLabel.SelectedDate.
            DatePicker.SelectedDate = null;
        }
        #endregion
    }
}
