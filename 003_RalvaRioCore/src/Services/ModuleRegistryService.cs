/*
 * Keeps the registered modules and the main menu entries they contribute. RegisterModule runs a
 * module's IoC registration, records the module and, when the module asks for it, appends its menu
 * view models. GetModulePage finds a module by the first part of a "Module/Page" path and asks it
 * for the page named by the second part. ClearModules empties both lists.
 */
using RalvaRio.Util.ClassInterfaces;
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.UtilsHelper;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.ServiceInterfaces;
using RalvaRio.Util.ViewModels;

using System.Collections.Generic;
using System.Threading.Tasks;

using Xamarin.Forms;

namespace RalvaRio.Core.Services
{
    public class ModuleRegistryService : IModuleRegistryService
    {
        readonly List<IModule> modules;
        readonly IList<BaseMainMenuItemViewModel> mainMenuItems;

        public ModuleRegistryService()
        {
            modules = new List<IModule>();
            // An ObservableCollection lets bound views see additions and clears. GetMainMenuItems
            // hands out this same instance rather than a copy.
            mainMenuItems = new System.Collections.ObjectModel.ObservableCollection<BaseMainMenuItemViewModel>();

        }

        public void ClearModules()
        {
            modules.Clear();
            mainMenuItems.Clear();
        }

        public IList<BaseMainMenuItemViewModel> GetMainMenuItems()
        {
            return mainMenuItems;
        }

        /// <summary>
        /// IoC registration runs first, so a module whose RegisterIoC throws is never recorded. The
        /// exception is thrown synchronously instead of being wrapped in the returned task.
        /// </summary>
        public Task RegisterModule(IModule module)
        {
            try
            {

                // register all dependency injections
                module.RegisterIoC();

                // add it to the list of registered modules
                modules.Add(module);

                // add the main menu item
                if (module.DisplayOnMainMenu)
                {
                    module.GetMainMenuItemsViewModels();
                    foreach (var vm in module.GetMainMenuItemsViewModels())
                    {
                        mainMenuItems.Add(vm);
                    }
                }
            }
            catch (System.Exception e)
            {
                throw e;
            }

            return Task.FromResult(0);
        }

        public Page GetModulePage(string viewModulePath)
        {
            // "Sales/Orders" splits into module "Sales" and page "Orders". A path with no '/'
            // throws an index exception, and any segments after the second are ignored.
            var viewPathSplit = viewModulePath.Split('/');
            var moduleName = viewPathSplit[0];
            var page = viewPathSplit[1];

            // Names are compared ordinally and case-sensitively, and Find returns the first
            // registered module with a matching name.
            return modules.Find(x => string.Equals(x.ModuleName, moduleName)).GetViewModel(page);
        }

        public object GetModulePageType(string viewModulePath)
        {
            // Creates a page instance through GetModulePage just to report its runtime Type.
            return GetModulePage(viewModulePath).GetType();
        }
    }
}
