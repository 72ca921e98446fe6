/*
 * Models an e-signature envelope that is shown as a bindable list item with commands for expand,
 * remove and start. Status drives most of the computed properties: colour, labels, instructions,
 * back-button text and whether the envelope can be removed, started or edited. The Status setter
 * therefore raises change notifications for the properties that depend on it. Renaming or removing
 * an envelope sends an EnvelopeMessage through MessagingCenter under the key
 * nameof(EnvelopeMessage). StatusFromResult maps a signing result code back to a status, and
 * HasConflicts compares two envelopes by activity, status and name.
 */
namespace RalvaRio.Core.Models
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Windows.Input;
    using RalvaRio.Core.PageComponents;
    using RalvaRio.Core.PageModels;
    using RalvaRio.Util.Helpers;
    using RalvaRio.Util.PageModels;
    using FreshMvvm;
    using Newtonsoft.Json;
    using Xamarin.Forms;

    public class Envelope : BaseBindableObject
    {
        /// <summary>
        /// This is the name paired with the SigningResultCodes values below, which StatusFromResult
        /// turns into a StatusTypes.
        /// </summary>
        public const string SigningResultParamName = "event";

        /// <summary>
        /// These are string constants only. StatusFromResult distinguishes just a Pending prefix,
        /// Complete and Declined, so every other code here maps to Cancelled.
        /// </summary>
        public struct SigningResultCodes
        {
            public const string Pending = "pending";

            public const string Complete = "signing_complete";

            public const string Cancelled = "cancel";

            public const string Declined = "decline";

            public const string ViewingComplete = "viewing_complete";

            public const string FaxPending = "fax_pending";

            public const string SessionTimeout = "session_timeout";

            public const string Expired = "ttl_expired";

            public const string Exception = "exception";
        }

        private string name;

        private string nextSigner;

        /// <summary>
        /// This starts at New, so a freshly created envelope can be removed and started at once.
        /// </summary>
        private StatusTypes? status { get; set; } = StatusTypes.New;

        /// <summary>
        /// This starts true, and Remove clears it to mark the envelope as removed without deleting
        /// it.
        /// </summary>
        private bool isActive = true;

        private bool isExpanded;

        /// <summary>
        /// This starts as an empty list, so StartInstructions and SelectedDocumentList work before
        /// any documents are assigned.
        /// </summary>
        private List<EnvelopeDocument> documentList = new List<EnvelopeDocument>();

        private ICommand toggleExpandedCommand;

        private ICommand removeCommand;

        private ICommand startCommand;

        /// <summary>
        /// The commands are created here to bind UI actions to the private handlers below. Dispose
        /// sets them back to null.
        /// </summary>
        public Envelope()
        {
            this.ToggleExpandedCommand = new ExtendedCommand(this.ToggleExpanded);
            this.RemoveCommand = new ExtendedCommand(this.Remove);
            this.StartCommand = new ExtendedCommand(this.Start);
        }

        public enum StatusTypes
        {
            New,
            Pending,
            Completed,
            Cancelled,
            Declined
        }

        public string Id { get; set; }

        public string Name
        {
            get
            {
                return this.name;
            }

            set
            {
                // The equality check means bindings and MessagingCenter subscribers hear about a
                // rename only when the value actually changes.
                if (this.name != value)
                {
                    this.name = value;
                    this.RaisePropertyChanged(() => this.Name);
                    MessagingCenter.Send(
                        new EnvelopeMessage(this, EnvelopeMessage.MessageTypes.Changed),
                        nameof(EnvelopeMessage));
                }
            }
        }

        public StatusTypes? Status
        {
            get
            {
                return this.status;
            }

            set
            {
                // No equality check is made here, so assigning the same status still raises every
                // notification below. Each listed property reads Status, so a new Status-derived
                // property needs its own line here to refresh bindings.
                this.status = value;
                this.RaisePropertyChanged(() => this.Status);
                this.RaisePropertyChanged(() => this.StatusColor);
                this.RaisePropertyChanged(() => this.StatusDisplay);
                this.RaisePropertyChanged(() => this.CanRemove);
                this.RaisePropertyChanged(() => this.CanStart);
                this.RaisePropertyChanged(() => this.StartButtonText);
                this.RaisePropertyChanged(() => this.IsEditable);
            }
        }

        public string StatusDisplay
        {
            get
            {
                // A null Status gives an empty string through Nullable.ToString. Pending is shown
                // as "Awaiting", and every other status shows its enum name.
                var display = this.Status.ToString();

                if (this.Status == StatusTypes.Pending)
                {
                    display = "Awaiting";
                }

                return display;
            }
        }

        public string ActivityId { get; set; }

        public long OpportunityId { get; set; }

        public decimal Cost { get; set; }

        public bool ShowCost { get; set; }

        public string SigningUrl { get; set; }

        public DateTime SigningStartTime { get; set; }

        public string NextSigner
        {
            get
            {
                return this.nextSigner;
            }

            set
            {
                this.nextSigner = value;
                this.RaisePropertyChanged(() => this.NextSigner);
            }
        }

        public string ReturnUrl { get; set; }

        public string ErrorMessage { get; set; }

        private DateTime? lastDateTime { get; set; }

        public DateTime? LastDateTime
        {
            get
            {
                return this.lastDateTime;
            }

            set
            {
                this.lastDateTime = value;
                this.RaisePropertyChanged(() => this.LastDateTime);
                this.RaisePropertyChanged(() => this.LastDateTimeFormatted);
            }
        }

        [JsonIgnore]
        public string LastDateTimeFormatted
        {
            get
            {
                // The result is null when no time is set. Otherwise it is a time with AM/PM
                // followed by month/day/two-digit year, using the current culture's designators.
                return !this.LastDateTime.HasValue ? null : this.LastDateTime.Value.ToString("h:mmtt M/d/yy");
            }
        }

        [JsonIgnore]
        public Color StatusColor
        {
            get
            {
                // Cancelled and Declined share one colour. A null Status falls to the default case
                // and gets Transparent.
                switch (this.Status)
                {
                    case StatusTypes.New:
                        return Color.FromHex("#039BE5");
                    case StatusTypes.Pending:
                        return Color.FromHex("#fdb22b");
                    case StatusTypes.Cancelled:
                    case StatusTypes.Declined:
                        return Color.FromHex("#f03c38");
                    case StatusTypes.Completed:
                        return Color.FromHex("#1dbf4f");
                    default:
                        return Color.Transparent;
                }
            }
        }

        [JsonIgnore]
        public string StartTitle
        {
            get
            {
                // Pending reads "Continue Envelope", and every other status, including null, reads
                // "Start Envelope".
                var title = "Start Envelope";

                if (this.Status == StatusTypes.Pending)
                {
                    title = "Continue Envelope";
                }

                return title;
            }
        }

        [JsonIgnore]
        public string StartButtonText
        {
            get
            {
                // This mirrors StartTitle: "CONTINUE" for Pending and "START" otherwise.
                var title = "START";

                if (this.Status == StatusTypes.Pending)
                {
                    title = "CONTINUE";
                }

                return title;
            }
        }

        [JsonIgnore]
        public string StartInstructions
        {
            get
            {
                var instructions = string.Empty;

                if (this.Status == StatusTypes.New)
                {
                    // The cost appears only when ShowCost is set, and it is formatted as currency
                    // in the current culture. For example, a Cost of 25 gives "$25.00 " under
                    // en-US.
                    var charge = this.ShowCost ? this.Cost.ToString("c") + " " : string.Empty;

                    instructions = "Your dealership will be charged "
                        + charge
                        + "for the documents in this envelope. By touching start, you agree to this "
                        + "payment on behalf of your dealership.";

                    // Exactly one selected document swaps in a warning text. Zero or two or more
                    // selected documents keep the general charge text.
                    if (this.DocumentList.Where(d => d.IsSelected).Count() == 1)
                    {
                        instructions = "You have only selected 1 document for this envelope. Please note "
                            + "that your dealership will be still be charged "
                            + charge
                            + "for this envelope. By touching start, you agree to this payment on behalf of your dealership.";
                    }
                }

                // A Pending envelope gets a no-extra-charge note. Completed, Cancelled, Declined
                // and null statuses return an empty string.
                if (this.Status == StatusTypes.Pending)
                {
                    instructions = "You will now be redirected to the signing session. "
                        + "Please note that there is no additional charge for continuing the signing process.";
                }

                return instructions;
            }
        }

        [JsonIgnore]
        public string BackButtonConfirmation
        {
            get
            {
                // Only a New envelope returns confirmation text. Every other status returns null.
                if (this.Status == StatusTypes.New)
                {
                    var charge = this.ShowCost ? this.Cost.ToString("c") + " " : string.Empty;

                    return "The envelope signing session has not been completed. "
                        + "Please note that your dealership will still be charged "
                        + charge
                        + "for exiting this session. Do you wish to exit the signing session?";
                }

                return null;
            }
        }

        [JsonIgnore]
        public bool CanRemove
        {
            get
            {
                // Removal is allowed only before signing has started.
                return this.Status == StatusTypes.New;
            }
        }

        [JsonIgnore]
        public bool CanStart
        {
            get
            {
                // New and Pending envelopes can be started, the latter to resume signing.
                return this.Status == StatusTypes.New || this.Status == StatusTypes.Pending;
            }
        }

        [JsonIgnore]
        public bool IsEditable
        {
            get
            {
                // This is true for New and Pending, and false for Completed, Cancelled, Declined
                // or a null status.
                return this.CanRemove || this.CanStart;
            }
        }

        public bool IsExpanded
        {
            get
            {
                return this.isExpanded;
            }

            set
            {
                this.isExpanded = value;
                this.RaisePropertyChanged(() => this.IsExpanded);
            }
        }

        public bool IsActive
        {
            get
            {
                return this.isActive;
            }

            set
            {
                this.isActive = value;
                this.RaisePropertyChanged(() => this.IsActive);
            }
        }

        public List<EnvelopeDocument> DocumentList
        {
            get
            {
                return this.documentList;
            }

            set
            {
                this.documentList = value;
                this.RaisePropertyChanged(() => this.DocumentList);
            }
        }

        public List<EnvelopeDocument> SelectedDocumentList
        {
            get
            {
                // FindAll builds a new list on every read, so changes to the returned list do not
                // affect DocumentList. The result is null once DocumentList is null.
                return this.DocumentList?.FindAll(e => e.IsSelected);
            }
        }

        [JsonIgnore]
        public ICommand ToggleExpandedCommand
        {
            get
            {
                return this.toggleExpandedCommand;
            }

            set
            {
                this.toggleExpandedCommand = value;
                this.RaisePropertyChanged(() => this.ToggleExpandedCommand);
            }
        }

        [JsonIgnore]
        public ICommand RemoveCommand
        {
            get
            {
                return this.removeCommand;
            }

            set
            {
                this.removeCommand = value;
                this.RaisePropertyChanged(() => this.RemoveCommand);
            }
        }

        [JsonIgnore]
        public ICommand StartCommand
        {
            get
            {
                return this.startCommand;
            }

            set
            {
                this.startCommand = value;
                this.RaisePropertyChanged(() => this.StartCommand);
            }
        }

        /// <summary>
        /// The documents are handed to ListHelper.Dispose first. Then the properties are nulled,
        /// each raising PropertyChanged, and base.Dispose runs last.
        /// </summary>
        public override void Dispose()
        {
            if (this.DocumentList != null)
            {
                ListHelper.Dispose(this.DocumentList);
            }

            this.DocumentList = null;

            this.ToggleExpandedCommand = null;
            this.RemoveCommand = null;
            this.StartCommand = null;

            base.Dispose();
        }

        private void ToggleExpanded()
        {
            this.IsExpanded = !this.IsExpanded;
        }

        private void Remove()
        {
            // Removal only clears IsActive and broadcasts a change, so listeners decide what to do
            // with the envelope.
            this.IsActive = false;

            MessagingCenter.Send(
                new EnvelopeMessage(this, EnvelopeMessage.MessageTypes.Changed),
                nameof(EnvelopeMessage));
        }

        private async void Start()
        {
            // The start time is recorded before the popup opens, so it marks when the user pressed
            // start.
            this.SigningStartTime = DateTime.Now;

            // Init receives this envelope before the page is pushed, so the page model already has
            // its data when the popup appears.
            var page = new EnvelopesStartPage
            {
                BindingContext = new EnvelopesStartPageModel()
            };

            (page.BindingContext as FreshBasePageModel).Init(this);

            await ServiceHelper.NavigationService.PushPopUpPage(page);
        }

        public static StatusTypes StatusFromResult(string resultCode)
        {
            // Cancelled is the fallback, and the checks run in order. For example, "pending_x"
            // gives Pending, "SIGNING_COMPLETE" gives Completed, "decline" gives Declined, and
            // "fax_pending" or "ttl_expired" give Cancelled. resultCode must be non-null.
            var status = StatusTypes.Cancelled;

            if (resultCode.StartsWith(SigningResultCodes.Pending, System.StringComparison.OrdinalIgnoreCase))
            {
                status = StatusTypes.Pending;
            }

            if (resultCode.Equals(SigningResultCodes.Complete, System.StringComparison.OrdinalIgnoreCase))
            {
                status = StatusTypes.Completed;
            }

            if (resultCode.Equals(SigningResultCodes.Declined, System.StringComparison.OrdinalIgnoreCase))
            {
                status = StatusTypes.Declined;
            }

            return status;
        }

        /// <summary>
        /// A conflict needs an active source that is not Cancelled or Declined and whose name
        /// matches target's ignoring case. For example, an active New "Contract" against "contract"
        /// returns true. A removed source returns false. source.Name must be non-null.
        /// </summary>
        public static bool HasConflicts(Envelope source, Envelope target)
        {
            if (!source.IsActive)
            {
                return false;
            }

            if (source.Status == Envelope.StatusTypes.Cancelled || source.Status == Envelope.StatusTypes.Declined)
            {
                return false;
            }

            if (!source.Name.Equals(target.Name, System.StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }

            return true;
        }
    }
}
