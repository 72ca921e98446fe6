using Plugin.DeviceInfo;
using Plugin.DeviceInfo.Abstractions;
using Xamarin.Forms;

namespace RalvaRio.Core.Pages
{
    public partial class NorsaLinNewPage : RalvaRio.Util.Pages.BasePage
    {
        public NorsaLinNewPage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Non-tablet idioms get the whole content container wrapped in a new scroll view as page
            // content; tablets scroll only the pricing container.
            if (CrossDeviceInfo.Current.Idiom != Idiom.Tablet)
            {
                var scroll = new ScrollView();
                scroll.Content = PageContentContainer;
                this.BaseContent = scroll;

            }
            else
            {
                TabletScrollView.Content = PricingContainer;
            }
        }
    }
}
