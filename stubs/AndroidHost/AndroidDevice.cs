// Stand-in for the Android device that runs the app: it starts the app of RalvaRio.Droid as Android does from
// its manifest (the [Application] class, then the MainLauncher activity through its life cycle), and works
// its screen as a finger would, one typed command at a time.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Text;
using Android.App;
using Android.OS;
using Android.Runtime;
using Firebase.Messaging;
using Xamarin.Forms;

namespace AndroidHost
{
    public sealed class AndroidDevice
    {
        // The app installed on this device.
        const string AppAssembly = "RalvaRio.Droid";
        // Where the app reads the server's address.
        public const string ApiUrlVariable = "RALVARIO_API_URL";
        const string DeviceLocale = "en-US";

        static readonly TimeSpan CommandQuiet = TimeSpan.FromMilliseconds(100);
        static readonly TimeSpan CommandLimit = TimeSpan.FromSeconds(3);
        // A wait outlasts the app's longest delayed hop to the main thread (1000 ms), which no queue shows while it runs.
        static readonly TimeSpan WaitQuiet = TimeSpan.FromMilliseconds(1100);
        static readonly TimeSpan WaitLimit = TimeSpan.FromSeconds(30);

        readonly MainLooper looper = new MainLooper();
        Android.App.Application application;
        Activity activity;
        List<Page> pagesOnScreen = new List<Page>();

        FirebaseMessagingService messagingService;
        bool inOtherApp;

        // A page that the app's navigation brought onto the screen, or took off it, appears or disappears right after
        // the work that navigated, before an answer that the app then awaits arrives (Android's fragment transaction).
        AndroidDevice()
        {
            looper.Handled = () =>
            {
                if (!Screen.PagesOnScreen().SequenceEqual(pagesOnScreen))
                    ShowPages();
            };
        }

        // Firebase gives an app its device token once, at its first start on the device: the token is kept in the
        // device's storage, and the app's messaging service gets it through OnNewToken.
        void DeliverNewToken()
        {
            var tokenFile = Path.Combine(Path.GetTempPath(), "android-device", "fcm-token");
            if (messagingService == null || File.Exists(tokenFile))
                return;
            var token = Convert.ToHexString(RandomNumberGenerator.GetBytes(32)).ToLowerInvariant();
            Directory.CreateDirectory(Path.GetDirectoryName(tokenFile));
            File.WriteAllText(tokenFile, token);
            Task.Run(() => messagingService.OnNewToken(token)).Wait();
            Settle(WaitQuiet, WaitLimit);
        }

        public bool HasQuit { get; private set; }

