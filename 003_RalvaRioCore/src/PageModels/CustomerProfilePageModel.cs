/*
 * Shows a customer's answers to the profile questions and saves edits. InitializeData takes the
 * customer, and when it has an id LoadQuestions fetches that customer's answers and the full
 * question list. Each question is paired with its saved answer or a new blank one, and a grid row
 * whose Key is that answer object is published. SaveQuestions copies each row's edited Value back
 * into its answer, sends the answers one at a time, then goes back. Failures are logged and the
 * loading flag is always cleared. Dispose releases the endpoints, lists, customer and command.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using System.Threading.Tasks;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.ServiceInterfaces;
using RalvaRio.Core.Models;
using RalvaRio.Util.PageModels;
using RalvaRio.Controls.Models;
using RalvaRio.Core.Queries;
using RalvaRio.Util.Models.Logging;
using static RalvaRio.Util.Helpers.Constants;

namespace RalvaRio.Core.PageModels
{
    public class CustomerProfilePageModel : DataAwarePageModel
    {
        public Core.Models.ALNOVIACustomer Customer { get; set; }

        private ICommand saveClickedCommand;
        private IEndpointService<CustomerProfileAnswer> customerAnswersEndpoint { get; set; }
        private IEndpointService<CustomerProfileQuestion> customerQuestionEndpoint { get; set; }
        /// <summary>
        /// Each row's Key is the same answer object held in customerAnswers, which lets
        /// SaveQuestions write edits straight back into it.
        /// </summary>
        private List<EntryWithLabelGridModel> questionsGrid { get; set; }
        private List<CustomerProfileAnswer> customerAnswers { get; set; }

        public AutoRaiseProperty<List<EntryWithLabelGridModel>> CustomerInformationLabelValueGrid { get; set; }

        public ICommand SaveClickedCommand { get => saveClickedCommand; set { saveClickedCommand = value; this.RaisePropertyChanged(() => SaveClickedCommand); } }

        public CustomerProfilePageModel() : base()
        {
            this.customerAnswersEndpoint = this.ClientService.AppEndpoint<CustomerProfileAnswer>("CustomerProfileAnswers");
            this.customerQuestionEndpoint = this.ClientService.AppEndpoint<CustomerProfileQuestion>("CustomerProfileQuestions");
            this.SaveClickedCommand = new ExtendedCommand(SaveQuestions);
        }

        public override void Dispose(bool disposing)
        {
            if (!this.IsDisposed)
            {
                if (disposing)
                {
                    this.Customer?.Dispose();
                    (this.customerAnswersEndpoint as IBaseService)?.Dispose();
                    (this.customerQuestionEndpoint as IBaseService)?.Dispose();
                    this.questionsGrid?.Dispose();
                    this.customerAnswers?.Dispose();
                    this.CustomerInformationLabelValueGrid?.Dispose();
                    this.Customer = null;
                    this.customerAnswersEndpoint = null;
                    this.customerQuestionEndpoint = null;
                    this.questionsGrid = null;
                    this.customerAnswers = null;
                    this.CustomerInformationLabelValueGrid = null;
                    this.SaveClickedCommand = null;
                }
            }

            base.Dispose(disposing);
        }

        public override async Task<bool> InitializeData(object initData)
        {
            // initData must be an ALNOVIACustomer or null, because any other type makes the cast
            // throw; with null nothing loads.
            Customer = (ALNOVIACustomer)initData;
            if (Customer != null)
            {
                if (this.Customer.id != null)
                {
                    await LoadQuestions();
                }
            }
            // Returns true whether or not questions were loaded.
            return true;
        }

        private async Task LoadQuestions()
        {
            // Both lists are replaced on each load, so calling it again does not pile up rows.
            this.customerAnswers = new List<CustomerProfileAnswer>();
            this.questionsGrid = new List<EntryWithLabelGridModel>();
            var customerAnswers = await customerAnswersEndpoint.GetAsync(new CustomerAnswersQuery() { customerId = Customer.Id.Value });
            var customerQuestions = await customerQuestionEndpoint.GetAsync();
            // If either fetch returns null the grid is not updated and the new lists stay empty.
            if (customerAnswers != null && customerQuestions?.Results != null)
            {
                foreach (var q in customerQuestions.Results)
                {
                    // The first answer with a matching QuestionId is used. For questions 1, 2 and
                    // 3 with saved answers to 1 and 3, rows 1 and 3 reuse those answers and row 2
                    // gets a blank one.
                    CustomerProfileAnswer answer = customerAnswers.Results?.FirstOrDefault(a => a.QuestionId == q.QuestionId);
                    if (answer == null)
                    {
                        answer = new CustomerProfileAnswer { QuestionId = q.QuestionId, CustomerId = Customer.Id.Value, Question = q.Question };
                    }

                    this.customerAnswers.Add(answer);
                    this.questionsGrid.Add(new EntryWithLabelGridModel { Key = answer, Title = q.Question, Value = answer.Answer });
                }
                this.CustomerInformationLabelValueGrid.Value = this.questionsGrid;
            }
        }

        /// <summary>
        /// Runs from the save command as async void, so every failure has to be caught here.
        /// </summary>
        public async void SaveQuestions()
        {
            try
            {
                IsLoadingData = true;
                var saveAnswer = new List<CustomerProfileAnswer>();
                // With no rows nothing is sent, but the page still goes back.
                if (this.questionsGrid != null && this.questionsGrid.Any())
                {
                    foreach (var gridItem in this.questionsGrid)
                    {
                        var answer = (CustomerProfileAnswer)gridItem.Key;
                        answer.Answer = gridItem.Value;
                        saveAnswer.Add(answer);
                        // Saves run one after another; if one throws, the rest are skipped and the
                        // page does not go back.
                        await customerAnswersEndpoint.PutAsync(answer);
                    }
                }

                this.BackButtonClicked();
            }
            catch (Exception ex)
            {
                LogException(
                    new ExceptionLoggingInfo(
                        ex,
                        Logger.CallerFullName(GetType(), nameof(this.SaveQuestions)),
                        string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "save the answers")
                    ));
            }
            finally
            {
                IsLoadingData = false;
            }
        }
    }
}
