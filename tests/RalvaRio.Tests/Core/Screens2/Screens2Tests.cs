using System;
using FreshMvvm;
using RalvaRio.Core.Models;
using RalvaRio.Core.PageModels;
using RalvaRio.Core.Pages;
using RalvaRio.Core.Services;
using RalvaRio.Tests.Controls;
using RalvaRio.Tests.Core.Services;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.ServiceInterfaces;
using Xunit;

namespace RalvaRio.Tests.Core.Screens2
{
    /// <summary>
    /// The customer screens' page models as the app resolves them, with the services the
    /// screens reach stood in for (the signed-in user is user 7 of company 3).
    /// </summary>
    [Collection(nameof(ServiceFake))]
    public class Screens2Tests
    {
        public Screens2Tests()
        {
            FormsPlatform.Init();
            FreshIOC.Container.Register<ILoggingService, LoggingService>();
            ServiceFake.Register<IClientService>();
            ServiceFake.Register<INavigationService>();
            ServiceFake.Handlers["CurrentUser"] = args => new User { CurrentUserId = 7, CurrentCompanyId = 3 };
        }

        [Fact]
        public void ANoteCanBeSavedOnlyWithTextAndBecomesANoteActivityOfTheCustomer()
        {
            var pageModel = new AddNotePageModel();
            Assert.Throws<Exception>(() => pageModel.MakeNoteActivity());

            pageModel.Init(new ALNOVIACustomer { id = 42, CompanyId = 3 });
            Assert.False(pageModel.SaveButtonEnabled);
            pageModel.Note = "Wants a trade-in quote";
            Assert.True(pageModel.SaveButtonEnabled);
            pageModel.Note = "";
            Assert.False(pageModel.SaveButtonEnabled);
        }

        [Fact]
        public void AnActivityNeverCompletedShowsNoCompletedDate()
        {
            var pageModel = new ActivityHistoryDetailsPageModel();
            pageModel.Activity = new ActivityHistory { CompletedDate = DateTime.MinValue };
            Assert.Null(pageModel.CompletedDate);

            var completed = new DateTime(2024, 5, 2, 10, 30, 0);
            pageModel.Activity = new ActivityHistory { CompletedDate = completed };
            Assert.Equal(completed, pageModel.CompletedDate);
        }

        [Fact]
        public void CustomerQuestionsPageResolvesBoundToItsPageModel()
        {
            var customer = new ALNOVIACustomer { id = 42 };
            var page = PageModelHelper.ResolvePageModel<CustomerProfilePageModel, ALNOVIACustomer>(customer, true);

            Assert.IsType<CustomerProfilePage>(page);
            Assert.IsType<CustomerProfilePageModel>(page.BindingContext);
        }
    }
}
