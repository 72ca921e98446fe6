/*
 * Drives CheckBoxList, its row template and SelectableItem through Xamarin.Forms. Rows are reached
 * through the control's Children, and a tap is simulated by firing the one tap recognizer on a
 * row's label. The tests pin down three things: a tap ticks only the tapped row's item and runs
 * that item's command; a row bound to something other than a SelectableItem stays unticked; and a
 * command runs only when an item's value really changes.
 */
using System.Collections.Generic;
using System.Linq;
using RalvaRio.Controls;
using RalvaRio.Controls.Models;
using Xamarin.Forms;
using Xunit;

namespace RalvaRio.Tests.Controls
{
    public class CheckBoxListTests
    {
        public CheckBoxListTests() => FormsPlatform.Init();

        private static void TapLabel(View row)
        {
            // Single throws unless the row is a StackLayout holding exactly one Label with exactly
            // one recognizer, so a template that changes that shape fails here before any
            // assertion.
            var label = ((StackLayout)row).Children.OfType<Label>().Single();
            ((TapGestureRecognizer)label.GestureRecognizers.Single()).SendTapped(label);
        }

        [Fact]
        public void TappingARowLabelTicksItsItemAndRunsTheItemsCommand()
        {
            var changed = new List<SelectableItem>();
            var command = new Command<SelectableItem>(changed.Add);
            var items = new List<SelectableItem> { new SelectableItem("New", false, command), new SelectableItem("Used", true, command) };
            var list = new CheckBoxList { ItemSource = items };

            TapLabel(list.Children[0]);

            Assert.True(items[0].Value);
            Assert.True(items[1].Value);
            // The command ran once, for the tapped item only; the second item, created already
            // ticked, never ran it.
            Assert.Equal(new[] { items[0] }, changed);
        }

        [Fact]
        public void TappingARowNotBoundToASelectableItemTicksNothing()
        {
            var row = new CheckBoxListItemTemplate { BindingContext = "plain" };
            var checkBox = row.Children.OfType<CheckBox>().Single();

            TapLabel(row);

            Assert.False(checkBox.IsChecked);
        }

        [Fact]
        public void ANullSourceKeepsTheRowsShown()
        {
            var list = new CheckBoxList { ItemSource = new List<SelectableItem> { new SelectableItem("New", false, null) } };

            list.ItemSource = null;

            Assert.Single(list.Children);
        }

        [Fact]
        public void OnlyAChangedValueRunsTheCommand()
        {
            int runs = 0;
            var item = new SelectableItem("New", true, "extra", new Command<SelectableItem>(_ => runs++));

            item.Value = true;
            Assert.Equal(0, runs);

            item.Value = false;
            Assert.Equal(1, runs);
        }
    }
}
