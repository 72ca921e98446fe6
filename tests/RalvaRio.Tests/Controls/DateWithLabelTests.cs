/*
 * Checks the two-way link between DateWithLabel.SelectedDate and the ExtendedDatePicker inside it.
 * Picking a date in the picker sets the control's value, setting the control's value moves the
 * picker, and the clear button empties both. The picker and the button are reached by their
 * position in the control's visual tree.
 */
using System;
using RalvaRio.Controls;
using Xamarin.Forms;
using Xunit;

namespace RalvaRio.Tests.Controls
{
    public class DateWithLabelTests
    {
        public DateWithLabelTests() => FormsPlatform.Init();

        /// <summary>
        /// The control's second child is a Frame whose Grid holds the picker at index 0 and the
        /// clear button at index 1.
        /// </summary>
        private static Grid Inner(DateWithLabel control) => (Grid)((Frame)control.Children[1]).Content;

        [Fact]
        public void APickedDateIsSelectedAndTheClearButtonEmptiesControlAndPicker()
        {
            var control = new DateWithLabel { ShowClearButton = true };
            var picker = (ExtendedDatePicker)Inner(control).Children[0];
            var clearButton = (Button)Inner(control).Children[1];
            var picked = new DateTime(2023, 5, 17);

            Assert.Null(control.SelectedDate);

            picker.Date = picked;
            Assert.Equal(picked, control.SelectedDate);

            ((IButtonController)clearButton).SendClicked();

            Assert.Null(control.SelectedDate);
            Assert.Null(picker.SelectedDate);
        }

        [Fact]
        public void ADateSetOnTheControlShowsInThePicker()
        {
            var control = new DateWithLabel();
            var picker = (ExtendedDatePicker)Inner(control).Children[0];

            control.SelectedDate = new DateTime(2022, 1, 3);

            Assert.Equal(new DateTime(2022, 1, 3), picker.Date);
        }
    }
}
