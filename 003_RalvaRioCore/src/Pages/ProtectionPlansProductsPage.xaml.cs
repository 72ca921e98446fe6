/*
 * Code-behind that picks a scroll container by device idiom and exposes its scroll position to the
 * page model. The page model gets a reference to this page whenever the binding context changes.
 * GetScrollPosition and ScrollTo both act on the container chosen in OnAppearing.
 */
using System;
using RalvaRio.Core.Controls;
using RalvaRio.Core.PageModels;
using RalvaRio.Util.PageInterfaces;
using RalvaRio.Util.Pages;
using FreshMvvm;
using SocketIOClient;
using Plugin.DeviceInfo;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static RalvaRio.Util.Helpers.Constants;
using System.Dynamic;
using System.Threading.Tasks;

namespace RalvaRio.Core.Pages
{
	public partial class ProtectionPlansProductsPage : BasePage, IProtectionPlansProductsPage, IScrollablePage
    {
        ProtectionPlansProductsPageModel pageModel => BindingContext as ProtectionPlansProductsPageModel;

        private ScrollView scrollView;

        public ProtectionPlansProductsPage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Phones wrap the whole page content in a ScrollView rebuilt on each appearance and
            // make it BaseContent. Tablets scroll only PlansContainer inside the XAML
            // TabletScrollView.
            if (CrossDeviceInfo.Current.Idiom == Plugin.DeviceInfo.Abstractions.Idiom.Phone)
            {
                scrollView = new ScrollView() { AutomationId = "PhoneScrollView" };
                scrollView.Content = PageContentContainer;
                BaseContent = scrollView;
            }
            else
            {
                TabletScrollView.Content = PlansContainer;
                scrollView = TabletScrollView;
            }
            return;
        }

        public Point GetScrollPosition()
        {
            Point point = new Point();
            // Before the first OnAppearing there is no container, so callers get (0,0).
            if (scrollView == null) return point;

            point = new Point(scrollView.ScrollX, scrollView.ScrollY);

            return point;
        }

        public async Task ScrollTo(Point point, bool animate)
        {
            if (scrollView == null) return;
            // No scroll happens when already at the target, e.g. asking for (0,40) while at
            // (0,40).
            if (scrollView.ScrollX.Equals(point.X) && scrollView.ScrollY.Equals(point.Y)) return;
            await scrollView.ScrollToAsync(point.X, point.Y, animate);
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            if (pageModel != null) pageModel.Page = this;
        }
    }
}
