/*
 * A profile question as its numeric id and question text.
 */
namespace RalvaRio.Core.Models
{
    public class CustomerProfileQuestion
    {
        public int QuestionId { get; set; }
        public string Question { get; set; }
    }
}
