/*
 * Contract for registering modules, listing their main menu items, resolving a page by view model
 * path, and clearing all modules.
 */
using RalvaRio.Util.ClassInterfaces;
using RalvaRio.Util.ViewModels;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace RalvaRio.Util.ServiceInterfaces
{
    public interface IModuleRegistryService
    {
        void ClearModules();
        IList<BaseMainMenuItemViewModel> GetMainMenuItems();
        Task RegisterModule(IModule module);
        Page GetModulePage(string viewModelPath);
    }
}
