/*
 * Statistics page whose counters drill down when tapped and whose date range pickers reload data
 * when left. Two shared tap recognizers pass the tapped counter's title to the
 * DesklogStatisticsNYPageModel in BindingContext: undone-task counters go to UndoneClicked and
 * appointment counters to AppointmentsClicked. When either picker loses focus with a date set, the
 * page awaits LoadData on that same model.
 */
using System;
using System.ComponentModel;
using RalvaRio.Controls;
using RalvaRio.Core.Pages;
using RalvaRio.Core.PageModels;
using RalvaRio.Util.Pages;
using Microsoft.AppCenter.Crashes;
using Plugin.DeviceInfo;
using Plugin.Media.Abstractions;
using SocketIOClient;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.Pages
{
    public partial class DesklogStatisticsNYPage : BasePage
    {
        public DesklogStatisticsNYPage()
        {
            InitializeComponent();
            var tapGestureRecognizer = new TapGestureRecognizer();
            // One recognizer instance serves all six undone counters, and the sender identifies
            // which one was tapped. A counter is passed on only when its Value parses to more than
            // zero, so '0' does nothing; Value must be an integer string, because int.Parse throws
            // otherwise.
            tapGestureRecognizer.Tapped += (s, e) =>
            {
                var context = BindingContext as DesklogStatisticsNYPageModel;
                var view = s as LabelWithTitle;
                if (view != null && context != null && int.Parse(view.Value) > 0)
                    context.UndoneClicked(view.Title);
            };
            BDCUndone.GestureRecognizers.Add(tapGestureRecognizer);
            SalesUndone.GestureRecognizers.Add(tapGestureRecognizer);
            RetentionUndone.GestureRecognizers.Add(tapGestureRecognizer);

            PhoneUndone.GestureRecognizers.Add(tapGestureRecognizer);
            TextUndone.GestureRecognizers.Add(tapGestureRecognizer);
            EmailUndone.GestureRecognizers.Add(tapGestureRecognizer);

            var tapGestureRecognizer2 = new TapGestureRecognizer();
            // Same gating as above for the appointment counters, passing the title to
            // AppointmentsClicked.
            tapGestureRecognizer2.Tapped += (s, e) =>
            {
                var context = BindingContext as DesklogStatisticsNYPageModel;
                var view = s as LabelWithTitle;
                if (view != null && context != null && int.Parse(view.Value) > 0)
                    context.AppointmentsClicked(view.Title);
            };
            Sold.GestureRecognizers.Add(tapGestureRecognizer2);
            Shows.GestureRecognizers.Add(tapGestureRecognizer2);
            NoShows.GestureRecognizers.Add(tapGestureRecognizer2);
            Overdue.GestureRecognizers.Add(tapGestureRecognizer2);
            Set.GestureRecognizers.Add(tapGestureRecognizer2);
        }

        private async void FromHandle_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // nameof(IsFocused) resolves to the string 'IsFocused', which matches the picker's own
            // property name, so this handler reacts to focus changes.
            if (e.PropertyName == nameof(IsFocused)) // Focus listener
            {
                if (!FromPicker.IsFocused)  // check if was unfocused
                {
                    if (FromPicker.SelectedDate.HasValue)    // check if value is register
                    {
                        // Reloads only when focus leaves with a date chosen, so closing the picker
                        // without picking a date skips the load; BindingContext must be a
                        // DesklogStatisticsNYPageModel here.
                        await (BindingContext as DesklogStatisticsNYPageModel).LoadData();
                    }
                }
            }
        }

        private async void ToHandle_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IsFocused)) // Focus listener
            {
                if (!ToPicker.IsFocused)  // check if was unfocused
                {
                    if (ToPicker.SelectedDate.HasValue)    // check if value is register
                    {
                        // Mirrors the From picker: leaving the To picker with a date set reloads
                        // the statistics.
                        await (BindingContext as DesklogStatisticsNYPageModel).LoadData();
                    }
                }
            }
        }
    }
}
