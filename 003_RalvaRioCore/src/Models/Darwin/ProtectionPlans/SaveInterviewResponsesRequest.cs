/*
 * Builds the save request from a started session. MapFrom copies the session token and flattens
 * every question's prompts into QuestionResponse rows. Each row carries the prompt's id, its
 * SavedValue and the owning question's disqualification flag.
 */
using System.Collections.Generic;
using System.Linq;

namespace RalvaRio.Core.Models.Darwin.ProtectionPlans
{
    public class SaveInterviewResponsesRequest
    {
        public string SessionToken { get; set; }
        public List<QuestionResponse> Responses { get; set; }

        public static SaveInterviewResponsesRequest MapFrom(StartSessionResponse session)
        {
            var request = new SaveInterviewResponsesRequest();
            request.SessionToken = session.SessionToken;
            request.Responses = new List<QuestionResponse>();

            // Questions and each question's Prompts must be non-null. Rows follow question order
            // and then prompt order, so two questions with 3 and 2 prompts give 5 responses.
            foreach(var question in session.Questions)
            {
                request.Responses.AddRange(question.Prompts.Select(p => new QuestionResponse
                { 
                    PromptId = p.Id,
                    BriretecQuestionId = p.BriretecQuestionId,
                    Response = p.SavedValue,
                    IsMLADisqualificationQuestion = question.IsMLADisqualificationQuestion
                }));
            }

            return request;
        }
    }
}
