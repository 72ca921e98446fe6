/*
 * Builds a simple tab control from two StackLayouts: Body holds one view per tab, and Navigation
 * holds two views per tab, an unselected button at index 2i followed by its selected look at 2i+1.
 * Setting either property re-runs BuildUi, which waits until both are set, checks the counts,
 * attaches tap handlers and selects tab 0. UpdateUi then shows only the selected body and swaps
 * the selected tab's two navigation views. The bindable Orientation flips the container stack and
 * adjusts alignment when it becomes horizontal.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.PageComponents
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TabbedLayout : ContentView
    {

        #region Members
        /// <summary>
        /// Zero-based index into Body.Children of the visible tab; the matching navigation pair
        /// starts at twice this value.
        /// </summary>
        private int SelectedIndex;
        #endregion

        #region Private Methods
        /// <summary>
        /// Property-changed callback for Orientation; only the horizontal case changes the body and
        /// navigation alignment, and any other orientation only sets the stack direction.
        /// </summary>
        private static void OrientationPropertyChanged(BindableObject tabbedLayout, object oldValue, object newValue)
        {
            var layout = (TabbedLayout)tabbedLayout;
            var orientation = (StackOrientation)newValue;
            layout.ContainerStack.Orientation = orientation;
            if (orientation == StackOrientation.Horizontal)
            {
                layout.RenderedBody.HorizontalOptions = LayoutOptions.FillAndExpand;
                layout.RenderedNavigation.HorizontalOptions = LayoutOptions.Start;
            }
        }

        private void BuildUi()
        {
            // Body and Navigation are assigned one at a time, so the first setter call finds the
            // other still unset and returns without building anything.
            if (Navigation == null || Body == null)
            {
                return;
            }
            // Each tab needs exactly two navigation views, so 3 body items require 6 navigation
            // children; any other count throws.
            if (Navigation.Children.Count != (Body.Children.Count * 2))
            {
                throw new Exception("Tabbed Layout Navigation items don't match the amount of Body items. Please make sure you have the proper navigation items added");
            }
            SelectedIndex = 0;
            for (int i = 0; i < Body.Children.Count; i++)
            {
                // Only the even (unselected) view of each pair gets a tap handler, because the odd
                // selected view is the one shown for the active tab.
                var button = i + i;
                // Copies the loop index so each handler keeps its own tab number instead of the
                // loop variable's final value.
                var tabClickIndex = i;
                var gestureRecognizer = new TapGestureRecognizer();
                gestureRecognizer.Tapped += (s, e) =>
                {
                    SelectedIndex = tabClickIndex;
                    UpdateUi();
                };
                Navigation.Children[button].GestureRecognizers.Add(gestureRecognizer);
            }
            foreach (var navigationItem in Navigation.Children)
            {
                navigationItem.HorizontalOptions = LayoutOptions.FillAndExpand;
                navigationItem.VerticalOptions = LayoutOptions.FillAndExpand;
            }
            UpdateUi();
        }

        /// <summary>
        /// Hides every body item, resets all pairs to their unselected look, then shows the
        /// selected ones. For example, with SelectedIndex 1, body item 1 is shown, navigation child
        /// 2 is hidden and child 3 is shown.
        /// </summary>
        private void UpdateUi()
        {
            foreach (var item in Body.Children)
            {
                item.IsVisible = false;
            }

            for (int i = 0; i < Body.Children.Count; i++)
            {
                var button = i + i;
                var selectedButton = button + 1;
                Navigation.Children[button].IsVisible = true;
                Navigation.Children[selectedButton].IsVisible = false;
            }
            var selectedIndex = SelectedIndex + SelectedIndex;
            Body.Children[SelectedIndex].IsVisible = true;
            Navigation.Children[selectedIndex].IsVisible = false;
            Navigation.Children[selectedIndex + 1].IsVisible = true;
        }

        #endregion

        #region Properties
        public static readonly BindableProperty OrientationProperty =
           BindableProperty.Create("Orientation", typeof(StackOrientation), typeof(TabbedLayout), defaultBindingMode: BindingMode.TwoWay, propertyChanged: OrientationPropertyChanged);

        public StackOrientation Orientation
        {
            get { return (StackOrientation)GetValue(OrientationProperty); }
            set { SetValue(OrientationProperty, value); }
        }

        /// <summary>
        /// Reads and writes the content of the XAML-defined RenderedBody; the getter's cast throws
        /// if that content is not a StackLayout.
        /// </summary>
        public StackLayout Body
        {
            get { return (StackLayout)RenderedBody.Content; }
            set
            {
                RenderedBody.Content = value;
                BuildUi();
            }
        }
        /// <summary>
        /// Same pattern as Body, backed by RenderedNavigation, and it also triggers a rebuild when
        /// set.
        /// </summary>
        public StackLayout Navigation
        {
            get { return (StackLayout)RenderedNavigation.Content; }
            set
            {
                RenderedNavigation.Content = value;
                BuildUi();
            }
        }

        #endregion

        #region Constructor
        public TabbedLayout()
        {
            InitializeComponent();
        }
        #endregion
    }
}
