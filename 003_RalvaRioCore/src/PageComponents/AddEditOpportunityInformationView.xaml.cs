/*
 * Keeps three pickers' enabled states chained to a layout. When PickerLayout's IsEnabled changes,
 * the source and type pickers follow it, and property changes on the source picker decide whether
 * the sub-source picker is enabled. The sub-source picker starts disabled and is turned on only
 * after a SelectedItem change on an enabled source picker.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.PageComponents
{
    public partial class AddEditOpportunityInformationView : ContentView
    {
        public AddEditOpportunityInformationView()
        {
            InitializeComponent();

            PickerLayout.PropertyChanged += EnabledProperyChanged;

            upsourcepicker.PropertyChanged += SourcePropertyChanged;

            // Starts disabled until SourcePropertyChanged sees a SelectedItem change on an enabled
            // source picker.
            SubSourcePicker.PickerEnabled = false;
        }

        /// <summary>
        /// A SelectedItem change while the source picker is enabled enables the sub-source picker;
        /// any property change while the source picker is disabled disables it.
        /// </summary>
        void SourcePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if ((e.PropertyName.Equals("SelectedItem")) && (upsourcepicker.PickerEnabled == true))
            {
                SubSourcePicker.PickerEnabled = true;
            }
            else if (upsourcepicker.PickerEnabled == false)
            {
                SubSourcePicker.PickerEnabled = false;
            }
        }

        void EnabledProperyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Other property changes on the layout are ignored; only IsEnabled is mirrored onto
            // the source and type pickers.
            if (e.PropertyName.Equals("IsEnabled"))
            {
                if (PickerLayout.IsEnabled == true)
                {
                    upsourcepicker.PickerEnabled = true;
                    uptypepicker.PickerEnabled = true;
                }
                else
                {
                    upsourcepicker.PickerEnabled = false;
                    uptypepicker.PickerEnabled = false;
                }
            }
        }
    }
}
