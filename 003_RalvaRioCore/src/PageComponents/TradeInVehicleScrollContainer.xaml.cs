/*
 * Draws damage pins as icon buttons on a canvas laid over a vehicle image, driven by the bindable
 * Pins collection. When Pins is set, the view subscribes to the collection's changes. An Add draws
 * the changed item as a pin, and a Reset clears every canvas child after the first. Each pin
 * broadcasts its TradeInDamage via MessagingCenter when clicked, and RemoveItem takes a single pin
 * off by Id.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RalvaRio.Core.Models;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models.Logging;
using Plugin.Iconize;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.PageComponents
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TradeInVehicleScrollContainer : ContentView
    {
        #region bindable properties
        /// <summary>
        /// Two-way bindable collection of damage points; assigning a new non-null collection
        /// attaches the change handler.
        /// </summary>
        public static readonly BindableProperty PinsProperty =
            BindableProperty.Create(
                propertyName: nameof(Pins),
                returnType: typeof(ObservableCollection<TradeInDamage>),
                declaringType: typeof(TradeInVehicleScrollContainer),
                defaultValue: default(ObservableCollection<TradeInDamage>),
                defaultBindingMode: BindingMode.TwoWay,
                propertyChanged: PinsPropertyChanged);

        public ObservableCollection<TradeInDamage> Pins
        {
            get => (ObservableCollection<TradeInDamage>)GetValue(PinsProperty);
            set => SetValue(PinsProperty, value);
        }

        /// <summary>
        /// Ignores null values and non-container objects. Change kinds other than Add and Reset are
        /// not handled here; single removals go through RemoveItem.
        /// </summary>
        static void PinsPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var canvas = bindable as TradeInVehicleScrollContainer;

            if (canvas != null)
            {
                if (newValue == null) return;

                canvas.Pins = (ObservableCollection<TradeInDamage>)newValue;

                canvas.Pins.CollectionChanged += (sender, e) =>
                {
                    if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
                    {
                        List<TradeInDamage> oldItems = new List<TradeInDamage>();
                        List<TradeInDamage> newItems = new List<TradeInDamage>();

                        // We have old items when the canvas is removing a pin
                        if (e.OldItems != null)
                        {
                            // ToArray().ToList() copies the event's untyped list into a typed List
                            // for the set comparison.
                            oldItems = e.OldItems.Cast<TradeInDamage>().ToArray().ToList();
                        }

                        // We have new items when the canvas is adding a pin
                        if (e.NewItems != null)
                        {
                            newItems = e.NewItems.Cast<TradeInDamage>().ToArray().ToList();
                        }

                        // A null result, for example when both lists are empty, makes DrawPin
                        // throw, and that exception is caught and logged there.
                        var damageToChange = canvas.FindChangedPin(oldItems, newItems);
                        canvas.DrawPin(damageToChange);
                    }
                    else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Reset)
                    {
                        canvas.ClearCanvas();
                    }
                };
            }
        }

        /// <summary>
        /// Returns the first item added (new minus old), or else the first item removed (old minus
        /// new), using TradeInDamage's default equality. For example, old empty and new [A] returns
        /// A; if neither list has an extra item, it returns null.
        /// </summary>
        private TradeInDamage FindChangedPin(List<TradeInDamage> oldItems, List<TradeInDamage> newItems)
        {
            TradeInDamage changedValue = null;
            changedValue = newItems.Except(oldItems).FirstOrDefault();

            if (changedValue is null)
            {
                changedValue = oldItems.Except(newItems).FirstOrDefault();
            }

            return changedValue;
        }
        #endregion bindable properties

        public TradeInVehicleScrollContainer()
        {
            InitializeComponent();
        }

        private void DrawPin(TradeInDamage pointDetail)
        {
            try
            {
                // The pin box is 50 by 50; half of that is subtracted below so the icon centres on
                // the damage point.
                int _sizeReq = 50;
                IconButton btnPin = new IconButton
                {
                    Text = "md-add-circle",
                    TextColor = ServiceHelper.AppService.Theme.SemiDarkAccentColor,
                    HeightRequest = _sizeReq,
                    WidthRequest = _sizeReq,
                    FontSize = 34,
                    BindingContext = pointDetail,
                    Margin = 0,
                    AutomationId = "DamageIcon"
                };
                // Font size is 34 by default, 30 on Android and 28 on Android phones.
                if (Device.RuntimePlatform == "Android")
                {

                    btnPin.FontSize = 30;
                    if (Device.Idiom == TargetIdiom.Phone)
                    {
                        btnPin.FontSize = 28;
                    }
                }

                // Scales from the coordinate space the point was recorded in to the image's
                // current rendered size. For example, an image 300 wide and a VehicleWidth of 600
                // give 0.5.
                var xRatio = backgroundImage.Width / pointDetail.VehicleWidth;
                var yRatio = backgroundImage.Height / pointDetail.VehicleHeight;
                // The half-size offset and the image margin are added before scaling, so they are
                // scaled too. With LocationX 200, margin 10 and ratio 0.5, the result is (200 - 25
                // + 10) * 0.5 = 92.5.
                var posX = (pointDetail.LocationX - (btnPin.WidthRequest / 2) + backgroundImage.Margin.Left) * xRatio;
                var posY = (pointDetail.LocationY - (btnPin.HeightRequest / 2) + backgroundImage.Margin.Top) * yRatio;

                btnPin.Clicked += (s, ev) =>
                {
                    // Sends the pin's damage item under the "DamagePinClicked" message so
                    // subscribers elsewhere can react without a direct reference to this view.
                    MessagingCenter.Send((btnPin.BindingContext as TradeInDamage), "DamagePinClicked");
                };
                Canvas.Children.Add(btnPin, new Point(posX, posY));
            }
            catch (Exception ex)
            {
                // Any failure, including a null pin or a zero vehicle size, is logged and no pin
                // is added.
                ServiceHelper.LoggingService.LogException(new ExceptionLoggingInfo(ex, ServiceHelper.LoggingService.CallerFullName(GetType(), nameof(DrawPin)), string.Format(RalvaRio.Util.Helpers.Constants.Logging.ExceptionMessages.GenericExceptionFormat, "add the damage pin"), true));
            }
        }

        /// <summary>
        /// Removes children from index 1 until only the first remains, so whatever was added to the
        /// canvas first is kept.
        /// </summary>
        public void ClearCanvas()
        {
            while(Canvas.Children.Count() > 1)
            {
                Canvas.Children.RemoveAt(1);
            }
        }

        public void RemoveItem(TradeInDamage bindingContext)
        {
            // Matches pins by Id rather than by reference; First throws InvalidOperationException
            // when no child carries that Id.
            var itemToRemove = Canvas.Children.First(f => (f.BindingContext as TradeInDamage)?.Id == bindingContext.Id);
            Canvas.Children.Remove(itemToRemove);
        }
    }
}
