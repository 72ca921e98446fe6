/*
 * Tappable grid used as one choice in a group of payment types. It exposes bindable Selected,
 * Title and Value properties, plus two colour properties computed from Selected. Tapping the grid
 * raises OnTap. Clicking the inner button instead sends the tap to the parent GridList.
 */
using System;
using System.Runtime.CompilerServices;
using RalvaRio.Controls;
using RalvaRio.Util.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.PageComponents
{
    public partial class PaymentTypeRadioButton : Grid
    {
        /// <summary>
        /// Backing delegate for OnTap, kept as a field so OnClickedButton can check it for null and
        /// invoke it directly.
        /// </summary>
        EventHandler _onTap;
        public event EventHandler OnTap
        {
            add => this._onTap += value;
            remove => this._onTap -= value;
        }

        /// <summary>
        /// Two-way by default, so a selection made in the control is written back to the bound
        /// source.
        /// </summary>
        public static readonly BindableProperty SelectedProperty =
            BindableProperty.Create(
                propertyName: "Selected",
                returnType: typeof(bool),
                declaringType: typeof(PaymentTypeRadioButton),
                defaultValue: false,
                defaultBindingMode: BindingMode.TwoWay,
                validateValue: null,
                propertyChanged: SelectedPropertyChanged);

        /// <summary>
        /// Runs the value back through the CLR setter. That setter raises change notices for both
        /// colour properties, so colours refresh when Selected changes from a binding and not only
        /// from code.
        /// </summary>
        private static void SelectedPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var Radio = bindable as PaymentTypeRadioButton;
            if (Radio != null)
                Radio.Selected = (bool)newValue;
        }

        /// <summary>
        /// Selected uses the app theme's dark accent colour and unselected uses white; this needs
        /// ServiceHelper.AppService to be set up first.
        /// </summary>
        public Color CurrentBackgroundColor => this.Selected ? ServiceHelper.AppService.Theme.DarkAccentColor : Color.White;

        /// <summary>
        /// Text is white on the accent background and black on the white background, so it
        /// contrasts in both states.
        /// </summary>
        public Color CurrentTextColor => this.Selected ? Color.White : Color.Black;

        public static readonly BindableProperty TitleProperty =
            BindableProperty.Create(
                propertyName: "Title",
                returnType: typeof(string),
                declaringType: typeof(PaymentTypeRadioButton),
                defaultValue: default(string),
                defaultBindingMode: BindingMode.TwoWay,
                validateValue: null,
                propertyChanged: TitlePropertyChanged);

        /// <summary>
        /// Raising the notices here is what makes CurrentBackgroundColor and CurrentTextColor
        /// refresh, because neither is a bindable property itself.
        /// </summary>
        public bool Selected
        { get { return (bool)GetValue(SelectedProperty); } set { SetValue(SelectedProperty, value); this.OnPropertyChanged("CurrentBackgroundColor"); this.OnPropertyChanged("CurrentTextColor"); } }

        public string Title
        { get { return (string)GetValue(TitleProperty); } set { SetValue(TitleProperty, value); } }

        public static readonly BindableProperty ValueProperty =
            BindableProperty.Create(
                propertyName: "Value",
                returnType: typeof(string),
                declaringType: typeof(PaymentTypeRadioButton),
                defaultValue: default(string),
                defaultBindingMode: BindingMode.TwoWay,
                validateValue: null,
                propertyChanged: ValuePropertyChanged);

        public string Value
        { get { return (string)GetValue(ValueProperty); } set { SetValue(ValueProperty, value); } }

        public PaymentTypeRadioButton()
        {
            this.InitializeComponent();

            // A tap on the grid goes to OnClickedButton, which raises OnTap.
            var TapGesture = new TapGestureRecognizer();
            TapGesture.Tapped += this.OnClickedButton;
            this.GestureRecognizers.Add(TapGesture);
            // A click on the inner button goes to the parent GridList instead of OnTap.
            this.PaymentTypeButton.Clicked += this.PaymentTypeButton_Clicked;

            // Binds Selected to a "Selected" property on the binding context, so each item's own
            // state drives the control.
            this.SetBinding(PaymentTypeRadioButton.SelectedProperty, "Selected");
        }

        /// <summary>
        /// Casts Parent to GridList, so this control is meant to be placed directly inside a
        /// GridList.
        /// </summary>
        private void PaymentTypeButton_Clicked(object sender, EventArgs e)
        {
            (this.Parent as GridList).CellTapped(this, e);
        }

        /// <summary>
        /// For the tap gesture, sender is the grid itself. OnTap fires only when sender is a
        /// PaymentTypeRadioButton and has subscribers, and this instance is passed on as the
        /// sender.
        /// </summary>
        public virtual void OnClickedButton(object sender, EventArgs e)
        {
            PaymentTypeRadioButton Button = sender as PaymentTypeRadioButton;
            if (Button != null)
            {
                if (Button._onTap != null)
                    Button._onTap(this, e);
            }
        }

        /// <summary>
        /// Assigns the new value through the CLR setter, the same way as for Selected.
        /// </summary>
        private static void TitlePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            PaymentTypeRadioButton Radio = bindable as PaymentTypeRadioButton;
            if (Radio != null)
                Radio.Title = (string)newValue;
        }

        /// <summary>
        /// Assigns the new value through the CLR setter, the same way as for Selected.
        /// </summary>
        private static void ValuePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            PaymentTypeRadioButton Radio = bindable as PaymentTypeRadioButton;
            if (Radio != null)
                Radio.Value = (string)newValue;
        }
    }
}
