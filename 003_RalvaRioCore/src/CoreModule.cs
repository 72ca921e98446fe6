/*
 * Plugs the core features into the app's module system. It supplies the main menu entries, maps
 * the login and home page names to resolved pages, and registers the shared services in the
 * FreshIOC container. Other code, such as AuthManager, resolves these services from the container,
 * so RegisterIoC has to run before they are resolved.
 */
using RalvaRio.Core.PageModels;
using RalvaRio.Core.PageModels.MenuItems;
using RalvaRio.Core.Services;
using RalvaRio.Util.ClassInterfaces;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.ServiceInterfaces;
using RalvaRio.Util.ViewModels;
using FreshMvvm;
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace RalvaRio.Core
{
    public class CoreModule : IModule
    {
        public string ModuleName => nameof(CoreModule);

        public bool DisplayOnMainMenu => true;

        /// <summary>
        /// A new list and new item models are created on every call.
        /// </summary>
        public IList<BaseMainMenuItemViewModel> GetMainMenuItemsViewModels()
        {
            return new List<BaseMainMenuItemViewModel>
                       {
                           new HomeMainMenuItemPageModel(),

                           new ProspectsMainMenuItemPageModel(),

                           new CustomerSearchMainMenuItemPageModel(),

                           new InternetLeadsMainMenuItemPageModel(),

                            new ReportsMainMenuItemPageModel(),

                            new DeskLogStatsMainMenuItemPageModel(),

                            new ManagerDashboardMainMenuItemPageModel(),

                            new RecentlyActionedCustomerMainMenuItemPageModel(),

                            new ServiceEquityMainMenuItemPageModel(),

                            new AppraisalLogMainMenuItemPageModel(),

                            new InventoryMainMenuItemPageModel(),

                            new VehicleComparisonMainMenuItemPageModel(),

                            new TextingMainMenuItemPageModel(),

                            new EmailMainMenuItemPageModel(),

                            new LogoutMainMenuItemPageModel(),
                       };
        }

        public Page GetViewModel(string path)
        {
            // The comparison is ordinal and case-sensitive against the class names.
            if (string.Equals(path, nameof(LoginPageModel)))
            {
                return PageModelHelper.ResolvePageModel<LoginPageModel>();
            }
            else if (string.Equals(path, nameof(HomePageModel)))
            {
                return PageModelHelper.ResolvePageModel<HomePageModel>();
            }

            // Any path other than the two page model names throws.
            throw new NotImplementedException();
        }

        public void RegisterIoC()
        {
            // Singleton registrations hand every resolver the same shared instance.
            FreshIOC.Container.Register<IClientService, ClientService>().AsSingleton();
            FreshIOC.Container.Register<INetworkService, NetworkService>().AsSingleton();
            FreshIOC.Container.Register<IPermissionService, PermissionService>().AsSingleton();
            FreshIOC.Container.Register<INavigationService, NavigationService>().AsSingleton();

            FreshIOC.Container.Register<IEndpointStoreService, EndpointStoreService>().AsSingleton();

            // This is the only multi-instance registration: each resolve creates a new
            // DarwinEndpointService.
            FreshIOC.Container.Register<IDarwinEndpointService, DarwinEndpointService>().AsMultiInstance();

            FreshIOC.Container.Register<IPrintService, PrintService>().AsSingleton();
        }
    }
}
