/*
 * Backs a chat page whose messages arrive as QuoteMessage lists and are turned into bound Message
 * items. The constructor starts an async load that fetches employees first, so sender initials can
 * be resolved, and then adds the initial messages. While the page is initialized it listens for
 * "NewMessages" broadcasts over MessagingCenter. Outgoing text is broadcast as a single
 * QuoteMessage on "NewMessage" for some other subscriber to handle; it is not added to Messages
 * directly. Init and ReverseInit also announce themselves with "ChatPage" messages so other code
 * can track the page's lifetime.
 */
using RalvaRio.Core.Models;
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.Constants;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ServiceInterfaces;
using Rg.Plugins.Popup.Pages;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace RalvaRio.Core.PageModels
{
    public class ChatPageModel : BasePageModel
    {
        #region Etc Private Properties
        IEndpointService<Employee> employeeEndpoint;
        #endregion

        #region Bound Properties
        public SmartCollection<Message> Messages { get; set; }
        /// <summary>
        /// Starts empty and is replaced only by a successful employee fetch, so initials are blank
        /// for every sender until then.
        /// </summary>
        List<Employee> Employees;

        ICommand sendNewMessageClickedCommand;
        public ICommand SendNewMessageClickedCommand
        {
            get { return sendNewMessageClickedCommand; }
            set
            {
                sendNewMessageClickedCommand = value;
                RaisePropertyChanged(() => SendNewMessageClickedCommand);
            }
        }

        private string outgoingText;
        public string OutGoingText
        {
            get
            {
                return outgoingText;
            }
            set
            {
                outgoingText = value;
                RaisePropertyChanged(nameof(OutGoingText));
            }
        }

        #endregion

        #region Constructors
        public ChatPageModel(List<QuoteMessage> messages) : base("Unknown Page", false)
        {

            employeeEndpoint = ClientService.AppEndpoint<Employee>("EmployeesBasic");
            SendNewMessageClickedCommand = new ExtendedCommand(SendNewMessageClicked);
            Employees = new List<Employee>();
            Messages = new SmartCollection<Message>();

            // LoadInitialData is async void, so the constructor returns before employees and the
            // initial messages are loaded.
            LoadInitialData(messages);
        }
        #endregion

        #region IDisposble
        public override void Dispose(bool disposing)
        {
            if (!IsDisposed)
            {
                if (disposing)
                {
                    employeeEndpoint?.Dispose();
                    Employees?.Dispose();
                    Messages?.Dispose();

                    employeeEndpoint = null;
                    Employees = null;
                    Messages = null;
                    SendNewMessageClickedCommand = null;
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Overrides
        public override void Init(object initData)
        {
            base.Init(initData);

            MessagingCenter.Send<string>("ChatPage", "Init");
            // The subscription is made here and removed in ReverseInit, so new messages are
            // received only between those two calls.
            MessagingCenter.Subscribe<List<QuoteMessage>>(this, "NewMessages", AddNewMessages);
        }
        public override void ReverseInit(object returnedData)
        {
            base.ReverseInit(returnedData);
            MessagingCenter.Send<string>("ChatPage", "ReverseInit");
            // The unsubscribe must match the type and topic used in Init, or AddNewMessages would
            // keep being called for this instance.
            MessagingCenter.Unsubscribe<List<QuoteMessage>>(this, "NewMessages");
        }
        #endregion


        #region Private Methods
        async void LoadInitialData(List<QuoteMessage> messages)
        {
            try
            {
                // IsLoadingData is reset after the try/catch, so it is cleared whether or not
                // loading throws.
                IsLoadingData = true;
                await GetEmployeesData();
                AddNewMessages(messages);
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), "LoadInitialData"), Logging.ExceptionMessages.PageInitException));
            }
            IsLoadingData = false;
        }
        void AddNewMessageClicked()
        {
        }


        private void SendNewMessageClicked()
        {
            QuoteMessage quoteMessage = new QuoteMessage()
            {
                Message = OutGoingText,
                EntryDate = DateTime.Now,
                IsUserEntered = true,
            };
            // Whitespace-only text is still sent, because only null or empty is filtered. The box
            // is cleared in every case.
            if (!String.IsNullOrEmpty(quoteMessage.Message))
                MessagingCenter.Send<QuoteMessage>(quoteMessage, "NewMessage");
            OutGoingText = "";
        }

        private async void AddNewMessages(List<QuoteMessage> messages)
        {
            try
            {
                    // Initials are resolved against whatever Employees holds at this moment, so
                    // messages added before the employee fetch finishes get empty initials.
                    messages = await SetImages(messages);
                foreach (QuoteMessage n in messages)
                {
                    Message newMessage = new Message
                    {
                        Text = n.Message,
                        IsIncoming = (ClientService.CurrentUser.CurrentUserId == n.SenderId) ? false : true,
                        MessageDateTime = n.EntryDate,
                        Photo = n.userPhoto,

                    };
                    Messages.Add(newMessage);
                }
            }
            catch (Exception ex)
            {
                // One failing message stops the rest of the batch. Messages already added stay in
                // the collection.
                Logger.LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), "AddNewMessages"), string.Format(Logging.ExceptionMessages.GenericExceptionFormat, "add new chat messages")));
            }

        }

        /// <summary>
        /// Works synchronously and returns an already-completed task. Every message gets a
        /// UserPhoto with ImageUrlValid false and initials from the matching employee, or empty
        /// initials when no employee has that SenderId.
        /// </summary>
        Task<List<QuoteMessage>> SetImages(List<QuoteMessage> messages)
        {
            Dictionary<string, UserPhoto> userPhotos = new Dictionary<string, UserPhoto>();
            int childCompId = ClientService.CurrentUser.CurrentChildCompanyId;

            foreach (QuoteMessage message in messages)
            {
                Employee emp = Employees.FirstOrDefault(x => x.id == message.SenderId);
                var initials = "";
                if (emp != null)
                {
                    initials = GetInitials(emp.FirstName, emp.LastName);
                }
                    var userPhoto = new UserPhoto
                        {
                            ImageUrlValid = false,
                            Initials = initials
                        };

                    message.userPhoto = userPhoto;
            }
            return Task.FromResult(messages);
        }

        /// <summary>
        /// For example, "Ann" and "Lee" give "AL", and "Ann" with a null last name gives "A".
        /// </summary>
        private string GetInitials(string firstName, string lastName)
        {
            var firstInitial = GetInitial(firstName);
            var lastInitial = GetInitial(lastName);
            return firstInitial + lastInitial;
        }

        private string GetInitial(string name)
        {
            if (!String.IsNullOrEmpty(name))
            {
                return name[0].ToString();
            }
            return "";
        }

        private async Task GetEmployeesData()
        {
            try
            {
                DefaultResponse<Employee> userResponse = await employeeEndpoint.GetAsync(false);

                if (userResponse != null && !userResponse.RequestFailed && userResponse.Results != null)
                {
                    // Replaces the list only on a successful, non-empty response. On failure or an
                    // exception the previous list, empty after construction, is kept.
                    Employees = new List<Employee>(userResponse.Results);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), "GetEmployeesData"), string.Format(Logging.ExceptionMessages.GenericExceptionFormat, "get the employees data")));
            }
        }

        #endregion

    }

}
