/*
 * Models the signed-in user as received in JSON, keeping the original company and user apart from
 * the current or impersonated ones. The company list arrives as a JSON string, and its setter
 * parses it and drops duplicates using TrimmedCompany equality. MapTo copies a user into a display
 * UserInfo or into a UserStorageInfo, and MapFrom rebuilds a User from storage with only the
 * stored fields set. The other classes are JSON shapes for companies, roles, addresses and
 * options, plus request and message types.
 */
using RalvaRio.Util.Models.Logging;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalvaRio.Util.Models
{
    [JsonObject]
    public class User : ClientAccessResult
    {
        [JsonProperty]
        public string deviceversion { get; set; }

        [JsonProperty]
        public string os { get; set; }

        [JsonProperty]
        public string deviceuuid { get; set; }

        [JsonProperty]
        public string deviceplatform { get; set; }

        [JsonProperty]
        public AuthStatus AuthStatus { get; set; }

        [JsonProperty]
        public string NotAuthorizedMessage { get; set; }

        [JsonProperty]
        public int OriginalCompanyId { get; set; }

        [JsonProperty]
        public int OriginalChildCompanyId { get; set; }

        [JsonProperty]
        public int OriginalUserId { get; set; }

        [JsonProperty]
        public int CurrentCompanyId { get; set; }

        [JsonProperty]
        public int CurrentChildCompanyId { get; set; }

        [JsonProperty]
        public int CurrentUserId { get; set; }

        [JsonProperty]
        public string SessionId { get; set; }

        [JsonProperty]
        public string ImpersonatedCompanyName { get; set; }

        /// <summary>
        /// Unlike its neighbours it has no JsonProperty, but under the class's default opt-out
        /// member handling Json.NET still includes it, as it does every public unmarked property.
        /// </summary>
        public string SSOAuthToken { get; set; }

        public string SSOCompanyName { get; set; }

        /// <summary>
        /// Backing list for CompanyList; it stays null until the JSON setter or the CompanyList
        /// setter assigns it.
        /// </summary>
        List<TrimmedCompany> companyList;

        /// <summary>
        /// Setting this always stores the string. When the value is not blank it also replaces
        /// CompanyList with the parsed, de-duplicated list; a blank value leaves the previous list
        /// in place. For example, two identical entries {Id 1, ChildId 2, Name A} collapse to one.
        /// Invalid JSON throws from the setter after the string has been stored.
        /// </summary>
        [JsonProperty("CompanyList")]
        public string CompanyListJson
        {
            get => companyListJson;

            set
            {
                companyListJson = value;

                if (!string.IsNullOrWhiteSpace(companyListJson))
                {
                    CompanyList = JsonConvert
                    .DeserializeObject<List<TrimmedCompany>>(companyListJson)
                    .Distinct()
                    .ToList();
                }
            }
        }

        [JsonIgnore]
        public List<TrimmedCompany> CompanyList
        {
            // When the list is empty but JSON is stored, the JSON is parsed again and a new list
            // is returned on every call without being kept, so items added to that returned list
            // are lost. A null list is returned as null.
            get
            {
                if (companyList != null && companyList.Count == 0 && !string.IsNullOrWhiteSpace(companyListJson))
                {
                    return JsonConvert
                         .DeserializeObject<List<TrimmedCompany>>(companyListJson)
                         .Distinct()
                         .ToList();
                }

                return companyList;
            }

            set => companyList = value;
        }

        /// <summary>
        /// Raw company list JSON, kept so the getter above can parse it again.
        /// </summary>
        string companyListJson;

        [JsonProperty]
        public bool HasAccessToProduct { get; set; }

        [JsonProperty]
        public bool CompanyHasClick2Call { get; set; }

        [JsonProperty]
        public bool PasswordExpired { get; set; }

        [JsonProperty]
        public string UserName { get; set; }

        [JsonProperty]
        public string Password { get; set; }

        [JsonProperty]
        public bool IsBriretecSpecialist { get; set; }

        [JsonProperty]
        public Company OriginalCompany { get; set; }

        [JsonProperty]
        public Company ImpersonatedCompany { get; set; }

        [JsonProperty]
        public UserRoles OriginalUser { get; set; }

        [JsonProperty]
        public UserRoles ImpersonatedUser { get; set; }

        [JsonProperty]
        public string EnvironmentKey { get; set; }

        public bool RememberPassword { get; set; }

        /// <summary>
        /// A fixed 24-hour span shared by all users; this class does not apply it to
        /// RememberPasswordExpiration itself.
        /// </summary>
        public static TimeSpan RememberPasswordExpirationInterval => TimeSpan.FromHours(24);

        /// <summary>
        /// Defaults to DateTime.MinValue, earlier than any real time, until a caller or MapFrom
        /// sets it.
        /// </summary>
        public DateTime RememberPasswordExpiration { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Always the original user id, even while another user is impersonated; MapFrom relies on
        /// this by storing UserId into OriginalUserId.
        /// </summary>
        public int UserId => OriginalUserId;

        public string CompanyName => ImpersonatedCompanyName;

        /// <summary>
        /// Names are empty when ImpersonatedUser is null, so FullName is then a single space.
        /// </summary>
        public string FirstName => ImpersonatedUser == null ? string.Empty : ImpersonatedUser.FirstName;
        public string LastName => ImpersonatedUser == null ? string.Empty : ImpersonatedUser.LastName;
        public string FullName => FirstName + " " + LastName;

        public bool HasPremium { get; set; }

        public NotificationSubscribers NotificationSubscriber { get; set; }

        /// <summary>
        /// Credentials start as empty strings rather than null.
        /// </summary>
        public User()
        {
            UserName = string.Empty;
            Password = string.Empty;
        }

        public override string ToString()
        {
            return $"UserId: {UserId}\nFullName: {FullName}\nCompanyName: {CompanyName}";
        }

        /// <summary>
        /// Checks the impersonated company's products ignoring case, so 'abc' matches 'ABC'. It
        /// returns false when the company or its product list is null.
        /// </summary>
        public bool HasProduct(string productCode)
        {
            return ImpersonatedCompany?.Products?
                .Contains(productCode, StringComparer.OrdinalIgnoreCase) ?? false;
        }

        /// <summary>
        /// Overwrites the listed fields of the given object. Company ids come from the current ids,
        /// names from the impersonated user and company, and IsLoggedIn from the inherited
        /// IsAuthorized.
        /// </summary>
        public void MapTo(UserInfo userInfo)
        {
            userInfo.UserId = UserId;
            userInfo.FullName = FullName;
            userInfo.SessionId = SessionId;
            userInfo.CompanyId = CurrentCompanyId;
            userInfo.CompanyName = CompanyName;
            userInfo.ChildCompanyId = CurrentChildCompanyId;
            userInfo.IsLoggedIn = IsAuthorized;
            userInfo.HasPremium = HasPremium;
        }

        /// <summary>
        /// Copies exactly the fields that MapFrom reads back, including the password and SSO token.
        /// </summary>
        public void MapTo(UserStorageInfo storageInfo)
        {
            storageInfo.UserId = UserId;
            storageInfo.UserName = UserName;
            storageInfo.Password = Password;
            storageInfo.SSOAuthToken = SSOAuthToken;
            storageInfo.SSOCompanyName = SSOCompanyName;
            storageInfo.CompanyId = CurrentCompanyId;
            storageInfo.ChildCompanyId = CurrentChildCompanyId;
            storageInfo.RememberPassword = RememberPassword;
            storageInfo.RememberPasswordExpiration = RememberPasswordExpiration;
        }

        /// <summary>
        /// Only stored fields are set, so for example CurrentUserId stays 0, CompanyList and
        /// ImpersonatedUser stay null, and FullName is a single space.
        /// </summary>
        public static User MapFrom(UserStorageInfo storageInfo)
        {
            return new User
            {
                OriginalUserId = storageInfo.UserId,
                UserName = storageInfo.UserName,
                Password = storageInfo.Password,
                SSOAuthToken = storageInfo.SSOAuthToken,
                SSOCompanyName = storageInfo.SSOCompanyName,
                CurrentCompanyId = storageInfo.CompanyId,
                CurrentChildCompanyId = storageInfo.ChildCompanyId,
                RememberPassword = storageInfo.RememberPassword,
                RememberPasswordExpiration = storageInfo.RememberPasswordExpiration
            };
        }
    }

    /// <summary>
    /// Equality over Id, ChildId and Name lets Distinct in User drop repeated companies; Name is
    /// compared with ordinal, case-sensitive string equality.
    /// </summary>
    public class TrimmedCompany : IEquatable<TrimmedCompany>
    {
        [JsonProperty]
        public int Id { get; set; }

        [JsonProperty]
        public int ChildId { get; set; }

        [JsonProperty]
        public string Name { get; set; }

        public bool Equals(TrimmedCompany other)
        {
            // No == operator is defined here, so this is a plain reference check for null.
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return Id.Equals(other.Id)
                && string.Equals(Name, other.Name)
                && ChildId.Equals(other.ChildId);
        }

        public override int GetHashCode()
        {
            // Built from the same three fields Equals compares, so equal companies hash equal.
            // With XOR, equal Id and ChildId cancel out: 1 ^ 1 gives 0, and the hash is the name's
            // alone.
            var hashName = Name == null ? 0 : Name.GetHashCode();
            var hashId = Id.GetHashCode();
            var hashChildId = ChildId.GetHashCode();
            return hashName ^ hashId ^ hashChildId;
        }
    }

    [JsonObject]
    public class UserRoles
    {
        public List<Departments> Departments { get; set; }

        [JsonProperty]
        public int id { get; set; }

        [JsonProperty]
        public List<string> Roles { get; set; }

        [JsonProperty]
        public string FirstName { get; set; }

        [JsonProperty]
        public string LastName { get; set; }

    }

    [JsonObject]
    public class Company
    {
        public List<Departments> Departments { get; set; }

        [JsonProperty]
        public int id { get; set; }

        [JsonProperty]
        public List<CompanyOption> CompanyOptions { get; set; }

        [JsonProperty]
        public object AccountNumber { get; set; }

        [JsonProperty]
        public int ChildId { get; set; }

        [JsonProperty]
        public string DefaultAreaCode { get; set; }

        [JsonProperty]
        public object DomainUrl { get; set; }

        [JsonProperty]
        public object EmailAddress { get; set; }

        [JsonProperty]
        public object Employees { get; set; }

        [JsonProperty]
        public bool HasDaylightSavingTime { get; set; }

        [JsonProperty]
        public int Id { get; set; }

        [JsonProperty]
        public string LegacyId { get; set; }

        [JsonProperty]
        public int BrandId { get; set; }

        [JsonProperty]
        public int Level { get; set; }

        [JsonProperty]
        public object Logo { get; set; }

        [JsonProperty]
        public object LogoWithPath { get; set; }

        [JsonProperty]
        public string Name { get; set; }

        [JsonProperty]
        public object OnlyShowDmsSolds { get; set; }

        [JsonProperty]
        public object OptOutMessage { get; set; }

        [JsonProperty]
        public int ParentId { get; set; }

        [JsonProperty]
        public object PhoneNumbers { get; set; }

        [JsonProperty]
        public object Positions { get; set; }

        [JsonProperty]
        public List<UserPostalAddress> PostalAddresses { get; set; }

        /// <summary>
        /// The product codes that User.HasProduct searches on the impersonated company.
        /// </summary>
        [JsonProperty]
        public List<string> Products { get; set; }

        [JsonProperty]
        public object SecurePath { get; set; }

        [JsonProperty]
        public object Sources { get; set; }

        [JsonProperty]
        public int TimeZone { get; set; }

        [JsonProperty]
        public object UnknownSalesPerson { get; set; }

    }

    [JsonObject]
    public class UserPostalAddress
    {

        [JsonProperty]
        public int id { get; set; }

        [JsonProperty]
        public object PersonId { get; set; }

        [JsonProperty]
        public string Street1 { get; set; }

        [JsonProperty]
        public string Street2 { get; set; }

        [JsonProperty]
        public string City { get; set; }

        [JsonProperty]
        public string County { get; set; }

        [JsonProperty]
        public string State { get; set; }

        [JsonProperty]
        public int? StateId { get; set; }

        [JsonProperty]
        public string Zip { get; set; }

        [JsonProperty]
        public bool IsPreferred { get; set; }

        [JsonProperty]
        public bool DoNotMail { get; set; }
    }


    [JsonObject]
    public class CompanyOption
    {
        [JsonProperty]
        public string id { get; set; }

        [JsonProperty]
        public int Id { get; set; }

        [JsonProperty]
        public object Min { get; set; }

        [JsonProperty]
        public int? Max { get; set; }

        [JsonProperty]
        public string Calc { get; set; }

        [JsonProperty]
        public bool Value { get; set; }

        [JsonProperty]
        public object DecimalValue { get; set; }

        [JsonProperty]
        public int? DepartmentId { get; set; }

        [JsonProperty]
        public string name { get; set; }

    }

    public class UserRequest
    {
        public string Name { get; set; }
        public string Password { get; set; }
    }

    /// <summary>
    /// The persisted subset of User that User.MapTo and User.MapFrom move; Password and
    /// SSOAuthToken are stored as given.
    /// </summary>
    public class UserStorageInfo
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string SSOAuthToken { get; set; }
        public string SSOCompanyName { get; set; }
        public int CompanyId { get; set; }
        public int ChildCompanyId { get; set; }
        public bool RememberPassword { get; set; }
        public DateTime RememberPasswordExpiration { get; set; }
    }

    /// <summary>
    /// Pairs a script with the Guid of the object it targets and an optional callback that takes a
    /// string; MessageName names this message kind.
    /// </summary>
    public class WebViewEvalMessage
    {
        public const string MessageName = "WebViewEvalMessage";

        public Guid ObjectId { get; set; }

        public string Script { get; set; }

        public Action<string> Callback { get; set; }

        public WebViewEvalMessage(Guid objectId, string script, Action<string> callback = null)
        {
            ObjectId = objectId;
            Script = script;
            Callback = callback;
        }
    }
}
