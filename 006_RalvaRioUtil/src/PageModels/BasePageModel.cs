using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using FreshMvvm;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.ServiceInterfaces;
using Xamarin.Forms;
using static RalvaRio.Util.Helpers.Constants;

namespace RalvaRio.Util.PageModels
{
    /// <summary>
    /// The page model behind every page and popup of the app:
    /// - the services it works with, resolved when used;
    /// - its context, the data that tells two instances of one page apart (IsContextEqual);
    /// - Subscribe and Unsubscribe of its messages, done when its page appears and, unless
    ///   UnregisterUnsubscribeOnDisappearing is false, undone when it disappears;
    /// - alerts and confirmations shown over its page;
    /// - its AutoRaiseProperty properties, created here and disposed with it.
    /// </summary>
    public abstract class BasePageModel : FreshBasePageModel, IDisposable
    {
        private object context;
        private bool isSubscribed;
        private string pageTitle;
        private bool isLoadingData;
        private string isLoadingText;

        protected BasePageModel(string pageTitle = null, bool isLoadingData = false)
        {
            this.pageTitle = pageTitle;
            this.isLoadingData = isLoadingData;
            foreach (var property in AutoRaiseProperties())
            {
                if (property.GetValue(this) == null && property.CanWrite)
                    property.SetValue(this, Activator.CreateInstance(property.PropertyType));
            }
        }

        public Guid InstanceID { get; } = Guid.NewGuid();

        public ILoggingService Logger => ServiceHelper.LoggingService;
        public IClientService ClientService => ServiceHelper.ClientService;
        public INavigationService NavigationService => ServiceHelper.NavigationService;
        public IPermissionService PermissionService => ServiceHelper.PermissionService;

        public string PageTitle
        {
            get => pageTitle;
            set
            {
                pageTitle = value;
                RaisePropertyChanged(nameof(PageTitle));
            }
        }

        public virtual bool IsLoadingData
        {
            get => isLoadingData;
            set
            {
                isLoadingData = value;
                RaisePropertyChanged(nameof(IsLoadingData));
            }
        }

        public string IsLoadingText
        {
            get => isLoadingText;
            set
            {
                isLoadingText = value;
                RaisePropertyChanged(nameof(IsLoadingText));
            }
        }

        /// <summary>Whether the page shows the base page's loading indicator while IsLoadingData (a page with its own sets false).</summary>
        public bool UseDefaultLoadingIndicator { get; set; } = true;
        public virtual bool IsInitialized { get; protected set; }
        public bool IsDisposed { get; private set; }
        public double CurrentWidth { get; private set; }
        public double CurrentHeight { get; private set; }
        public bool HasPremium => ClientService.HasPremium;
        public AppThemes.ThemeTypes CurrentTheme => ServiceHelper.AppService.Theme.ThemeType;

        public virtual bool IsCompanyNameVisible => false;
        public virtual int PageTitleColSpan => 1;
        public virtual bool AllowMultipleInstancesInHistory => false;
        public virtual bool UnregisterUnsubscribeOnDisappearing => true;

        public T GetContext<T>() where T : class => context as T;

        public void SetContext(object context) => this.context = context;

        /// <summary>Two page models stand for the same screen when they are of one type, unless a page says otherwise.</summary>
        public virtual bool IsContextEqual(BasePageModel comparePageModel)
            => comparePageModel != null && comparePageModel.GetType() == GetType();

        public virtual void DisposeContext() => context = null;

        /// <summary>Android's back button: leaves the page.</summary>
        public virtual void BackButtonClicked() => NavigationService.PopPage();

        /// <summary>The page's size after each layout.</summary>
        public virtual void LayoutChanged(double width, double height)
        {
            CurrentWidth = width;
            CurrentHeight = height;
        }

        protected virtual void Subscribe()
        {
        }

        protected virtual void Unsubscribe()
        {
        }

        /// <summary>Subscribes once; called on each appearance and at Init.</summary>
        protected virtual void Register()
        {
            if (isSubscribed || IsDisposed)
                return;
            isSubscribed = true;
            Subscribe();
        }

        protected virtual void Unregister()
        {
            if (!isSubscribed)
                return;
            isSubscribed = false;
            Unsubscribe();
        }

        protected override void ViewIsAppearing(object sender, EventArgs e)
        {
            base.ViewIsAppearing(sender, e);
            Register();
        }

        protected override void ViewIsDisappearing(object sender, EventArgs e)
        {
            base.ViewIsDisappearing(sender, e);
            if (UnregisterUnsubscribeOnDisappearing)
                Unregister();
        }

        public override void Init(object initData)
        {
            base.Init(initData);
            Register();
        }

        protected void RaisePropertyChanged<T>(Expression<Func<T>> property)
            => RaisePropertyChanged(BaseBindableObject.PropertyName(property));

        public void LogException(ExceptionLoggingInfo exceptionInfo) => Logger.LogException(exceptionInfo);

        public void DisplayAlert(string title, string message, string accept) => DisplayAlert(title, message, 0, null, accept);

        public void DisplayAlert(string title, string message, AlertButtons buttons) => DisplayAlert(title, message, 0, null, buttons.ToString().ToUpperInvariant());

        /// <summary>
        /// Shows an alert over this page after the delay (ms); the callbacks run once it is
        /// closed. With pages given, the alert is shown only while one of them is on top.
        /// </summary>
        public async void DisplayAlert(string title, string message, int delay = 0, Action onOkClick = null, string accept = "OK",
            Action onCancel = null, List<Type> pages = null)
        {
            if (delay > 0)
                await Task.Delay(delay);
            if (pages != null && !pages.Contains(NavigationService.TopMostPage))
                return;
            await (CurrentPage ?? Application.Current.MainPage).DisplayAlert(title, message, accept);
            onOkClick?.Invoke();
            onCancel?.Invoke();
        }

        /// <summary>Asks the user to confirm; the callback gets true when the user accepts.</summary>
        public async void DisplayConfirmation(string title, string message, Action<bool> callback, string okText = "OK", string cancelText = "CANCEL")
        {
            var confirmed = await (CurrentPage ?? Application.Current.MainPage).DisplayAlert(title, message, okText, cancelText);
            callback?.Invoke(confirmed);
        }

        public void Dispose()
        {
            if (IsDisposed)
                return;
            Unregister();
            Dispose(true);
            IsDisposed = true;
        }

        public virtual void Dispose(bool disposing)
        {
            if (!disposing)
                return;
            DisposeContext();
            foreach (var property in AutoRaiseProperties())
                (property.GetValue(this) as IDisposable)?.Dispose();
        }

        private IEnumerable<System.Reflection.PropertyInfo> AutoRaiseProperties()
            => GetType().GetProperties().Where(p => p.PropertyType.IsGenericType
                && p.PropertyType.GetGenericTypeDefinition() == typeof(AutoRaiseProperty<>) && p.GetIndexParameters().Length == 0);
    }
}
