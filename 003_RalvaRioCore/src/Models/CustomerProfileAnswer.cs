/*
 * One customer's answer to a profile question, carrying the question text alongside its id.
 */
namespace RalvaRio.Core.Models
{
    public class CustomerProfileAnswer
    {
        public long CustomerId { get; set; }
        public int QuestionId { get; set; }
        public string Question { get; set; }
        public string Answer { get; set; }
    }
}
