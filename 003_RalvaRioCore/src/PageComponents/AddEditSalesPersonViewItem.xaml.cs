/*
 * Runs the position picker's bound command with its parameter whenever the picker's selected index
 * changes.
 */
using FreshMvvm; 
using System;
using Xamarin.Forms;

namespace RalvaRio.Core.PageComponents
{
    public partial class AddEditSalesPersonViewItem : BaseListContentView
    {
        public AddEditSalesPersonViewItem()
        {
            InitializeComponent();
            PositionPicker.SelectedIndexChanged += HandlePositionChanged;
        }

        void HandlePositionChanged(object sender, EventArgs e)
        {
            // Skips the call when either the command or the parameter is unbound.
            if (PositionPicker.Command != null && PositionPicker.CommandParameter != null)
                PositionPicker.Command.Execute(PositionPicker.CommandParameter);
        }
    }
}
