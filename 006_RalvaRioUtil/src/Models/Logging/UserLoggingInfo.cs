/*
 * Adds the device idiom and the current user's identity to analytics properties. The user comes
 * from an explicitly set value, else a fresh snapshot of the authorized client user, else the
 * static LastLoggedInUser. User details are logged only when that user has a positive UserId.
 * AppCenter and Amplitude get different keys: only AppCenter gets IsLoggedIn and a combined
 * company id.
 */
using System.Collections.Generic;
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.Constants;
using Plugin.DeviceInfo;
using Plugin.DeviceInfo.Abstractions;
using RalvaRio.Util.Extensions;
using RalvaRio.Util.ServiceInterfaces;

namespace RalvaRio.Util.Models.Logging
{
    public abstract class UserLoggingInfo : LoggingInfo
    {
        UserInfo user;

        public IDeviceInfo DeviceInfo { get { return CrossDeviceInfo.Current; } }

        public const string UserIdKey = "UserId";
        public const string IsLoggedInKey = "IsLoggedIn";

        public static UserInfo LastLoggedInUser
        {
            get; set;
        }

        public UserInfo User
        {
            get
            {
                if (user != null)
                {
                    return user;
                }
                // Maps into a new UserInfo on every read without storing it in the field, so each
                // access reflects the current client user.
                if (ServiceHelper.CanResolveService<IClientService>() &&
                    ServiceHelper.ClientService?.CurrentUser?.IsAuthorized == true)
                {
                    var user = new UserInfo();
                    ServiceHelper.ClientService.CurrentUser.MapTo(user);
                    return user;
                }
                // May be null if LastLoggedInUser was never assigned.
                return LastLoggedInUser;
            }
            set
            {
                user = value;
            }
        }

        public override Dictionary<string, string> GetEventProps(AnalyticsPlatforms platform, bool detailed = true)
        {
            var isLoggedIn = false;
            var props = base.GetEventProps(platform, detailed);
            props.AddProp("DeviceIdiom", this.DeviceInfo.Idiom.ToString());
            // IsLoggedIn stays false when there is no user or UserId is zero or less, whatever the
            // user object says.
            if (this.User?.UserId > 0)
            {
                isLoggedIn = this.User.IsLoggedIn;
            }
            if (platform == AnalyticsPlatforms.AppCenter)
            {
                props.AddProp(IsLoggedInKey, isLoggedIn.ToString());
            }

            return props;
        }

        public override Dictionary<string, string> GetUserProps(AnalyticsPlatforms platform, bool detailed = true)
        {
            var props = base.GetUserProps(platform, true);

            if (this.User?.UserId > 0)
            {
                props.AddProp(UserIdKey, this.User.UserId.ToString());
                props.AddProp("FullName", this.User.FullName);
                props.AddProp("CompanyName", this.User.CompanyName);
                props.AddProp("HasPremium", this.User.HasPremium.ToString());
                if (platform == LoggingInfo.AnalyticsPlatforms.AppCenter)
                {
                    // AppCenter gets one dotted value, e.g. company 12 with child 3 gives "12.3";
                    // Amplitude gets "12" and "3" under separate keys.
                    props.AddProp("CompanyId", this.User.CompanyId + "." + this.User.ChildCompanyId);
                }
                if (platform == LoggingInfo.AnalyticsPlatforms.Amplitude)
                {
                    props.AddProp("CompanyId", this.User.CompanyId.ToString());
                    props.AddProp("ChildCompanyId", this.User.ChildCompanyId.ToString());
                }
            }

            return props;
        }
    }
}
