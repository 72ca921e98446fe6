/*
 * Bindable record for one stored customer document. Its View and Delete commands do not act on the
 * document themselves. Instead they publish a CustomerDocumentMessage through Xamarin.Forms
 * MessagingCenter under MessageName, and the subscriber decides how to show or remove the file.
 * The constructor builds both commands and Dispose clears them before the base disposal runs.
 */
using static RalvaRio.Util.Helpers.Constants;
using RalvaRio.Util.ClassInterfaces.Logging;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.PageModels;
using System;
using Xamarin.Forms;

namespace RalvaRio.Core.Models
{
    public class CustomerDocument : BaseBindableObject, ILogItem
    {
        private ExtendedCommand viewCommand;
        private ExtendedCommand deleteCommand;

        public int Id { get; set; }

        public string FileName { get; set; }

        public string FileUrl { get; set; }

        public DateTime TimeStamp { get; set; }

        /// <summary>
        /// The ILogItem logging identity is just the numeric Id.
        /// </summary>
        public string LogValue
        {
            get
            {
                return Id.ToString();
            }
        }

        public string TimeStampFormatted
        {
            get
            {
                // Phones get a compact two-digit month, day and year. Other idioms get a
                // four-digit year plus a 12-hour time with an AM/PM designator. The '/' in both
                // patterns is replaced by the current culture's date separator.
                if (Device.Idiom == TargetIdiom.Phone)
                {
                    return TimeStamp.ToString("MM/dd/yy");
                }
                else
                {
                    return TimeStamp.ToString("MM/dd/yyyy h:mm tt");
                }
            }
        }

        public ExtendedCommand ViewCommand
        {
            get
            {
                return viewCommand;
            }
            set
            {
                viewCommand = value;
                this.RaisePropertyChanged("ViewCommand");
            }
        }

        public ExtendedCommand DeleteCommand
        {
            get
            {
                return deleteCommand;
            }
            set
            {
                deleteCommand = value;
                this.RaisePropertyChanged("DeleteCommand");
            }
        }

        public CustomerDocument()
        {
            ViewCommand = new ExtendedCommand(new Action(() => { View(); }), null, null);
            DeleteCommand = new ExtendedCommand(new Action(() => { Delete(); }), null, null);
        }

        /// <summary>
        /// Nulling the commands raises change notifications for both before the base cleanup runs.
        /// </summary>
        public override void Dispose()
        {
            ViewCommand = null;
            DeleteCommand = null;
            base.Dispose();
        }

        public void View()
        {
            MessagingCenter.Send(new CustomerDocumentMessage(this, CustomerDocumentMessage.MessageTypes.View), CustomerDocumentMessage.MessageName);
        }

        public void Delete()
        {
            MessagingCenter.Send(new CustomerDocumentMessage(this, CustomerDocumentMessage.MessageTypes.Delete), CustomerDocumentMessage.MessageName);
        }


    }
}
