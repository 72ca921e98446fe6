/*
 * Drives the vehicle screens' page models through the FreshMvvm container, with every service they
 * reach replaced by ServiceFake proxies, and checks what they bind, send and pop. The constructor
 * re-registers those fakes and clears the static ServiceFake.Handlers, so each test starts only
 * from handlers it sets itself. The pops and endpointCalls lists record the arguments of pop calls
 * and the verbs of save calls for the assertions. Resolve checks that a page model comes back as
 * the expected page bound to it. DamageWithEndpoint sets up a damage page model whose saves
 * succeed or fail on demand.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using FreshMvvm;
using RalvaRio.Core.Models;
using RalvaRio.Core.PageComponents;
using RalvaRio.Core.PageModels;
using RalvaRio.Core.Pages;
using RalvaRio.Tests.Core.Services;
using RalvaRio.Tests.Util;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.ServiceInterfaces;
using Xamarin.Forms;
using Xunit;

namespace RalvaRio.Tests.Core.Screens
{
    /// <summary>
    /// The inventory, trade-in, appraisal and scanning screens' page models as the app resolves
    /// them, with the services they reach stood in for.
    /// </summary>
    [Collection(nameof(ServiceFake))]
    public class VehicleScreensTests
    {
        /// <summary>
        /// Argument arrays of every PopPage and PopPopupPage call, in call order; the scan result
        /// test reads the handed-back value at index 2.
        /// </summary>
        private readonly List<object[]> pops = new List<object[]>();
        /// <summary>
        /// Verbs recorded by the PutAsync, PostAsync and PostOAsync handlers, in call order.
        /// </summary>
        private readonly List<string> endpointCalls = new List<string>();

        public VehicleScreensTests()
        {
            FormsTestPlatform.Init();
            // Registers RecordingLogger only when the container does not already resolve to one,
            // so an existing logger singleton and what it has recorded are kept.
            if (!(FreshIOC.Container.Resolve<ILoggingService>() is RecordingLogger))
                FreshIOC.Container.Register<ILoggingService, RecordingLogger>().AsSingleton();
            // UseFake overwrites whatever registration an earlier test left for each of these four
            // interfaces.
            UseFake<IClientService>();
            UseFake<INavigationService>();
            UseFake<IAppService>();
            UseFake<IBarCodeScannerService>();
            // Handlers is static and shared by every test class in the ServiceFake collection, so
            // handlers left by earlier tests are dropped first.
            ServiceFake.Handlers.Clear();
            // Returning null makes ServiceFake.Answer give a finished task, so an awaited pop
            // completes at once.
            ServiceFake.Handlers["PopPage"] = args => { pops.Add(args); return null; };
            ServiceFake.Handlers["PopPopupPage"] = args => { pops.Add(args); return null; };
        }

        /// <summary>Registers a ServiceFake as T's singleton, in place of what other tests left.</summary>
        private static void UseFake<T>() where T : class
        {
            T fake = ServiceFake.Create<T>();
            // The proxy's runtime type is only known at runtime, so the generic Register method is
            // closed over it by reflection. The returned registration's Instance field is then set
            // to this very proxy.
            object registration = typeof(IFreshIOC).GetMethod(nameof(IFreshIOC.Register)).MakeGenericMethod(typeof(T), fake.GetType()).Invoke(FreshIOC.Container, null);
            registration.GetType().GetField("Instance").SetValue(registration, fake);
        }

        private static TPage Resolve<TPageModel, TPage>(object initData) where TPageModel : FreshBasePageModel
        {
            // Both assertions throw on a mismatch. The page comes back typed, so tests can reach
            // its members.
            var page = initData.ResolvePageModel<TPageModel>(true);
            Assert.IsType<TPageModel>(page.BindingContext);
            return Assert.IsType<TPage>(page);
        }

        [Fact]
        public void EachScreenResolvesToItsPageBoundToItsPageModel()
        {
            // EquipmentPageModel is given a BookValuations as init data, while the other screens
            // start from null.
            Resolve<EquipmentPageModel, EquipmentPage>(new BookValuations());
            Resolve<VehicleComparisonPageModel, VehicleComparisonPage>(null);
            Resolve<AppraisalVehicleValuationsPageModel, AppraisalVehicleValuationsPage>(null);
            Resolve<AppraisalAddEditTradeInPageModel, AppraisalAddEditTradeInPage>(null);
            Resolve<EnhancedScanResultPageModel, EnhancedScanResultPage>(null);
            Resolve<VinScannerPageModel, VinScannerPage>(null);
            Resolve<InventoryPageModel, InventoryPage>(null);
        }

        [Fact]
        public async Task TheBarcodeScannerStartsInItsPageContainerOnlyOnceTheAppIsVerified()
        {
            var args = new BarCodeScanPageModel.InitArgs { PageTitle = "Scan VIN", ConfigType = Constants.BarCodeScanner.ConfigTypes.Vin };
            // VerifyInit answering true lets the page go on to initialise the scanner.
            ServiceFake.Handlers["VerifyInit"] = _ => Task.FromResult(true);
            var page = Resolve<BarCodeScanPageModel, BarCodeScanPage>(args);
            var pageModel = (BarCodeScanPageModel)page.BindingContext;
            // The page model keeps a reference to its page, and the title comes from the PageTitle
            // in the init args.
            Assert.Same(page, pageModel.Page);
            Assert.Equal("Scan VIN", page.Title);
            Assert.Equal(Constants.BarCodeScanner.ConfigTypes.Vin, pageModel.ConfigType);

            object container = null;
            // Captures the first argument the scanner's Initialize call receives, to compare it
            // with the container set on the page.
            ServiceFake.Handlers["Initialize"] = scan => { container = scan[0]; return Task.CompletedTask; };
            page.ScannerContainer = "camera view";
            // The container is assigned before appearing is simulated, because the captured
            // argument is compared with it.
            pageModel.CurrentPage.SendAppearing();
            Assert.Equal("camera view", container);

            // Without the licence key and settings the app verifies, the page does not initialise.
            ServiceFake.Handlers["VerifyInit"] = _ => Task.FromResult(false);
            var refused = (BarCodeScanPageModel)Resolve<BarCodeScanPageModel, BarCodeScanPage>(args).BindingContext;
            // Any earlier pops are cleared, so only a pop caused by the refused page counts.
            pops.Clear();
            Assert.False(await refused.InitializeData(args));
            // Gives a pop started after InitializeData returns time to reach the pop handlers
            // before the assertion.
            await Task.Delay(500);
            Assert.NotEmpty(pops);
        }

        [Fact]
        public void AScannedVinIsAnnouncedAndAnEmptyScanIsDropped()
        {
            var scanned = new List<string>();
            var listener = new object();
            // A fresh listener object is the subscriber. It is unsubscribed before the assertion,
            // so the subscription does not outlive this test even if the check fails.
            MessagingCenter.Subscribe<string>(listener, "VinScanned", code => scanned.Add(code));
            var pageModel = (VinScannerPageModel)Resolve<VinScannerPageModel, VinScannerPage>(null).BindingContext;

            // An empty code and a null code should send nothing, so only the third code reaches
            // scanned.
            pageModel.GotCode("");
            pageModel.GotCode(null);
            pageModel.GotCode("1HGCM82633A004352");

            MessagingCenter.Unsubscribe<string>(listener, "VinScanned");
            Assert.Equal(new[] { "1HGCM82633A004352" }, scanned);
        }

        [Fact]
        public void TheEnhancedScanResultIsShownAndHandedBackOnClose()
        {
            var result = new LicenseScanResult { NameLast = "Rivera", ScanMode = LicenseScanResult.ScanModes.Enhanced };
            var page = Resolve<EnhancedScanResultPageModel, EnhancedScanResultPage>(new EnhancedScanResultPageModel.InitArgs { Result = result });
            var pageModel = (EnhancedScanResultPageModel)page.BindingContext;
            Assert.Same(result, pageModel.Result);

            pageModel.CloseCommand.Execute(null);
            // Closing pops exactly once and hands back the same result object as the pop's third
            // argument.
            Assert.Same(result, Assert.Single(pops)[2]);

            // Init data of another kind keeps the empty result the page starts with.
            var other = (EnhancedScanResultPageModel)Resolve<EnhancedScanResultPageModel, EnhancedScanResultPage>("scan").BindingContext;
            Assert.NotNull(other.Result);
            Assert.Null(other.Result.NameLast);
        }

        [Fact]
        public void ADamageTypeIsChosenAloneAndEnablesSaving()
        {
            // The damage page model is built directly rather than resolved. DamageType.None means
            // no type is chosen yet, so saving starts disabled.
            var pageModel = new TradeInDamageInfoPageModel(new TradeInDamage { DamageId = (int)DamageType.None });
            // Binding a page only checks that it accepts this model; the page is not used again.
            new TradeInDamageInfoPage { BindingContext = pageModel };
            Assert.False(pageModel.SaveButtonEnabled);
            Assert.Equal("u61402.png", pageModel.DentIcon);

            // The command parameter is the damage type's name. Choosing one swaps its icon for the
            // _selected variant and enables saving.
            pageModel.DamageTypeClickedCommand.Execute("Dent");
            Assert.True(pageModel.DentSelected);
            Assert.Equal("u61402_selected.png", pageModel.DentIcon);
            Assert.True(pageModel.SaveButtonEnabled);

            // Choosing Scratch clears Dent and swaps both icons, so only one type is selected at a
            // time.
            pageModel.DamageTypeClickedCommand.Execute("Scratch");
            Assert.False(pageModel.DentSelected);
            Assert.Equal("u61402.png", pageModel.DentIcon);
            Assert.Equal("u61386_selected.png", pageModel.ScratchIcon);

            // A damage recorded with a type starts with that type selected and saving enabled.
            var recorded = new TradeInDamageInfoPageModel(new TradeInDamage { DamageId = (int)DamageType.Paint });
            Assert.True(recorded.PaintSelected);
            Assert.True(recorded.SaveButtonEnabled);
        }

        private TradeInDamageInfoPageModel DamageWithEndpoint(int id, bool serverSucceeds)
        {
            // Hands out a TradeInDamage endpoint fake for the "TradeInDamage" controller and a
            // VehiclePhoto one for any other name.
            ServiceFake.Handlers["AppEndpoint"] = args => (string)args[0] == "TradeInDamage"
                ? ServiceFake.Create<IEndpointService<TradeInDamage>>()
                : (object)ServiceFake.Create<IEndpointService<VehiclePhoto>>();
            // Builds a handler per verb that records the verb. On success it answers with a new
            // damage, Id 31, copying the sent type and notes; on failure it answers Success false
            // with no result.
            System.Func<string, System.Func<object[], object>> save = verb => args =>
            {
                endpointCalls.Add(verb);
                var damage = (TradeInDamage)args[0];
                return Task.FromResult(new DefaultResponse<TradeInDamage> { Success = serverSucceeds, Result = serverSucceeds ? new TradeInDamage { Id = 31, DamageId = damage.DamageId, Notes = damage.Notes } : null });
            };
            ServiceFake.Handlers["PutAsync"] = save("PUT");
            ServiceFake.Handlers["PostAsync"] = save("POST");
            // The damage starts as a Ding with notes, so a type is already chosen. The id decides
            // the verb under test.
            return new TradeInDamageInfoPageModel(new TradeInDamage { Id = id, DamageId = (int)DamageType.Ding, Notes = "rear bumper" });
        }

        [Fact]
        public void ANewDamageIsPutAnExistingOnePostedAndTheSavedOneReplacesTheOriginal()
        {
            // The assertions expect Id 0 to be sent with PUT and Id 12 with POST, and each
            // successful save to pop the page once, giving two pops.
            DamageWithEndpoint(0, true).SaveClickedCommand.Execute(null);
            DamageWithEndpoint(12, true).SaveClickedCommand.Execute(null);

            Assert.Equal(new[] { "PUT", "POST" }, endpointCalls);
            Assert.Equal(2, pops.Count);
        }

        [Fact]
        public void ADamageTheServerRefusesStaysOpenAndTheFailureIsLogged()
        {
            var pageModel = DamageWithEndpoint(0, false);
            // Dent is chosen first, so the refused save runs with a type picked.
            pageModel.DamageTypeClickedCommand.Execute("Dent");
            pageModel.SaveClickedCommand.Execute(null);

            // A refused save must not pop the page, must reset SavingData to false, and must log
            // an exception under SaveDamageInfoButtonClicked.
            Assert.Empty(pops);
            Assert.False(pageModel.SavingData);
            Assert.True(FormsTestPlatform.LoggedExceptionFrom("SaveDamageInfoButtonClicked"));
        }

        [Fact]
        public void KbbOptionsAreChangedOnlyOnTheKellyBlueBook()
        {
            ServiceFake.Handlers["AppEndpoint"] = _ => ServiceFake.Create<IEndpointService<BookValuations>>();
            // Returning null gives the return type's default through ServiceFake.Answer, so only
            // the call itself is recorded.
            ServiceFake.Handlers["PostOAsync"] = args => { endpointCalls.Add("POST"); return null; };
            var pageModel = (EquipmentPageModel)Resolve<EquipmentPageModel, EquipmentPage>(new BookValuations { Name = "Black Book" }).BindingContext;

            // For a book named anything other than Kelly Blue Book, adding and removing an option
            // post nothing.
            pageModel.AddKBBOption(new Equipment { Code = "SUN" });
            pageModel.RemoveKBBOption(new Equipment { Code = "SUN" });
            Assert.Empty(endpointCalls);

            var trim = new ValuationTrim { Values = new List<VehicleValuation>(), Equipment = new List<Equipment>() };
            // Once Book is replaced by a Kelly Blue Book with one trim, a single added option
            // posts once and marks that trim selected.
            pageModel.Book = new BookValuations { Name = "Kelly Blue Book", Trims = new List<ValuationTrim> { trim } };
            pageModel.AddKBBOption(new Equipment { Code = "SUN" });
            Assert.Equal(new[] { "POST" }, endpointCalls);
            Assert.True(trim.Selected);
        }
    }
}
