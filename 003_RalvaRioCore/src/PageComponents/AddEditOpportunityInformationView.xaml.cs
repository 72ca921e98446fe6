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

            // Enabling or disabling the whole layout carries over to the source and type pickers.
            PickerLayout.PropertyChanged += EnabledProperyChanged;

            upsourcepicker.PropertyChanged += SourcePropertyChanged;

            // The sub-source picker starts disabled until a source is chosen.
            SubSourcePicker.PickerEnabled = false;
        }

        /// <summary>
        /// Any property change other than a SelectedItem change while the source picker is enabled
        /// disables the sub-source picker, including unrelated ones such as layout changes.
        /// </summary>
        void SourcePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if ((e.PropertyName.Equals("SelectedItem")) && (upsourcepicker.PickerEnabled == true))
            {
                SubSourcePicker.PickerEnabled = true;
            }
            else
            {
                SubSourcePicker.PickerEnabled = false;
            }
        }

        /// <summary>
        /// Only IsEnabled changes are handled; other layout property changes are ignored.
        /// </summary>
        void EnabledProperyChanged(object sender, PropertyChangedEventArgs e)
        {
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
