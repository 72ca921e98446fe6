/*
 * Carries one prompt's answer, built by SaveInterviewResponsesRequest.MapFrom from a prompt and
 * its question.
 */
namespace RalvaRio.Core.Models.Darwin.ProtectionPlans
{
    public class QuestionResponse
    {
        public int PromptId { get; set; }
        public int BriretecQuestionId { get; set; }
        public string Response { get; set; }
        public bool IsMLADisqualificationQuestion { get; set; }
    }
}
