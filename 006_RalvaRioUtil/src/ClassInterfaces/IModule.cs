/*
 * Contract a pluggable module fulfils: a name, a main-menu flag, its menu item view models, a Page
 * looked up by path, and IoC registration.
 */
using System.Collections.Generic;
using RalvaRio.Util.ViewModels;
using Xamarin.Forms;

namespace RalvaRio.Util.ClassInterfaces {
	public interface IModule	{
        string ModuleName { get; }
        bool DisplayOnMainMenu { get; }
        IList<BaseMainMenuItemViewModel> GetMainMenuItemsViewModels();

		Page GetViewModel(string path);

		void RegisterIoC();
	}
}
