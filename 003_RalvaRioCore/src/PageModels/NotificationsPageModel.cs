/*
 * Loads the push notification types from one endpoint, marks each with the current user's saved
 * choices, and sends the whole list back to another endpoint whenever a switch is toggled.
 * InitializeData starts with an empty list. GetPushNotificationTypes fills it with copies that are
 * all switched off, then GetCurrentUserSubscriptions copies the user's Include values onto entries
 * with matching ids. The toggle command runs SwitchToggled, which updates the matching entry and
 * calls UpdateNotificationSubscriber to put the subscriber with the full list.
 * PushNotificationTypes is the shared state for all of these, so it must be filled before toggles
 * arrive.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ServiceInterfaces;
using System.Windows.Input;
using RalvaRio.Util.Models;

namespace RalvaRio.Core.PageModels
{
    public class NotificationsPageModel : DataAwarePageModel
    {
        IEndpointService<NotificationSubscription> pushNotificationTypesEndpoint;
        IEndpointService<NotificationSubscribers> notificationSubscriberEndpoint;
        List<NotificationSubscription> pushNotificationTypes;
        List<NotificationSubscription> notificationSubscriptionsList;
        ICommand notificationSwitchToggledCommand;
        /// <summary>
        /// Set true only around the list reassignment in GetCurrentUserSubscriptions and false
        /// right after, so a listener sees both changes.
        /// </summary>
        bool updateToggle;

        public List<NotificationSubscription> PushNotificationTypes
        {
            get { return pushNotificationTypes; }
            set { pushNotificationTypes = value; RaisePropertyChanged(() => PushNotificationTypes); }
        }

        public List<NotificationSubscription> NotificationSubscriptionsList
        {
            get { return notificationSubscriptionsList; }
            set { notificationSubscriptionsList = value; RaisePropertyChanged(() => NotificationSubscriptionsList); }
        }

        public ICommand NotificationSwitchToggledCommand
        {
            get { return notificationSwitchToggledCommand; }
            set { notificationSwitchToggledCommand = value; RaisePropertyChanged(() => NotificationSwitchToggledCommand); }
        }

        public bool UpdateToggle
        {
            get { return updateToggle; }
            set { updateToggle = value; RaisePropertyChanged(() => UpdateToggle); }
        }

        public override async Task<bool> InitializeData(object initData)
        {
            // GetPushNotificationTypes adds to this list, so it must exist first; a fresh list on
            // each call also keeps repeated initialization from duplicating entries.
            PushNotificationTypes = new List<NotificationSubscription>();
            await GetPushNotificationTypes();
            return true;
        }

        #region Constructor

        public NotificationsPageModel()
        {
            pushNotificationTypesEndpoint = ClientService.AppEndpoint<NotificationSubscription>("PushNotificationTypes");
            notificationSubscriberEndpoint = ClientService.AppEndpoint<NotificationSubscribers>("NotificationSubscribers");
            // The command's argument is the NotificationSubscription whose switch changed.
            NotificationSwitchToggledCommand = new ExtendedCommand<NotificationSubscription>(SwitchToggled);
        }

        /// <summary>
        /// Copies the toggled item's Include onto the entry with the same id, then saves the whole
        /// list. If no id matches, nothing changes locally but the list is still sent.
        /// </summary>
        async void SwitchToggled(NotificationSubscription obj)
        {
            foreach (var notificationType in PushNotificationTypes)
            {
                if (notificationType.id.Equals(obj.id) && notificationType.Include != obj.Include)
                {
                    notificationType.Include = obj.Include;
                }
            }
            await UpdateNotificationSubscriber();
}

        #endregion

        #region Methods

        public async Task GetPushNotificationTypes()
        {
            var response = await pushNotificationTypesEndpoint.GetAsync();
            if (response.Results != null)
            {
                foreach (var notificationSubscription in response.Results)
                {
                    // Every type starts with Include false, so a type the user has no saved entry
                    // for stays off.
                    PushNotificationTypes.Add(new NotificationSubscription
                    {
                        id = notificationSubscription.id,
                        Include = false,
                        EventType = notificationSubscription.EventType,
                        Name = notificationSubscription.Name
                    });
                }
                // List<T> raises no change events on Add, so a new list is assigned to raise
                // PropertyChanged for the filled contents.
                PushNotificationTypes = new List<NotificationSubscription>(PushNotificationTypes);
                // Runs only when Results is non-null; otherwise the list stays empty and no user
                // choices are applied.
                GetCurrentUserSubscriptions();
            }
        }

        public void GetCurrentUserSubscriptions()
        {
            //Get Users NotificationSubscriber object
            var notificationSubscriber = ClientService.CurrentUser.NotificationSubscriber;
            //Return if subscription is null
            if (notificationSubscriber == null)
                return;

            foreach (var notificationType in PushNotificationTypes)
            {
                // Each type is compared with every saved subscription. For types with ids 1, 2 and
                // 3 and saved subscriptions {2: true}, only type 2 becomes on. If one id is saved
                // twice, the later entry's value is the one left.
                foreach (var userNotificationType in notificationSubscriber.Subscriptions)
                {
                    if (notificationType.id.Equals(userNotificationType.id) && notificationType.Include != userNotificationType.Include)
                    {
                        notificationType.Include = userNotificationType.Include;
                    }
                }
            }
            UpdateToggle = true;
            PushNotificationTypes = new List<NotificationSubscription>(PushNotificationTypes);
            UpdateToggle = false;
        }

        public async Task UpdateNotificationSubscriber()
        {
            var notificationSubscriber = ClientService.CurrentUser.NotificationSubscriber;
            if (notificationSubscriber == null)
                return;

            // This assigns the same list instance, so the subscriber now shares the entries that
            // later toggles change.
            notificationSubscriber.Subscriptions = PushNotificationTypes;

            var result = await notificationSubscriberEndpoint.PutAsync(notificationSubscriber);
            var returnString = result.Result;
        }

        #endregion
    }
}
