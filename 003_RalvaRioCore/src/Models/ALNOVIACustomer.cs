/*
 * Holds one customer as a bindable model. It stores name, address, contact, licence and insurance
 * data, and is serialized with Newtonsoft.Json; properties marked JsonIgnore are computed or
 * UI-only and are left out. Setters for names, address parts, birthday, lists and the image raise
 * change notifications so bound views refresh. Phone and email selectors sort the lists to pick
 * one entry, which is then turned into a tel: or mailto: link unless it is flagged do-not-call or
 * do-not-email. The photo loads lazily: the first read shows a cached file named after Id, then
 * asks ImageUtility for the remote image, whose callback replaces CustomerImage.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RalvaRio.Util.ClassInterfaces.Logging;
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.UtilsHelper;
using RalvaRio.Util.Models;
using RalvaRio.Util.PageModels;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace RalvaRio.Core.Models
{
	public class ALNOVIACustomer : BaseBindableObject
	{
		private string imageUrl;
		private DateTime? birthday;
		private string city;
		private string state;
		private string county;
		private string street1;
		private string street2;
		private string zip;
		private string firstName;
		private string middleName;
		private string lastName;
		private string nickName;
		private string suffix;
		private CustomerInsurance insurance;
		private CustomerPersonal personal;
		private ImageSource customerImage;
		/// <summary>
		/// These start null, and the getters return null until a list is assigned; the public
		/// setters turn a null list into an empty one.
		/// </summary>
		private List<Phone> phones { get; set; }
		private List<EmailAddress> emails { get; set; }

		/// <summary>
		/// Two separate ids exist: the lower-case id drives IsNewCustomer, while Id names the
		/// cached photo file.
		/// </summary>
		public long? id { get; set; }
		public long? Id { get; set; }

		public string Address { get; set; }


		public bool EnableLicenseScanOverride { get; set; }
		public string AuditComments { get; set; }
		public LicenseScanResult LicenseScanResult { get; set; }
		public string Prefix { get; set; }

		public string Street1 { get => street1; set { street1 = value; this.RaisePropertyChanged(() => Street1); } }
		public string Street2 { get => street2; set { street2 = value; this.RaisePropertyChanged(() => Street2); } }

		public string City { get => city; set { city = value; this.RaisePropertyChanged(() => City); } }

		public string State { get => state; set { state = value; this.RaisePropertyChanged(() => State); } }
		public string Zip { get => zip; set { zip = value; this.RaisePropertyChanged(() => Zip); } }

		public string County { get => county; set { county = value; this.RaisePropertyChanged(() => County); } }

		public int CompanyId { get; set; }

		public bool DoNotCall { get; set; }
		public bool CallCenter { get; set; }
		public bool DoNotEmail { get; set; }

		public string EmailAddress { get; set; }
		public string EmailType { get; set; }

		public string FullName { get; set; }
		public string FullDisplayName
		{
			get
			{
				// For a business, e.g. LastName "Acme" and FirstName "Motors", this gives "Acme -
				// Motors"; any other prefix returns the stored FullName, which nothing here
				// computes.
				if (Prefix == "Business")
					return LastName + " - " + FirstName;
				else
					return FullName;
			}
		}
		public string FullNameAll
		{
			get
			{
				// Example: "Ann", middle "B", last "Cole", nickname "Annie" gives Ann B Cole
				// "Annie"; with no middle name the result is "Ann Cole".
				var returnFullname = FirstName + " " + LastName;
				if (!string.IsNullOrEmpty(MiddleName))
					returnFullname = FirstName + " " + MiddleName + " " + LastName;
				if (!string.IsNullOrEmpty(NickName))
					returnFullname += " \"" + NickName + "\"";
				return returnFullname;
			}
		}

		public string FirstName { get => firstName; set { firstName = value; RaisePropertyChanged("FirstName"); } }
		public string MiddleName { get => middleName; set { middleName = value; RaisePropertyChanged("MiddleName"); } }
		public string LastName { get => lastName; set { lastName = value; this.RaisePropertyChanged(() => LastName); } }
		public string NickName { get => nickName; set { nickName = value; RaisePropertyChanged("NickName"); } }

		public string FullNameReversed { get; set; }

		public string Suffix { get => suffix; set { suffix = value; this.RaisePropertyChanged(() => Suffix); } }
		public string SSN { get; set; }
		public bool HighPriority { get; set; }
		public PostalAddress PostalAddress { get; set; }

		public long? OpportunityId { get; set; }
		public string OpportunityStatus { get; set; }
		public string DriversLicenseNumber { get; set; }
		public string DriversLicenseState { get; set; }
		public string DriversLicenseStateId { get; set; }
		public string DriversLicenseExpiration { get; set; }
		public string FaceImageAsBase64 { get; set; }

		public bool? MergeWithExisting { get; set; }

		public bool ImageUrlValid { get; set; }

		public string Initials { get; set; }

		public CustomerInsurance Insurance { get => insurance; set { insurance = value; RaisePropertyChanged("Insurance"); } }
		public CustomerPersonal Personal { get => personal; set { personal = value; RaisePropertyChanged("Personal"); } }

		public DateTime? Birthday { get => birthday; set { birthday = value; this.RaisePropertyChanged(() => Birthday); } }
		public DateTime LastUpdated { get; set; }
		/// <summary>
		/// The setter always stores the URL, but reads return null until ImageUrlValid is true,
		/// which makes ImageFromFile skip the remote request.
		/// </summary>
		public string ImageUrl { get => !ImageUrlValid ? null : imageUrl; set => imageUrl = value; }


		/// <summary>
		/// The callback assigns through CustomerImage so the change notification fires whenever the
		/// image arrives.
		/// </summary>
		private void ImageFromFile(string imageUrl)
		{
			if (!string.IsNullOrEmpty(imageUrl))
			{
				ImageUtility.GetFromRemoteUri(new Uri(imageUrl), imageSource =>
				{
					CustomerImage = imageSource;
				}, false, CustomerPhotoLocalPath, TimeSpan.FromDays(1));
			}

		}

		[JsonIgnore]
		public ImageSource CustomerImage
		{
			get
			{
				// This runs only while nothing is cached: the local file is shown first if it
				// exists, and the remote request follows either way, so the first read may return
				// the local image or null.
				if (customerImage == null)
				{
					if (File.Exists(CustomerPhotoLocalPath))
					{
						customerImage = ImageSource.FromFile(CustomerPhotoLocalPath);
					}
					ImageFromFile(ImageUrl);
				}
				return customerImage;
			}
			set
			{
				customerImage = value;
				RaisePropertyChanged("CustomerImage");
			}
		}

		public string CustomerPhotoLocalPath
		{
			get
			{
				string s = null;
				// A null or non-positive Id fails this lifted comparison, giving a null path; Id
				// 42 gives "42.jpg" under the app's customer photo folder.
				if (Id > 0)
				{
					s = Path.Combine(ServiceHelper.AppService.CustomerPhotosStoragePath, string.Format("{0}.jpg", Id));
				}

				return s;
			}
		}

		public List<Phone> Phones
		{
			get
			{
				return this.phones;
			}
			set
			{
				phones = value ?? new List<Phone>();
				this.RaisePropertyChanged(() => Phones);
			}
		}
		public List<EmailAddress> EmailAddresses
		{
			get
			{
				return this.emails;
			}
			set
			{
				emails = value ?? new List<EmailAddress>();
				this.RaisePropertyChanged(() => EmailAddresses);
			}
		}


		[JsonIgnore]
		public string LoggingName
		{
			get
			{
				// Example: "Jane" and "Doe" give "J. Doe"; a blank first name leaves only the last
				// name.
				string value = string.Empty;
				if (!string.IsNullOrWhiteSpace(FirstName))
					value = $"{FirstName[0]}. ";
				value += LastName;
				return value;
			}
		}

		[JsonIgnore]
		public string AddressRowOne { get => Street1; }
		[JsonIgnore]
		public string AddressRowTwo { get => City + ", " + State + " " + Zip; }
		[JsonIgnore]
		public string DisplayAddress { get => Street1 + " " + City + ", " + State + " " + Zip; }

		[JsonIgnore]
		public Phone HomePhone
		{
			get {
				// OrderByDescending on a bool puts preferred phones first, and the stable sort
				// keeps list order among ties; the result is null if the list is null or has no
				// phone of this type.
				return Phones?
					.OrderByDescending(x => x.IsPreferred)
					.FirstOrDefault(x => x.Type == Phone.PhoneNumberType.HomePhone); ;
			}
		}
		[JsonIgnore]
		public Phone MobilePhone
		{
			get
			{
				return Phones?
					.OrderByDescending(x => x.IsPreferred)
					.FirstOrDefault(x => x.Type == Phone.PhoneNumberType.Cellular);
			}
		}
		[JsonIgnore]
		public Phone WorkPhone
		{
			get
			{
				return Phones?
					.OrderByDescending(x => x.IsPreferred)
					.FirstOrDefault(x => x.Type == Phone.PhoneNumberType.WorkPhone);
			}
		}
		[JsonIgnore]
		public Phone PreferredPhone
		{
			get
			{
				// Phones that may be called sort first, then preferred ones, then the lowest id,
				// across all types; if every phone is do-not-call, one of them is still returned.
				return Phones?
				.OrderBy(p => p.DoNotCall)
				.ThenByDescending(p => p.IsPreferred)
				.ThenBy(p => p.id) // force some kind of determinism for identical records
				.FirstOrDefault();
			}
		}
		public EmailAddress PrimaryEmail
		{
			get
			{
				// This returns the primary address if there is one, otherwise the first in the
				// list; without JsonIgnore, this getter is also written out when serialized.
				return EmailAddresses?
					.OrderByDescending(x => x.IsPrimary)
					.FirstOrDefault();
			}
		}
		[JsonIgnore]
		public string HomePhoneUri { get => GetPhoneLink(HomePhone); }
		[JsonIgnore]
		public string WorkPhoneUri { get => GetPhoneLink(WorkPhone); }
		[JsonIgnore]
		public string MobilePhoneUri { get => GetPhoneLink(MobilePhone); }

		private string GetPhoneLink(Phone phone)
		{
			// Example: a callable phone gives "tel:" followed by its FullNumber; a missing or
			// do-not-call phone gives null.
			if (phone != null && !phone.DoNotCall)
				return $"tel:{phone.FullNumber}";
			return null;
		}

		[JsonIgnore]
		public string EmailUri
		{
			get
			{
				// This reads PrimaryEmail twice, and each read sorts the list again.
				if (PrimaryEmail != null && !PrimaryEmail.DoNotEmail)
					return $"mailto:{PrimaryEmail.Email}";
				return null;
			}
		}

		[JsonIgnore]
		public string LastModifiedString { get => "Last Modified " + LastUpdated.ToString("M/d/yyyy h:mm tt"); }
		[JsonIgnore]
		public bool IsNewCustomer { get => id != null && id <= 0; }

		/// <summary>
		/// Attribute only.  Do not save to database.  Do not embed in model.
		/// </summary>
		[JsonIgnore]
		public CustomerPreferenceModel VehicalPreference { get; set; }

		[JsonIgnore]
		public bool TestDriveDone { get; set; }
		
		public override void Dispose()
		{
			VehicalPreference?.Dispose();
			VehicalPreference = null;
			// Assigning null goes through the setters, so after disposal both lists are empty
			// rather than null and change notifications fire.
			Phones?.Dispose();
			Phones = null;
			EmailAddresses?.Dispose();
			EmailAddresses = null;
			base.Dispose();

		}
	}
}
