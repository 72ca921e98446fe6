using System.Windows.Input;
using FreshMvvm;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.ServiceInterfaces;

namespace RalvaRio.Util.ViewModels
{
    /// <summary>
    /// An entry of the side menu: its name, its category, whether the user may see it, and the
    /// command run when it is tapped.
    /// </summary>
    public abstract class BaseMainMenuItemViewModel : FreshBasePageModel
    {
        public enum CategoryTypes
        {
            CurrentDeal,
            Prospecting,
            Reports,
            Other
        }

        private bool isLandingPage;

        public abstract string DisplayName { get; }
        public virtual CategoryTypes Category => CategoryTypes.Other;
        public abstract bool ShouldDisplay { get; }

        public ICommand ItemSelectedCommand { get; protected set; }

        /// <summary>Whether the user chose this entry as the page shown after login.</summary>
        public bool IsLandingPage
        {
            get => isLandingPage;
            set
            {
                isLandingPage = value;
                RaisePropertyChanged(nameof(IsLandingPage));
            }
        }

        protected INavigationService NavigationService => ServiceHelper.NavigationService;
        protected IPermissionService PermissionService => ServiceHelper.PermissionService;
        protected IClientService ClientService => ServiceHelper.ClientService;
    }
}
