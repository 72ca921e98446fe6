/*
 * The main menu page listens for MainMenuMessage through MessagingCenter. On an iOS phone, each
 * message with IsPresented set shifts the menu container by -20 toward the edge that has a
 * safe-area inset, depending on the orientation.
 */
using RalvaRio.Core.Models;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.Pages
{
    public partial class MainMenuPage : ContentPage
    {
        #region Constructor
        public MainMenuPage()
        { 
            NavigationPage.SetHasNavigationBar(this, false);
            InitializeComponent();

            // The page itself is the subscriber, and it receives only messages sent under the
            // MainMenuMessage name.
            MessagingCenter.Subscribe<MainMenuMessage>(this, nameof(MainMenuMessage), OnMessage);
        }
        #endregion



        #region Methods
        void OnMessage(MainMenuMessage message)
        {
            if (!message.IsPresented)
                return;

            // The margin change runs through ThreadHelper's main-thread invoke because it alters
            // the layout.
            ThreadHelper.InvokeOnMainThread(() =>
            {
                if (Device.RuntimePlatform == Device.iOS && Device.Idiom == TargetIdiom.Phone)
                {
                    Thickness i = Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.GetSafeAreaInsets(this);
                    // For example, landscape with a top inset of 44 gives a top margin of -20 and
                    // a left margin of 0. Portrait with any left inset gives a left margin of -20.
                    // When neither case applies both values are 0, which resets any earlier
                    // offset.
                    double topMargin = ServiceHelper.DeviceOrientation.GetDeviceOrientation() == DeviceOrientations.Landscape && i.Top > 0 ? -20 : 0;
                    double leftMargin = ServiceHelper.DeviceOrientation.GetDeviceOrientation() == DeviceOrientations.Portrait && i.Left > 0 ? -20 : 0;
                    MenuContainer.Margin = new Thickness(leftMargin, topMargin, 0, 0);
                }
            }, 50);
        }
        #endregion
    }
}
