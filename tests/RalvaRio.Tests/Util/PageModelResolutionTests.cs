/*
 * Checks that page models resolve to their matching pages, and how they then behave. A model gets
 * its init data, its core methods and its navigation bar setting on resolution, and later gets
 * returned data and context. Disposing it unsubscribes it once, even if Dispose is called again.
 * The last test covers cache-update messages: they keep reaching a model while its page is
 * covered, and stop once the model is disposed.
 */
using System.Threading.Tasks;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.Pages;
using Xamarin.Forms;
using Xunit;

namespace RalvaRio.Tests.Util
{
    /// <summary>
    /// Test model that keeps whatever data the base hands it and counts Subscribe and Unsubscribe
    /// calls, so the tests can see how often each ran.
    /// </summary>
    public class SamplePageModel : DataAwarePageModel
    {
        public object InitData;
        public object ReturnedData;
        public int Subscriptions;
        public int Unsubscriptions;

        public AutoRaiseProperty<string> Header { get; set; }

        public SamplePageModel() : base("Sample") { }

        /// <summary>
        /// Stores the init data and reports success, so IsInitialized can become true without real
        /// loading.
        /// </summary>
        public override Task<bool> InitializeData(object initData)
        {
            InitData = initData;
            return Task.FromResult(true);
        }

        public override Task<bool> ReturnData(object returnedData)
        {
            ReturnedData = returnedData;
            return Task.FromResult(true);
        }

        /// <summary>
        /// Each call adds one, so a second subscription or unsubscription would show up as a count
        /// of 2.
        /// </summary>
        protected override void Subscribe() => Subscriptions++;
        protected override void Unsubscribe() => Unsubscriptions++;
    }

    /// <summary>
    /// The first test expects resolving SamplePageModel to produce this page type.
    /// </summary>
    public class SamplePage : BasePage
    {
    }

    /// <summary>
    /// Test model that records each object passed to CachedObjectUpdated, in arrival order.
    /// </summary>
    public class CacheAwarePageModel : DataAwarePageModel
    {
        public readonly System.Collections.Generic.List<object> Updates = new System.Collections.Generic.List<object>();

        protected override void CachedObjectUpdated(object cachedObject) => Updates.Add(cachedObject);
    }

    public class CacheAwarePage : BasePage
    {
    }

    public class PageModelResolutionTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so the Forms test platform is set up before
        /// each one.
        /// </summary>
        public PageModelResolutionTests() => FormsTestPlatform.Init();

        [Fact]
        public void ResolvingAPageModel_BuildsItsPageBoundAndInitialized()
        {
            // The second argument is the navigation bar flag: with true, the page shows a bar, and
            // the overload without it shows none (checked just below).
            var page = PageModelHelper.ResolvePageModel<SamplePageModel, string>("customer 7", true);

            var pageModel = Assert.IsType<SamplePageModel>(Assert.IsType<SamplePage>(page).GetModel());
            Assert.Equal("customer 7", pageModel.InitData);
            Assert.True(pageModel.IsInitialized);
            Assert.False(pageModel.IsLoadingData);
            Assert.NotNull(pageModel.CoreMethods);
            Assert.NotNull(pageModel.Header);
            Assert.True(NavigationPage.GetHasNavigationBar(page));
            Assert.False(NavigationPage.GetHasNavigationBar(PageModelHelper.ResolvePageModel<SamplePageModel>()));

            // Setting PageTitle on the model must reach the bound page's Title.
            pageModel.PageTitle = "Customer 7";
            Assert.Equal("Customer 7", page.Title);
        }

        [Fact]
        public void APageModel_TakesReturnedDataAndIsDisposedOnce()
        {
            // The extension form uses the receiver "x" as init data, and the model is read back
            // from the page's BindingContext.
            var pageModel = (SamplePageModel)"x".ResolvePageModel<SamplePageModel>().BindingContext;
            // ReverseInit passes its argument through to the model's ReturnData override.
            pageModel.ReverseInit("saved quote");
            Assert.Equal("saved quote", pageModel.ReturnedData);

            // No context has been set yet, so the model compares equal to a new one.
            Assert.True(pageModel.IsContextEqual(new SamplePageModel()));
            pageModel.SetContext("customer 7");
            Assert.Equal("customer 7", pageModel.GetContext<string>());

            // The second Dispose must do nothing: the counts below stay at one Subscribe from
            // initialization and one Unsubscribe.
            pageModel.Dispose();
            pageModel.Dispose();
            Assert.True(pageModel.IsDisposed);
            // Disposing clears the stored context, so GetContext gives null.
            Assert.Null(pageModel.GetContext<string>());
            Assert.Equal(1, pageModel.Subscriptions);
            Assert.Equal(1, pageModel.Unsubscriptions);
        }

        [Fact]
        public void ADataAwarePageModel_HearsCacheUpdatesFromItsInitUntilItIsDisposed_AlsoWhileItsPageIsCovered()
        {
            // Appearing and then disappearing leaves the page covered but the model not disposed.
            var page = PageModelHelper.ResolvePageModel<CacheAwarePageModel>();
            var pageModel = (CacheAwarePageModel)page.GetModel();
            ((IPageController)page).SendAppearing();
            ((IPageController)page).SendDisappearing();

            // Sent with the "CacheUpdate" message name: this one should arrive, and the one after
            // Dispose should not.
            MessagingCenter.Send<object>("organizer while covered", "CacheUpdate");
            pageModel.Dispose();
            MessagingCenter.Send<object>("organizer after dispose", "CacheUpdate");

            Assert.Contains("organizer while covered", pageModel.Updates);
            Assert.DoesNotContain("organizer after dispose", pageModel.Updates);
        }
    }
}
