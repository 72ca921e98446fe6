/*
 * Builds a GridList of Label cells over an ObservableCollection. It checks that the list keeps one
 * cell per item, each bound to its item in its own grid row, and that it follows the collection as
 * items are removed and added. CellTapped is called directly to see ItemTapped raised with the
 * cell.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using RalvaRio.Controls;
using Xamarin.Forms;
using Xunit;

namespace RalvaRio.Tests.Controls
{
    public class GridListTests
    {
        public GridListTests() => FormsPlatform.Init();

        private static GridList MakeList(ObservableCollection<string> items) => new GridList
        {
            ItemTemplate = new DataTemplate(typeof(Label)),
            ItemsSource = items,
        };

        [Fact]
        public void EachItemGetsACellInItsOwnRowAndTheCellsFollowTheCollection()
        {
            var items = new ObservableCollection<string> { "a", "b" };
            var list = MakeList(items);

            Assert.Equal(new object[] { "a", "b" }, list.Children.Select(c => c.BindingContext));
            Assert.Equal(new[] { 0, 1 }, list.Children.Select(Grid.GetRow));

            // After the first item is removed and one is added, the cells become b and c, and the
            // row count stays at two rather than growing.
            items.RemoveAt(0);
            items.Add("c");

            Assert.Equal(new object[] { "b", "c" }, list.Children.Select(c => c.BindingContext));
            Assert.Equal(2, list.RowDefinitions.Count);
        }

        [Fact]
        public void CellTappedRaisesItemTappedWithTheTappedCell()
        {
            var list = MakeList(new ObservableCollection<string> { "a", "b" });
            object tapped = null;
            list.ItemTapped += (sender, e) => tapped = sender;

            // ItemTapped's sender is the tapped cell, not the list.
            list.CellTapped(list.Children[1], EventArgs.Empty);

            Assert.Same(list.Children[1], tapped);
        }
    }
}
