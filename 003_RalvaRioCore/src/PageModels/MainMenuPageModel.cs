/*
 * Builds the main menu's grouped item list from the navigation service and exposes it for binding,
 * together with a close command that asks the same service to toggle the menu. The constructor
 * resolves the service from the FreshMvvm container and then calls UpdateMainMenuItems, so the
 * container must already hold an INavigationService at that point. Later calls rebuild the whole
 * list and replace it in one assignment, which raises a single change notification.
 */
using RalvaRio.Util.Helpers;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ServiceInterfaces;
using RalvaRio.Util.ViewModels;
using FreshMvvm;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows.Input;

namespace RalvaRio.Core.PageModels
{
    public class MainMenuPageModel : FreshBasePageModel
    {
        #region Services
        public readonly INavigationService NavigationService;
        #endregion

        #region Private Properties
        private List<MainMenuGrouping<BaseMainMenuItemViewModel.CategoryTypes, BaseMainMenuItemViewModel>> mainMenuItems;
        private BaseMainMenuItemViewModel selectedItem;
        #endregion

        #region Commands
        public ICommand CloseButtonClickedCommand { get; }
        #endregion

        #region Public Properties
        public List<MainMenuGrouping<BaseMainMenuItemViewModel.CategoryTypes, BaseMainMenuItemViewModel>> MainMenuItems
        {
            get => mainMenuItems;
            set
            {
                mainMenuItems = value;
                RaisePropertyChanged(nameof(MainMenuItems));
            }
        }
        #endregion

        #region Constructor
        public MainMenuPageModel()
        {
            NavigationService = FreshIOC.Container.Resolve<INavigationService>();
            CloseButtonClickedCommand = new ExtendedCommand(CloseMenuClicked);

            UpdateMainMenuItems();
        }
        #endregion

        #region Public Properties
        public BaseMainMenuItemViewModel SelectedItem
        {
            get
            {
                return selectedItem;
            }

            set
            {
                selectedItem = value;
                // The assigned value is overwritten with null before the notification, so the
                // getter always returns null and a bound list's selection is cleared after every
                // pick.
                selectedItem = null;

                RaisePropertyChanged(nameof(SelectedItem));
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Groups displayable items by category in order of first appearance; hidden items are
        /// skipped and create no group. For items with categories A, B, A, the result is group A
        /// holding both A items, then group B.
        /// </summary>
        public void UpdateMainMenuItems()
        {
            List<MainMenuGrouping<BaseMainMenuItemViewModel.CategoryTypes, BaseMainMenuItemViewModel>> newList = new List<MainMenuGrouping<BaseMainMenuItemViewModel.CategoryTypes, BaseMainMenuItemViewModel>>();

            var menuItems = NavigationService.GetMainMenuItems();
            // This is the category of the last item overall, whether it is displayed or not, and
            // its group is the one drawn without a separator. On an empty list it is null and no
            // group matches.
            var lastItem = menuItems.LastOrDefault()?.Category;

            foreach (var menuItem in menuItems)
            {
                var grouping = newList.FirstOrDefault(g => g.Grouping.Key == menuItem.Category);

                if (menuItem.ShouldDisplay)
                {
                    if (grouping == null)
                    {
                        grouping = new MainMenuGrouping<BaseMainMenuItemViewModel.CategoryTypes, BaseMainMenuItemViewModel>(menuItem.Category, new List<BaseMainMenuItemViewModel>());
                        newList.Add(grouping);
                    }

                    if (menuItem.Category == lastItem)
                    {
                        grouping.HasSeparator = false;
                    }

                    grouping.HasVisibleItems = true;
                    grouping.Grouping.Add(menuItem);
                }
            }

            MainMenuItems = newList;
        }

        private void CloseMenuClicked()
        {
            NavigationService.ToggleMainMenu();
        }
        #endregion
    }
}
