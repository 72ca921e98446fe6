/*
 * Checks the trade-in appraisal screens: the damage canvas's angle cycle and pictures, the books
 * picker, trim and category filtering of valuations, the options page's list of books, and the
 * equipment page's add and remove buttons. The constructor makes sure a RecordingLogger is the
 * logging singleton, registers fakes for the client, navigation and permission services, and
 * clears the shared handlers. Tests answer AppEndpoint with a fake endpoint of the model type that
 * EndpointTypes names, or record endpoint names and posted query URLs in posted. Book builds the
 * one-trim books these checks use.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using FreshMvvm;
using RalvaRio.Core.Models;
using RalvaRio.Core.PageModels;
using RalvaRio.Core.Pages;
using RalvaRio.Core.Queries;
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
    /// The trade evaluation's damage angles, an appraisal's books and options, and the Kelly Blue
    /// Book's equipment rows, with the services they reach stood in for.
    /// </summary>
    [Collection(nameof(ServiceFake))]
    public class TradeScreensTests
    {
        private readonly List<string> posted = new List<string>();

        public TradeScreensTests()
        {
            FormsTestPlatform.Init();
            // The logger is registered only when the container does not already hand out a
            // RecordingLogger, so later test instances keep the first one.
            if (!(FreshIOC.Container.Resolve<ILoggingService>() is RecordingLogger))
                FreshIOC.Container.Register<ILoggingService, RecordingLogger>().AsSingleton();
            ServiceFake.Register<IClientService>();
            ServiceFake.Register<INavigationService>();
            ServiceFake.Register<IPermissionService>();
            ServiceFake.Handlers.Clear();
        }

        /// <summary>
        /// Resolves the page for TPageModel with the given init data and checks both the page type
        /// and its bound page model.
        /// </summary>
        private static TPage Resolve<TPageModel, TPage>(object initData) where TPageModel : FreshBasePageModel
        {
            var page = initData.ResolvePageModel<TPageModel>(true);
            Assert.IsType<TPageModel>(page.BindingContext);
            return Assert.IsType<TPage>(page);
        }

        /// <summary>
        /// Climbs from the test output folder until it reaches one that holds the 003_RalvaRioCore
        /// folder, then points into its Resources/drawable folder, so the picture files can be
        /// checked on disk.
        /// </summary>
        private static string Drawable(string name)
        {
            var folder = new DirectoryInfo(AppContext.BaseDirectory);
            while (!Directory.Exists(Path.Combine(folder.FullName, "003_RalvaRioCore")))
                folder = folder.Parent;
            return Path.Combine(folder.FullName, "003_RalvaRioCore", "Resources", "drawable", name);
        }

        [Fact]
        public void TheDamageCanvasStartsOnItsSixthAngleAndEachAngleItCyclesThroughHasItsPicture()
        {
            var pageModel = new TradeEvaluationPageModel();
            // The canvas opens on position 6, the top view with its sedan picture.
            Assert.Equal(6, pageModel.SelectedAnglePosition);
            Assert.Equal("TOP", pageModel.CurrentDamageAngle);
            Assert.Equal("SedanTop.png", pageModel.SelectedDamageAngleImage);

            var seen = new List<string>();
            // Six steps from TOP wrap round through FRONT to TOP again, so the cycle has six
            // angles; each step's picture must exist in the drawable folder.
            for (int step = 0; step < 6; step++)
            {
                pageModel.NextAngleCommand.Execute(null);
                seen.Add(pageModel.CurrentDamageAngle);
                Assert.True(File.Exists(Drawable(pageModel.SelectedDamageAngleImage)), pageModel.SelectedDamageAngleImage);
            }
            Assert.Equal(new[] { "FRONT", "DRIVERSIDE", "REAR", "PASSENGERSIDE", "INTERIOR", "TOP" }, seen);

            pageModel.NextAngleCommand.Execute(null);
            pageModel.PreviousAngleCommand.Execute(null);
            Assert.Equal("TOP", pageModel.CurrentDamageAngle);
        }

        /// <summary>
        /// Builds a book with one "Sport" trim, prefixing each value name with the book name.
        /// ValueType counts from 1 and Value is 1000 times that, so the second value has type 2 and
        /// value 2000. The trim has one enabled SR equipment item with no values.
        /// </summary>
        private static BookValuations Book(string name, params string[] values)
        {
            return new BookValuations
            {
                Name = name,
                Trims = new List<ValuationTrim>
                {
                    new ValuationTrim
                    {
                        Trim = "Sport",
                        Values = values.Select((value, index) => new VehicleValuation { ValueName = name + " " + value, ValueType = index + 1, Value = 1000 * (index + 1) }).ToList(),
                        Equipment = new List<Equipment> { new Equipment { Code = "SR", Description = "Power Sunroof", Enabled = true, Values = new List<VehicleValuation>() } },
                    },
                },
            };
        }

        [Fact]
        public async Task AnAppraisalsBooksPickerOffersTheBooksLoadedAndShowsOnlyTheFirst()
        {
            var trade = new TradeIn { Id = 9002, TradeInVehicleId = 9002, Vin = "2NRVR5S14HA000888", EstimatedMileage = 67300, Year = 2017, Make = "Norvik", Model = "Ridgeback" };
            // Looks up the model type for the endpoint name and creates a fake IEndpointService of
            // it; for example, "TradeIn" gives IEndpointService<TradeIn>.
            ServiceFake.Handlers["AppEndpoint"] = args => typeof(ServiceFake).GetMethod(nameof(ServiceFake.Create)).MakeGenericMethod(typeof(IEndpointService<>).MakeGenericType(EndpointTypes[(string)args[0]])).Invoke(null, null);
            // Answers by query type: the trade-in query gets the trade, the valuation query gets
            // both books, and any other query gets null.
            ServiceFake.Handlers["GetAsync"] = args => args[0] switch
            {
                TradeInQuery _ => Task.FromResult(new DefaultResponse<TradeIn> { Success = true, Result = trade }),
                VehicleValuationQuerys _ => Task.FromResult(new DefaultResponse<BookValuations> { Success = true, Results = new[] { Book("BlackBook", "Retail Clean"), Book("KBB", "Trade-In Good") } }),
                _ => null,
            };
            var pageModel = (AppraisalVehicleValuationPageModel)Resolve<AppraisalVehicleValuationPageModel, AppraisalVehicleValuationPage>(new AppraisalLogEntry { id = 9002 }).BindingContext;
            // InitializeData is awaited so that the asserts see the books loaded by the two fake
            // queries.
            await pageModel.InitializeData(new AppraisalLogEntry { id = 9002 });

            // Books lists the names in load order, the first is selected, and only its valuation
            // is visible. Choosing the second flips visibility and raises IsVisible on that book.
            Assert.Equal(new[] { "BlackBook", "KBB" }, pageModel.Books);
            Assert.Equal("BlackBook", pageModel.SelectedBook);
            Assert.Equal(new[] { true, false }, pageModel.VehicleValuations.Select(book => book.IsVisible));

            var shown = new List<string>();
            pageModel.VehicleValuations[1].PropertyChanged += (sender, e) => shown.Add(e.PropertyName);
            pageModel.SelectedBook = "KBB";
            Assert.Equal(new[] { false, true }, pageModel.VehicleValuations.Select(book => book.IsVisible));
            Assert.Contains(nameof(BookValuations.IsVisible), shown);
        }

        [Fact]
        public void ABooksChosenTrimKeepsShowingItsOwnValuesWhenTheCategoryChanges()
        {
            // Each trim gets eight values: even numbers are Retail and odd ones Trade, so value 4
            // of Sport is "Sport Retail 4".
            ValuationTrim Trim(string name) => new ValuationTrim { Trim = name, Equipment = new List<Equipment>(),
                Values = Enumerable.Range(1, 8).Select(n => new VehicleValuation { ValueName = name + (n % 2 == 0 ? " Retail " : " Trade ") + n }).ToList() };
            var book = new BookValuations { Name = "BlackBook", Trims = new List<ValuationTrim> { Trim("Base"), Trim("Sport") } };

            book.SelectedVehicleTrim = "Sport";
            book.SelectedCategory = "Retail";

            // Choosing the category after the trim keeps the Sport trim, leaving its four Retail
            // values in order.
            Assert.Equal(new[] { "Sport Retail 2", "Sport Retail 4", "Sport Retail 6", "Sport Retail 8" }, book.VisibleValuations.Select(value => value.ValueName));
        }

        /// <summary>
        /// Maps each endpoint name a screen may request to the model type its fake endpoint serves;
        /// both option endpoints answer with a book.
        /// </summary>
        private static readonly Dictionary<string, Type> EndpointTypes = new Dictionary<string, Type>
        {
            ["VehicleValuations"] = typeof(BookValuations), ["VehicleHistory"] = typeof(VehicleHistory), ["TradeIn"] = typeof(TradeIn),
            ["Appraisals"] = typeof(Appraisal), ["Manheim"] = typeof(ManheimReport), ["MarketVehicles"] = typeof(MarketVehicleSummary),
            ["KBB/AddOption"] = typeof(BookValuations), ["KBB/RemoveOption"] = typeof(BookValuations),
        };

        [Fact]
        public void TheOptionsPageListsEachBookHandedToIt()
        {
            var books = new SmartCollection<BookValuations> { Book("BlackBook", "Retail Clean"), Book("KBB", "Trade-In Good") };
            var page = Resolve<AppraisalVehicleValuationsPageModel, AppraisalVehicleValuationsPage>(books);

            // The page model keeps the very collection handed in, and ValuationsLayout has one
            // child per book, bound to it, in order.
            Assert.Same(books, ((AppraisalVehicleValuationsPageModel)page.BindingContext).VehicleValuations);
            var layout = page.FindByName<StackLayout>("ValuationsLayout");
            Assert.Equal(new[] { "BlackBook", "KBB" }, layout.Children.Select(table => ((BookValuations)table.BindingContext).Name));
        }

        [Fact]
        public void AnEquipmentRowsAddAndRemoveHandItsOptionToTheKellyBlueBookAndTheAnsweredBookIsShown()
        {
            // Endpoint requests record their names. PostOAsync records the URL built from its
            // query argument and answers with a different book instance.
            ServiceFake.Handlers["AppEndpoint"] = args => { posted.Add((string)args[0]); return ServiceFake.Create<IEndpointService<BookValuations>>(); };
            var answered = Book("Kelly Blue Book", "Trade-In Good");
            ServiceFake.Handlers["PostOAsync"] = args => { posted.Add(((IQuery)args[4]).BuildUrl()); return Task.FromResult(new DefaultResponse<BookValuations> { Success = true, Result = answered }); };
            var book = Book("Kelly Blue Book", "Trade-In Good");
            var page = Resolve<EquipmentPageModel, EquipmentPage>(book);
            var pageModel = (EquipmentPageModel)page.BindingContext;
            var changed = new List<string>();
            pageModel.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

            // Calls the page's private click handler by reflection, with a button bound to the
            // trim's first equipment item, as a tap would.
            void Tap(string handler) => typeof(EquipmentPage).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(page, new object[] { new Button { BindingContext = book.SelectedTrim.Equipment[0] }, EventArgs.Empty });
            Tap("Handle_AddClicked");
            // The add replaces the page model's book with the one the service answered and raises
            // a change for Book.
            Assert.Same(answered, pageModel.Book);
            Assert.Contains(nameof(EquipmentPageModel.Book), changed);
            Tap("Handle_RemoveClicked");

            // Both endpoint names come before both query URLs, so the two option endpoints are
            // obtained before either post. Each post's query builds "/SR" from the equipment code.
            Assert.Equal(new[] { "KBB/AddOption", "KBB/RemoveOption", "/SR", "/SR" }, posted);
        }
    }
}