        public static AndroidDevice Start(string apiUrl = null)
        {
            if (apiUrl != null)
                System.Environment.SetEnvironmentVariable(ApiUrlVariable, apiUrl);
            // The phone's locale, as its settings give it to the app: amounts, dates and times are shown in it.
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.GetCultureInfo(DeviceLocale);
            var types = Assembly.Load(AppAssembly).GetTypes();
            var applicationType = types.SingleOrDefault(type => type.IsDefined(typeof(ApplicationAttribute)));
            var launcherType = types.SingleOrDefault(type => type.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true)
                ?? throw new InvalidOperationException($"{AppAssembly} has no MainLauncher activity to start.");

            var device = new AndroidDevice();
            device.looper.Invoke(() =>
            {
                if (applicationType != null)
                {
                    device.application = (Android.App.Application)Activator.CreateInstance(applicationType, IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
                    device.application.OnCreate();
                }
                device.activity = (Activity)Activator.CreateInstance(launcherType);
                device.Call("OnCreate", new Bundle());
                device.Call("OnStart");
                device.Call("OnResume");
            });
            device.messagingService = types.Where(type => typeof(FirebaseMessagingService).IsAssignableFrom(type) && !type.IsAbstract)
                .Select(type => (FirebaseMessagingService)Activator.CreateInstance(type)).FirstOrDefault();
            device.DeliverNewToken();
            device.Settle(WaitQuiet, WaitLimit);
            return device;
        }

        // Runs one command line and gives what it says, followed by the screen.
        public string Run(string line)
        {
            if (HasQuit)
                return "The app is closed.\n";
            var words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
            var command = words.Length == 0 ? "" : words[0].ToLowerInvariant();
            var rest = words.Length > 1 ? words[1].Trim() : "";
            var output = new StringBuilder();
            string said;
            try
            {
                // A finger answers a dialog once it shows: with none yet, the device first lets the app's work finish.
                if (command == "answer" && looper.Invoke(() => Screen.Read().Alert) == null)
                    Settle(WaitQuiet, WaitLimit);
                said = command switch
                {
                    "screen" => null,
                    "wait" => Settle(WaitQuiet, WaitLimit) ? null : "The app is still busy.",
                    "quit" => Quit(),
                    _ => looper.Invoke(() => Execute(command, rest)),
                };
            }
            catch (Exception exception)
            {
                said = $"The app threw: {exception}";
            }
            if (said != null)
                output.AppendLine(said);
            if (!HasQuit && command != "wait" && command != "screen")
                Settle(CommandQuiet, CommandLimit);
            if (!HasQuit && Android.Content.OtherApps.Showing != null && !inOtherApp)
            {
                // The other app comes to the front: the app's activity pauses and stops.
                looper.Invoke(() => { Call("OnPause"); Call("OnStop"); });
                inOtherApp = true;
            }
            else if (Android.Content.OtherApps.Showing == null)
                inOtherApp = false;
            while (looper.Uncaught.TryDequeue(out var exception))
                output.AppendLine($"The app threw on its main thread: {exception}");
            if (!HasQuit && activity.IsFinishing)
            {
                Quit();
                output.AppendLine("The activity has finished: the app is closed.");
            }
            if (!HasQuit)
                output.Append(looper.Invoke(() => Screen.Read().Text));
            return output.ToString();
        }

        // Lets the app's queued work run, and puts the pages it now shows on the screen, until nothing changes.
        bool Settle(TimeSpan quiet, TimeSpan limit)
        {
            var settled = true;
            do
                settled &= looper.Settle(quiet, limit, true, () => Dialog.Showing != null || ((Plugin.Geolocator.GeolocatorImplementation)Plugin.Geolocator.CrossGeolocator.Current).WaitsForFix);
            while (looper.Invoke(() =>
            {
                try { return ShowPages(); }
                catch (Exception exception) { looper.Uncaught.Enqueue(exception); return false; }
            }));
            return settled;
        }

        // What Forms' page renderers do as pages come onto the screen and leave it: a page leaving it disappears,
        // a page coming onto it is enabled on the platform (its pending alerts open), gets its renderers (the
        // platform renders what the screen shows) and appears.
        bool ShowPages()
        {
            var pages = Screen.PagesOnScreen();
            var leaving = pagesOnScreen.Where(page => !pages.Contains(page)).Reverse().ToList();
            var coming = pages.Where(page => !pagesOnScreen.Contains(page)).ToList();
            pagesOnScreen = pages;
            foreach (var page in leaving)
                ((IPageController)page).SendDisappearing();
            foreach (var page in coming)
                page.IsPlatformEnabled = true;
            var renderersChanged = Xamarin.Forms.Platform.Android.Platform.Render(pagesOnScreen, activity);
            foreach (var page in coming)
                ((IPageController)page).SendAppearing();
            return leaving.Count + coming.Count > 0 || renderersChanged;
        }

        string Execute(string command, string rest)
        {
            if (Android.Content.OtherApps.Showing != null)
            {
                if (command != "back")
                    return "Another app is open: back returns to the app.";
                // Back from the other app: it closes, and the app's activity comes back to the front.
                Android.Content.OtherApps.Close();
                Call("OnRestart");
                Call("OnStart");
                Call("OnResume");
                return null;
            }
            var screen = Screen.Read();
            var (name, value) = SplitFirst(rest);
            switch (command)
            {
                case "type":
                    // A finger focuses the field, the keyboard types, and its Done ends the entry (an Editor's ends
                    // as it loses the focus).
                    if (Find(screen, name)?.Element is not InputView input)
                        return TypeInPage(screen, name, value) ? null : $"No Entry, Editor, SearchBar or web page field named '{name}' on this screen.";
                    SetFocus(input, true);
                    ((IElementController)input).SetValueFromRenderer(InputView.TextProperty, value);
                    if (input is Entry typedEntry)
                        ((IEntryController)typedEntry).SendCompleted();
                    SetFocus(input, false);
                    if (input is Editor editor)
                        ((IEditorController)editor).SendCompleted();
                    return null;
                case "tap":
                    var target = FindInRow(screen, rest) ?? FindInItem(screen, rest) ?? Find(screen, rest) ?? screen.Controls.FirstOrDefault(control => control.IsRow && control.Text != null && control.Text.Contains(rest, StringComparison.OrdinalIgnoreCase));
                    if (target?.Tap == null && TapLink(screen, rest))
                        return null;
                    if (target?.Tap == null)
                        return screen.Alert != null ? "An alert is open: answer it." : $"Nothing tappable named or showing '{rest}' on this screen.";
                    if (target.Element is VisualElement visual && !visual.IsEnabled || target.Element is MenuItem item && !item.IsEnabled)
                        return $"'{rest}' is disabled.";
                    target.Tap();
                    return null;
                case "touch":
                    var touched = Find(screen, name);
                    return Touch(touched?.View ?? (touched?.Element is VisualElement view ? Xamarin.Forms.Platform.Android.Platform.GetRenderer(view)?.View : null), name, value);
                case "pick":
                    // Android's disabled picker doesn't open.
                    if (Find(screen, name)?.Element is VisualElement { IsEnabled: false })
                        return $"'{name}' is disabled.";
                    return Pick(Find(screen, name)?.Element, name, value);
                case "scroll":
                    return Scroll(screen, rest);
                case "drag":
                    return Drag(screen, rest);
                case "position":
                    // A fix of the device's GPS: LATITUDE LONGITUDE.
                    var coordinates = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                    if (coordinates.Length != 2 || !double.TryParse(coordinates[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var latitude)
                        || !double.TryParse(coordinates[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var longitude))
                        return "A position is two numbers: LATITUDE LONGITUDE.";
                    ((Plugin.Geolocator.GeolocatorImplementation)Plugin.Geolocator.CrossGeolocator.Current).ReportPosition(
                        new Plugin.Geolocator.Abstractions.Position { Latitude = latitude, Longitude = longitude, Accuracy = 5, Timestamp = DateTimeOffset.Now });
                    return null;
                case "push":
                    // Firebase hands a received message to the app's messaging service on a worker thread.
                    if (messagingService == null)
                        return "The app has no messaging service.";
                    var message = new RemoteMessage(DataKeys(rest));
                    Task.Run(() => messagingService.OnMessageReceived(message));
                    return null;
                case "opennotification":
                    // A tap on a notification in the tray: the user leaves the app for the tray, and the launcher
                    // activity, still running, gets the notification's intent with the message's data keys as extras
                    // and comes back.
                    var intent = new Android.Content.Intent(activity, activity.GetType());
                    intent.PutExtra("google.message_id", "0:" + DateTimeOffset.Now.ToUnixTimeMilliseconds());
                    foreach (var pair in DataKeys(rest))
                        intent.PutExtra(pair.Key, pair.Value);
                    Call("OnPause");
                    Call("OnStop");
                    Call("OnNewIntent", intent);
                    Call("OnRestart");
                    Call("OnStart");
                    Call("OnResume");
                    return null;
                case "toggle":
                    switch ((FindInRow(screen, rest) ?? FindInItem(screen, rest) ?? Find(screen, rest))?.Element)
                    {
                        case Switch toggleSwitch:
                            ((IElementController)toggleSwitch).SetValueFromRenderer(Switch.IsToggledProperty, !toggleSwitch.IsToggled);
                            return null;
                        case CheckBox checkBox:
                            ((IElementController)checkBox).SetValueFromRenderer(CheckBox.IsCheckedProperty, !checkBox.IsChecked);
                            return null;
                        default:
                            return $"No Switch or CheckBox named '{rest}' on this screen.";
                    }
                case "answer":
                    if (screen.Alert == null)
                        return "No alert is open.";
                    return screen.Alert.Click(screen.Alert.Buttons.FirstOrDefault(button => string.Equals(button, rest, StringComparison.OrdinalIgnoreCase)) ?? rest)
                        ? null : $"The alert has no button '{rest}'.";
                case "back":
                    if (screen.Alert != null)
                        return "An alert is open: answer it.";
                    (Activity.Showing ?? activity).OnBackPressed();
                    return null;
                case "menu":
                    // As the drawer's swipe or the navigation bar's menu button opens it.
                    if (screen.SideMenuPage != null)
                        ((IElementController)screen.SideMenuPage).SetValueFromRenderer(MasterDetailPage.IsPresentedProperty, true);
                    else if (screen.FlyoutPage != null)
                        ((IElementController)screen.FlyoutPage).SetValueFromRenderer(FlyoutPage.IsPresentedProperty, true);
                    else
                        return "This screen has no side menu.";
                    return null;
                default:
                    return $"Unknown command '{command}'. Commands: screen, type NAME TEXT, tap TARGET, pick NAME ITEM, toggle NAME, scroll [LIST], position LAT LON, push KEY=VALUE..., opennotification KEY=VALUE..., answer BUTTON, back, menu, wait, quit.";
            }
        }

        // As Android's picker dialogs: the view takes the focus, the choice is made, and the dialog closes and gives
        // the focus back. A slider is dragged to the value (a range slider's two values: LOW HIGH).
        static string Pick(Element element, string name, string value)
        {
            switch (element)
            {
                case Picker picker:
                    var index = picker.Items.ToList().FindIndex(item => string.Equals(item, value, StringComparison.OrdinalIgnoreCase));
                    if (index < 0)
                        return $"Picker '{name}' has no choice '{value}'.";
                    return Chosen(picker, () => ((IElementController)picker).SetValueFromRenderer(Picker.SelectedIndexProperty, index));
                case DatePicker datePicker:
                    if (!DateTime.TryParse(value, CultureInfo.CurrentCulture, DateTimeStyles.None, out var date))
                        return $"'{value}' is not a date.";
                    return Chosen(datePicker, () => ((IElementController)datePicker).SetValueFromRenderer(DatePicker.DateProperty, date.Date));
                case TimePicker timePicker:
                    if (!TimeSpan.TryParse(value, CultureInfo.CurrentCulture, out var time))
                        return $"'{value}' is not a time.";
                    return Chosen(timePicker, () => ((IElementController)timePicker).SetValueFromRenderer(TimePicker.TimeProperty, time));
                case Slider slider:
                    if (!double.TryParse(value, NumberStyles.Float, CultureInfo.CurrentCulture, out var sliderValue))
                        return $"'{value}' is not a number.";
                    ((ISliderController)slider).SendDragStarted();
                    ((IElementController)slider).SetValueFromRenderer(Slider.ValueProperty, sliderValue);
                    ((ISliderController)slider).SendDragCompleted();
                    return null;
                case Xamarin.RangeSlider.Forms.RangeSlider rangeSlider:
                    var values = value.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                    if (values.Length != 2 || !float.TryParse(values[0], NumberStyles.Float, CultureInfo.CurrentCulture, out var lower)
                        || !float.TryParse(values[1], NumberStyles.Float, CultureInfo.CurrentCulture, out var upper))
                        return $"A range slider takes two numbers: LOW HIGH.";
                    ((IElementController)rangeSlider).SetValueFromRenderer(Xamarin.RangeSlider.Forms.RangeSlider.LowerValueProperty, lower);
                    ((IElementController)rangeSlider).SetValueFromRenderer(Xamarin.RangeSlider.Forms.RangeSlider.UpperValueProperty, upper);
                    return null;
                default:
                    return $"No Picker, DatePicker, TimePicker or Slider named '{name}' on this screen.";
            }
        }

        // A finger touches a view at a point (X Y in the view's own units, from its top left corner): Android hands
        // the view (a Forms view's renderer) the touch as it goes down and comes up, in pixels, and it handles it.
        string Touch(Android.Views.View touched, string name, string point)
        {
            var coordinates = point.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (coordinates.Length != 2 || !double.TryParse(coordinates[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var x)
                || !double.TryParse(coordinates[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var y))
                return "A touch is a view and a point: touch NAME X Y.";
            if (touched == null)
                return $"No view named '{name}' with a renderer on this screen.";
            var (pixelX, pixelY) = (Xamarin.Forms.Platform.Android.ContextExtensions.ToPixels(activity, x), Xamarin.Forms.Platform.Android.ContextExtensions.ToPixels(activity, y));
            var time = System.Environment.TickCount64;
            touched.DispatchTouchEvent(Android.Views.MotionEvent.Obtain(time, time, Android.Views.MotionEventActions.Down, pixelX, pixelY, 0));
            touched.DispatchTouchEvent(Android.Views.MotionEvent.Obtain(time, time + 100, Android.Views.MotionEventActions.Up, pixelX, pixelY, 0));
            return null;
        }

        // A finger taps a link or a button of the page that a web view on the screen shows, by its text: the page's web
        // view handles it as Android's does (a navigation is told to its client, which may take it over).
        static bool TapLink(Screen screen, string text) => WebViews(screen).Any(webView => webView.Tap(text));

        // The keyboard types into the field of that name of the page that a web view on the screen shows.
        static bool TypeInPage(Screen screen, string name, string text) => WebViews(screen).Any(webView => webView.Type(name, text));

        static IEnumerable<Android.Webkit.WebView> WebViews(Screen screen) =>
            screen.Controls.Select(control => control.Element is WebView webView ? Xamarin.Forms.Platform.Android.Platform.GetRenderer(webView) : null)
                .OfType<Xamarin.Forms.Platform.Android.WebViewRenderer>().Select(renderer => renderer.Control).Where(webView => webView != null);

        static string Chosen(VisualElement view, Action choose)
        {
            SetFocus(view, true);
            choose();
            SetFocus(view, false);
            return null;
        }

        static void SetFocus(VisualElement view, bool focused)
        {
            ((IElementController)view).SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, focused);
        }

        // A finger scrolls a list to its end: Android shows each further row, and the list raises ItemAppearing for
        // it (a CollectionView tells that it scrolled and that its remaining items reached the threshold).
        static string Scroll(Screen screen, string name)
        {
            var list = (name.Length == 0 ? screen.Controls.FirstOrDefault(control => control.Element is ListView || control.Element is ItemsView) : Find(screen, name))?.Element;
            switch (list)
            {
                case ListView listView:
                    var cells = ((ITemplatedItemsView<Cell>)listView).TemplatedItems;
                    var rows = listView.IsGroupingEnabled
                        ? Enumerable.Range(0, cells.Count).SelectMany(group => cells.GetGroup(group).Cast<Cell>())
                        : cells.Cast<Cell>();
                    foreach (var cell in rows.ToList())
                        listView.SendCellAppearing(cell);
                    return null;
                case ItemsView itemsView:
                    var count = itemsView.ItemsSource?.Cast<object>().Count() ?? 0;
                    itemsView.SendScrolled(new ItemsViewScrolledEventArgs { FirstVisibleItemIndex = 0, LastVisibleItemIndex = Math.Max(0, count - 1) });
                    if (itemsView.RemainingItemsThreshold >= 0)
                        itemsView.SendRemainingItemsThresholdReached();
                    return null;
                default:
                    return name.Length == 0 ? "No list on this screen." : $"No list named '{name}' on this screen.";
            }
        }

        // A finger long-presses a list's row, drags it over the rows between to another place and lifts: the ItemTouchHelper
        // attached to the list's RecyclerView selects the row for a drag, asks its callback to move it over each row that
        // it passes (the row's adapter position follows its item as the app moves it), and clears the row at the end.
        // drag LIST FROM TO, the rows counted from 1.
        static string Drag(Screen screen, string rest)
        {
            var words = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length != 3 || !int.TryParse(words[1], out var from) || !int.TryParse(words[2], out var to))
                return "A drag is LIST FROM TO: the list's name and two row numbers counted from 1.";
            if (Find(screen, words[0])?.Element is not ItemsView list)
                return $"No CollectionView named '{words[0]}' on this screen.";
            var recyclerView = (Xamarin.Forms.Platform.Android.Platform.GetRenderer(list) as Xamarin.Forms.Platform.Android.CollectionViewRenderer)?.View as AndroidX.RecyclerView.Widget.RecyclerView;
            var callback = recyclerView?.ItemTouchHelper?.TouchCallback;
            List<object> Items() => list.ItemsSource?.Cast<object>().ToList() ?? new List<object>();
            var items = Items();
            if (from < 1 || from > items.Count || to < 1 || to > items.Count)
                return $"The list '{words[0]}' has rows 1 to {items.Count}.";
            var dragged = items[from - 1];
            var holder = new RowHolder { AdapterPosition = from - 1 };
            if (callback == null || callback.GetMovementFlags(recyclerView, holder) >> 16 == 0)
                return $"The list '{words[0]}' does not take drags.";
            callback.OnSelectedChanged(holder, AndroidX.RecyclerView.Widget.ItemTouchHelper.ActionStateDrag);
            var step = Math.Sign(to - from);
            for (var over = from - 1 + step; step != 0 && over != to - 1 + step; over += step)
            {
                if (callback.OnMove(recyclerView, holder, new RowHolder { AdapterPosition = over }))
                    holder.AdapterPosition = Items().IndexOf(dragged);
            }
            callback.OnSelectedChanged(null, AndroidX.RecyclerView.Widget.ItemTouchHelper.ActionStateIdle);
            callback.ClearView(recyclerView, holder);
            return null;
        }

        // A row of a RecyclerView as its adapter binds it.
        sealed class RowHolder : AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder
        {
            public RowHolder() : base(null) { }
        }

        // A message's data keys as typed: KEY=VALUE KEY=VALUE..., a value running to the next KEY=.
        static Dictionary<string, string> DataKeys(string text) =>
            Regex.Matches(text, @"(\S+?)=(.*?)(?=\s+\S+?=|$)").ToDictionary(match => match.Groups[1].Value, match => match.Groups[2].Value.Trim());

        // A view inside a list's row: "TARGET in ROW", where ROW is part of the row's text.
        static Control FindInRow(Screen screen, string target)
        {
            var at = target.LastIndexOf(" in ", StringComparison.OrdinalIgnoreCase);
            if (at < 0)
                return null;
            var (inner, row) = (target.Substring(0, at).Trim(), target.Substring(at + 4).Trim());
            return screen.Controls.FirstOrDefault(control => control.RowText != null && control.RowText.Contains(row, StringComparison.OrdinalIgnoreCase)
                && (string.Equals(control.Name, inner, StringComparison.OrdinalIgnoreCase) || string.Equals(control.Text, inner, StringComparison.OrdinalIgnoreCase)));
        }

        // A view inside an item of a bindable layout: "NAME in ROW" (its name or text), where ROW is part of a text shown in the item.
        static Control FindInItem(Screen screen, string target)
        {
            var at = target.LastIndexOf(" in ", StringComparison.OrdinalIgnoreCase);
            if (at < 0)
                return null;
            var (inner, row) = (target.Substring(0, at).Trim(), target.Substring(at + 4).Trim());
            return screen.Controls.FirstOrDefault(control => (string.Equals(control.Name, inner, StringComparison.OrdinalIgnoreCase) || string.Equals(control.Text, inner, StringComparison.OrdinalIgnoreCase)) && ItemOf(control.Element) is Element item
                && screen.Controls.Any(shown => shown.Text != null && shown.Text.Contains(row, StringComparison.OrdinalIgnoreCase) && ItemOf(shown.Element) == item));
        }

        // The item view that a bindable layout made from its template, which holds the element.
        static Element ItemOf(Element element)
        {
            for (; element?.Parent != null; element = element.Parent)
                if (element.Parent is Layout layout && BindableLayout.GetItemsSource(layout) != null)
                    return element;
            return null;
        }

        // A control by its name (x:Name), else by the text it shows.
        static Control Find(Screen screen, string target) =>
            screen.Controls.FirstOrDefault(control => string.Equals(control.Name, target, StringComparison.OrdinalIgnoreCase))
            ?? screen.Controls.FirstOrDefault(control => !control.IsRow && string.Equals(control.Text, target, StringComparison.OrdinalIgnoreCase));

        static (string, string) SplitFirst(string text)
        {
            var parts = text.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
            return (parts.Length > 0 ? parts[0] : "", parts.Length > 1 ? parts[1] : "");
        }

        // Android ends the activity: it pauses, stops and is destroyed.
        string Quit()
        {
            if (HasQuit)
                return null;
            try
            {
                looper.Invoke(() =>
                {
                    Call("OnPause");
                    Call("OnStop");
                    Call("OnDestroy");
                });
            }
            finally
            {
                looper.Quit();
                HasQuit = true;
            }
            return "The app is closed.";
        }

        // The activity's life-cycle methods are protected: Android calls them from outside the app's code.
        void Call(string lifecycleMethod, params object[] arguments)
        {
            var method = activity.GetType().GetMethod(lifecycleMethod, BindingFlags.Instance | BindingFlags.NonPublic, arguments.Select(argument => argument.GetType()).ToArray());
            try
            {
                method.Invoke(activity, arguments);
            }
            catch (TargetInvocationException exception)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(exception.InnerException).Throw();
            }
        }
    }
}
