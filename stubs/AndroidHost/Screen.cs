// Stand-in for the device's screen: what a user of the Android app sees, read from the Forms pages as text.
// The current page (through side menu, navigation stack and tabs, a modal page over it), then an open popup
// page, then an activity that the app started, then an open alert; the controls of the topmost of these are the
// ones a finger can reach.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.App;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace AndroidHost
{
    // A view, toolbar item or list row on the screen that a command can reach.
    sealed class Control
    {
        public string Name;
        public string Text;
        public Element Element;
        // For a view of an activity that the app started, the Android view.
        public Android.Views.View View;
        public bool IsRow;
        // For a view inside a list's row, the row's text.
        public string RowText;
        public Action Tap;
    }

    sealed class Screen
    {
        readonly StringBuilder text = new StringBuilder();

        public List<Control> Controls { get; } = new List<Control>();
        public AlertDialog Alert { get; private set; }
        public Page Page { get; private set; }
        public MasterDetailPage SideMenuPage { get; private set; }
        public FlyoutPage FlyoutPage { get; private set; }
        public string Text => text.ToString();

        public static Screen Read()
        {
            var screen = new Screen();
            var mainPage = Xamarin.Forms.Application.Current?.MainPage;
            if (mainPage == null)
                screen.text.AppendLine("(no page is shown)");
            else
                screen.ReadPage(mainPage.Navigation.ModalStack.LastOrDefault() ?? mainPage, "");
            var popup = PopupNavigation.Instance.PopupStack.LastOrDefault();
            if (popup != null)
            {
                screen.Controls.Clear();
                screen.ReadPage(popup, "Popup ");
            }
            if (Activity.Showing != null)
            {
                screen.Controls.Clear();
                screen.text.AppendLine($"Activity {Activity.Showing.GetType().Name}");
                foreach (var view in Activity.Showing.ContentViews)
                    screen.ReadActivityView(view);
            }
            if (Android.Content.OtherApps.Showing != null)
            {
                screen.Controls.Clear();
                screen.text.AppendLine($"Other app {Android.Content.OtherApps.Showing}");
            }
            if (Dialog.Showing is AlertDialog alert)
            {
                screen.Controls.Clear();
                screen.Alert = alert;
                screen.text.AppendLine($"Alert: {alert.Title}");
                if (!string.IsNullOrEmpty(alert.Message))
                    screen.text.AppendLine($"  {alert.Message}");
                screen.text.AppendLine("  Buttons: " + string.Join(" ", alert.Buttons.Select(button => $"[{button}]")));
            }
            else if (Dialog.Showing != null)
                screen.text.AppendLine($"Dialog: {Dialog.Showing.GetType().Name}");
            return screen;
        }

        // The pages that Android's renderers have on the screen: the main page or the top modal page, and down
        // from it what each container shows (a side-menu page its menu and its detail, a navigation page its top
        // page, a tabbed page its current tab); then the top popup page.
        public static List<Page> PagesOnScreen()
        {
            var pages = new List<Page>();
            var mainPage = Xamarin.Forms.Application.Current?.MainPage;
            if (mainPage != null)
                AddShown(mainPage.Navigation.ModalStack.LastOrDefault() ?? mainPage, pages);
            var popup = PopupNavigation.Instance.PopupStack.LastOrDefault();
            if (popup != null)
                pages.Add(popup);
            return pages;
        }

        static void AddShown(Page page, List<Page> pages)
        {
            if (page == null)
                return;
            pages.Add(page);
            switch (page)
            {
                case MasterDetailPage masterDetail:
                    AddShown(masterDetail.Master, pages);
                    AddShown(masterDetail.Detail, pages);
                    break;
                case FlyoutPage flyout:
                    AddShown(flyout.Flyout, pages);
                    AddShown(flyout.Detail, pages);
                    break;
                case NavigationPage navigation:
                    AddShown(navigation.CurrentPage, pages);
                    break;
                case MultiPage<Page> multiPage:
                    AddShown(multiPage.CurrentPage, pages);
                    break;
            }
        }

        // A container page shows one of its pages: the side menu when it is open, else the detail; a navigation
        // page its top page; a tabbed page its current tab. Toolbar items of every page on the way are shown.
        void ReadPage(Page page, string layer)
        {
            var toolbar = new List<ToolbarItem>();
            var tabs = new List<(MultiPage<Page> Owner, Page Tab)>();
            while (true)
            {
                toolbar.AddRange(page.ToolbarItems);
                if (page is MasterDetailPage masterDetail)
                {
                    SideMenuPage = masterDetail;
                    page = masterDetail.IsPresented ? masterDetail.Master : masterDetail.Detail;
                }
                else if (page is FlyoutPage flyout)
                {
                    FlyoutPage = flyout;
                    page = flyout.IsPresented ? flyout.Flyout : flyout.Detail;
                }
                else if (page is NavigationPage navigation && navigation.CurrentPage != null)
                    page = navigation.CurrentPage;
                else if (page is MultiPage<Page> multiPage && multiPage.CurrentPage != null)
                {
                    tabs.AddRange(multiPage.Children.Select(tab => (multiPage, tab)));
                    page = multiPage.CurrentPage;
                }
                else
                    break;
            }
            Page = page;
            text.AppendLine($"{layer}Page {page.GetType().Name}: {page.Title}");
            if (tabs.Count > 0)
            {
                text.AppendLine("  Tabs: " + string.Join(" | ", tabs.Select(tab => tab.Tab.Title)));
                foreach (var (owner, tab) in tabs)
                    Controls.Add(new Control { Name = tab.StyleId, Text = tab.Title, Element = tab, Tap = () => owner.CurrentPage = tab });
            }
            var shownToolbar = toolbar.ToList();
            if (shownToolbar.Count > 0)
            {
                text.AppendLine("  Toolbar: " + string.Join(" | ", shownToolbar.Select(item => item.Text ?? item.StyleId ?? item.IconImageSource?.ToString())));
                foreach (var item in shownToolbar)
                    Controls.Add(new Control { Name = item.StyleId, Text = item.Text, Element = item, Tap = () => ((IMenuItemController)item).Activate() });
            }
            ReadChildren(page);
        }

        void ReadChildren(Element element)
        {
            foreach (var child in ((IElementController)element).LogicalChildren.ToList())
                ReadView(child);
        }

        void ReadView(Element element)
        {
            if (element is VisualElement visual && !visual.IsVisible)
                return;
            var tapGesture = (element as View)?.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();
            Action tap = tapGesture == null ? null : () => Tapped(tapGesture, (View)element);
            switch (element)
            {
                case Label label:
                    Show(label, TextOf(label), tap);
                    break;
                case InputView input:
                    var typed = input is Entry entry && entry.IsPassword ? new string('*', input.Text?.Length ?? 0) : input.Text;
                    var placeholder = string.IsNullOrEmpty(input.Placeholder) ? "" : $" ({input.Placeholder})";
                    Show(input, $"\"{typed}\"{placeholder}", input is SearchBar searchBar ? () => ((ISearchBarController)searchBar).OnSearchButtonPressed() : tap);
                    break;
                case Button button:
                    Show(button, button.Text, () => ((IButtonController)button).SendClicked());
                    break;
                case ImageButton imageButton:
                    Show(imageButton, imageButton.Source?.ToString(), () => ((IButtonController)imageButton).SendClicked());
                    break;
                case Switch toggleSwitch:
                    Show(toggleSwitch, toggleSwitch.IsToggled ? "on" : "off", tap);
                    break;
                case CheckBox checkBox:
                    Show(checkBox, checkBox.IsChecked ? "checked" : "unchecked", tap);
                    break;
                case Picker picker:
                    var choices = picker.Items.Count == 0 ? "" : " choices: " + string.Join(" | ", picker.Items);
                    Show(picker, (picker.SelectedIndex >= 0 && picker.SelectedIndex < picker.Items.Count ? picker.Items[picker.SelectedIndex] : $"({picker.Title})") + choices, tap);
                    break;
                case DatePicker datePicker:
                    Show(datePicker, datePicker.Date.ToString(string.IsNullOrEmpty(datePicker.Format) ? "d" : datePicker.Format), tap);
                    break;
                case TimePicker timePicker:
                    Show(timePicker, DateTime.Today.Add(timePicker.Time).ToString(string.IsNullOrEmpty(timePicker.Format) ? "t" : timePicker.Format), tap);
                    break;
                case Slider slider:
                    Show(slider, slider.Value.ToString(), tap);
                    break;
                case Xamarin.RangeSlider.Forms.RangeSlider rangeSlider:
                    Show(rangeSlider, $"{rangeSlider.LowerValue} - {rangeSlider.UpperValue}", tap);
                    break;
                case Stepper stepper:
                    Show(stepper, stepper.Value.ToString(), tap);
                    break;
                case ActivityIndicator indicator:
                    if (indicator.IsRunning)
                        Show(indicator, "running", null);
                    break;
                case WebView webView:
                    Show(webView, (webView.Source as UrlWebViewSource)?.Url ?? webView.Source?.GetType().Name, tap);
                    if (Xamarin.Forms.Platform.Android.Platform.GetRenderer(webView) is Xamarin.Forms.Platform.Android.WebViewRenderer { Control.Document.Body: { } body })
                        ReadWebPage(body);
                    break;
                case Image image:
                    // Only images with a name or a tap are listed. On a device every visible image
                    // shows, but here an image with no name and no tap appears neither in the text
                    // nor among the controls.
                    if (image.StyleId != null || tap != null)
                        Show(image, image.Source?.ToString(), tap);
                    break;
                case ListView listView:
                    Show(listView, null, null);
                    if (listView.Header is View header)
                        ReadView(header);
                    ReadRows(listView);
                    if (listView.Footer is View footer)
                        ReadView(footer);
                    break;
                case ItemsView itemsView:
                    Show(itemsView, null, null);
                    ReadRows(itemsView);
                    break;
                default:
                    if (tap != null)
                        Show(element, string.Join(" ", TextsIn(element)), tap);
                    ReadChildren(element);
                    break;
            }
        }

        void Show(Element element, string value, Action tap)
        {
            var name = element.StyleId ?? element.AutomationId;
            var line = new StringBuilder("  ").Append(element.GetType().Name);
            if (name != null)
                line.Append(' ').Append(name);
            if (value != null)
                line.Append(": ").Append(value);
            if (element is VisualElement visual && !visual.IsEnabled)
                line.Append(" (disabled)");
            else if (tap != null && !(element is Button || element is ImageButton))
                line.Append(" (tappable)");
            text.AppendLine(line.ToString());
            Controls.Add(new Control { Name = name, Text = value, Element = element, Tap = tap });
        }

        // A started activity's views with an id, each with what it shows: a video view its file, a text view its text.
        void ReadActivityView(Android.Views.View view)
        {
            if (view.Visibility != Android.Views.ViewStates.Visible)
                return;
            // Only views with an id are printed and reachable, under their resource entry name. A
            // device also shows views without an id; here those are only walked for their
            // children.
            if (view.Id != 0)
            {
                var name = view.Resources.GetResourceEntryName(view.Id);
                var value = view switch
                {
                    Android.Widget.VideoView video => video.VideoPath + (video.IsPlaying ? " (playing)" : ""),
                    Android.Widget.TextView label => label.Text,
                    _ => null,
                };
                text.AppendLine($"  {view.GetType().Name} {name}{(value == null ? "" : ": " + value)}");
                Controls.Add(new Control { Name = name, Text = value, View = view });
            }
            if (view is Android.Views.ViewGroup group)
                for (var index = 0; index < group.ChildCount; index++)
                    ReadActivityView(group.GetChildAt(index));
        }

        static readonly HashSet<string> WebBlocks = new HashSet<string> { "p", "div", "br", "h1", "h2", "h3", "h4", "h5", "h6", "table", "tr", "ul", "ol", "li", "form", "fieldset", "legend" };

        // The page that a web view shows, as a user reads it: its visible text, a line a block (a table's cells
        // between bars), its fields each on a line with its name and value, and its buttons.
        void ReadWebPage(AngleSharp.Dom.IElement body)
        {
            var line = new StringBuilder();
            void Break()
            {
                var shown = string.Join(" ", line.ToString().Split((char[])null, StringSplitOptions.RemoveEmptyEntries));
                if (shown.Length > 0)
                    text.AppendLine("    " + shown);
                line.Clear();
            }
            void Own(string shown)
            {
                Break();
                line.Append(shown);
                Break();
            }
            void Read(AngleSharp.Dom.INode node)
            {
                switch (node)
                {
                    case AngleSharp.Dom.IText part:
                        line.Append(part.Data);
                        break;
                    case AngleSharp.Html.Dom.IHtmlScriptElement or AngleSharp.Html.Dom.IHtmlStyleElement:
                        break;
                    case AngleSharp.Html.Dom.IHtmlInputElement input when input.Type == "hidden":
                        break;
                    case AngleSharp.Html.Dom.IHtmlInputElement input when input.Type is "submit" or "button":
                        Own("Button: " + input.Value);
                        break;
                    case AngleSharp.Html.Dom.IHtmlButtonElement button:
                        Own("Button: " + button.TextContent.Trim());
                        break;
                    case AngleSharp.Html.Dom.IHtmlInputElement input:
                        Own($"Input {input.Name}: \"{(input.Type == "password" ? new string('*', input.Value.Length) : input.Value)}\"");
                        break;
                    case AngleSharp.Html.Dom.IHtmlTextAreaElement area:
                        Own($"TextArea {area.Name}: \"{area.Value}\"");
                        break;
                    case AngleSharp.Html.Dom.IHtmlSelectElement list:
                        Own($"Select {list.Name}: {list.Options.ElementAtOrDefault(list.SelectedIndex)?.Text} choices: " + string.Join(" | ", list.Options.Select(option => option.Text)));
                        break;
                    case AngleSharp.Dom.IElement element:
                        var block = WebBlocks.Contains(element.LocalName);
                        if (block)
                            Break();
                        if (element.LocalName is "td" or "th" && line.ToString().Trim().Length > 0)
                            line.Append(" | ");
                        foreach (var child in element.ChildNodes)
                            Read(child);
                        if (block)
                            Break();
                        break;
                }
            }
            Read(body);
            Break();
        }

        // A list's rows go through its cells as Forms builds them from the templates; a tap is the list's row tap.
        void ReadRows(ListView listView)
        {
            // Every templated row is read, however long the list. On Android the list's adapter
            // only builds the rows that fit on the screen, and the user scrolls to reach the rest.
            // Here every row is printed and can be tapped at once.
            var cells = ((ITemplatedItemsView<Cell>)listView).TemplatedItems;
            if (!listView.IsGroupingEnabled)
            {
                for (var index = 0; index < cells.Count; index++)
                    ReadRow(listView, 0, index, cells[index]);
                return;
            }
            for (var groupIndex = 0; groupIndex < cells.Count; groupIndex++)
            {
                var group = cells.GetGroup(groupIndex);
                text.AppendLine($"    [{CellText(group.HeaderContent)}]");
                for (var index = 0; index < group.Count; index++)
                    ReadRow(listView, groupIndex, index, group[index]);
            }
        }

        void ReadRow(ListView listView, int groupIndex, int index, Cell cell)
        {
            var rowText = CellText(cell);
            var actions = cell.ContextActions.ToList();
            // A row's context actions are printed with it and added as controls that can be tapped
            // straight away. On Android they only appear after a long press on the row.
            text.AppendLine($"    - {rowText}" + (actions.Count == 0 ? "" : "  actions: " + string.Join(" | ", actions.Select(item => item.Text))));
            Controls.Add(new Control { Text = rowText, Element = cell, IsRow = true, Tap = () => listView.NotifyRowTapped(groupIndex, index, cell) });
            foreach (var action in actions)
                Controls.Add(new Control { Name = action.StyleId, Text = action.Text, Element = action, Tap = () => ((IMenuItemController)action).Activate() });
            if (cell is ViewCell viewCell)
                ReadRowViews(viewCell.View, rowText);
        }

        // The buttons and tappable views inside a row: a finger reaches them apart from the row ("tap TARGET in ROW").
        void ReadRowViews(View row, string rowText)
        {
            foreach (var view in Descendants(row).OfType<View>())
            {
                Action tap = view switch
                {
                    Button button => () => ((IButtonController)button).SendClicked(),
                    ImageButton imageButton => () => ((IButtonController)imageButton).SendClicked(),
                    _ => view.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault() is TapGestureRecognizer gesture ? () => Tapped(gesture, view) : null,
                };
                if (tap == null)
                    continue;
                var name = view.StyleId ?? view.AutomationId;
                var value = view switch { Button button => button.Text, ImageButton imageButton => imageButton.Source?.ToString(), _ => string.Join(" ", TextsIn(view)) };
                text.AppendLine($"        {view.GetType().Name}{(name == null ? "" : " " + name)}: {value}{(view.IsEnabled ? "" : " (disabled)")}");
                Controls.Add(new Control { Name = name, Text = value, Element = view, RowText = rowText, Tap = tap });
            }
        }

        // A CollectionView's rows are its item template's views over its items; a tap selects the row, or where
        // the list does not select, goes to the row's own tap gesture.
        void ReadRows(ItemsView itemsView)
        {
            // Every item of the source becomes a row, with no scrolling. On Android, a
            // CollectionView's RecyclerView binds views only for the items in view.
            var items = itemsView.ItemsSource?.Cast<object>().ToList() ?? new List<object>();
            // Only a string empty view is printed. A view or templated empty view, which
            // CollectionView would show for an empty list, gives no text here.
            if (items.Count == 0 && itemsView.EmptyView is string empty)
                text.AppendLine($"    ({empty})");
            var grouped = itemsView is GroupableItemsView groupable && groupable.IsGrouped;
            foreach (var item in items)
            {
                if (!grouped)
                {
                    ReadRow(itemsView, item);
                    continue;
                }
                text.AppendLine($"    [{item}]");
                foreach (var groupItem in ((IEnumerable)item).Cast<object>())
                    ReadRow(itemsView, groupItem);
            }
        }

        void ReadRow(ItemsView itemsView, object item)
        {
            var template = itemsView.ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, itemsView) : itemsView.ItemTemplate;
            // Each read builds a fresh view from the template and gives it the item as binding
            // context. The renderer on Android instead reuses recycled views for items as they
            // scroll in.
            var view = template?.CreateContent() as View;
            if (view != null)
            {
                view.Parent = itemsView;
                view.BindingContext = item;
            }
            var rowText = view == null ? item?.ToString() : string.Join(" ", TextsIn(view));
            text.AppendLine($"    - {rowText}");
            Action tap = null;
            if (itemsView is SelectableItemsView selectable && selectable.SelectionMode != SelectionMode.None)
                tap = () => selectable.SelectedItem = item;
            else if (view != null && new[] { view }.Concat(Descendants(view)).OfType<View>()
                .Select(rowView => (View: rowView, Gesture: rowView.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault()))
                .FirstOrDefault(pair => pair.Gesture != null) is var (tappable, gesture) && gesture != null)
                tap = () => Tapped(gesture, tappable);
            Controls.Add(new Control { Text = rowText, Element = view, IsRow = true, Tap = tap });
            if (view != null)
                ReadRowViews(view, rowText);
        }

        // As Forms' tap handler does: the gesture runs its command and raises Tapped.
        static void Tapped(TapGestureRecognizer gesture, View view) { gesture.SendTapped(view); }

        static string CellText(Cell cell)
        {
            switch (cell)
            {
                case null: return "";
                case TextCell textCell: return string.Join(" ", new[] { textCell.Text, textCell.Detail }.Where(part => !string.IsNullOrEmpty(part)));
                case SwitchCell switchCell: return $"{switchCell.Text}: {(switchCell.On ? "on" : "off")}";
                case EntryCell entryCell: return $"{entryCell.Label}: {entryCell.Text}";
                case ViewCell viewCell: return string.Join(" ", TextsIn(viewCell.View));
                default: return cell.BindingContext?.ToString();
            }
        }

        static string TextOf(Label label) => label.FormattedText?.ToString() ?? label.Text;

        // The texts a user reads inside a view: its labels', buttons' and fields' texts, in order.
        static IEnumerable<string> TextsIn(Element element) =>
            new[] { element }.Concat(Descendants(element))
                .Where(view => !(view is VisualElement visual) || visual.IsVisible)
                .Select(view => view switch { Label label => TextOf(label), Button button => button.Text, InputView input => input.Text, _ => null })
                .Where(part => !string.IsNullOrEmpty(part));

        static IEnumerable<Element> Descendants(Element element)
        {
            if (element == null)
                yield break;
            foreach (var child in ((IElementController)element).LogicalChildren)
            {
                if (child is VisualElement visual && !visual.IsVisible)
                    continue;
                yield return child;
                foreach (var descendant in Descendants(child))
                    yield return descendant;
            }
        }
    }
}
