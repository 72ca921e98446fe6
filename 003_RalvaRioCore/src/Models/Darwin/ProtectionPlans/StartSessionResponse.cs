/*
 * Holds a started interview session: its token and name, categories, the questions with their
 * prompts, rating status and error fields. Its Questions feed
 * SaveInterviewResponsesRequest.MapFrom.
 */
using System.Collections.Generic;
using RalvaRio.Util.Helpers;

namespace RalvaRio.Core.Models.Darwin.ProtectionPlans
{
    public class StartSessionResponse
    {
        public string SessionToken { get; set; }
        public string InterviewName { get; set; }
        public List<Category> Categories { get; set; }
        public List<Question> Questions { get; set; }
        public bool RatingStarted { get; set; }
        public int RatingErrorCode { get; set; }
        public string RatingErrorText { get; set; }
        public int ErrorCode { get; set; }
        public string ErrorText { get; set; }
        public string FriendlyErrorText { get; set; }
        public int PageSize { get; set; }
        /// <summary>
        /// Only an empty FriendlyErrorText decides success; ErrorCode and RatingErrorCode are not
        /// consulted.
        /// </summary>
        public bool Success
        {
            get
            {
                return string.IsNullOrEmpty(FriendlyErrorText);
            }
        }

        /// <summary>
        /// Clears Questions only. Categories stay in place, and the class derives from no base, so
        /// no base cleanup runs.
        /// </summary>
        public void Dispose()
        {
            Questions?.Dispose();
            Questions = null;
        }

        public class Category
        {
            public int Id { get; set; }
            public string Name { get; set; }
            public string Description { get; set; }
        }
    }
}
