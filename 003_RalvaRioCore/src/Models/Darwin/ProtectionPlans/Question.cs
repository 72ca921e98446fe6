/*
 * Groups a question's prompts along with category, order and requirement data. Each prompt reads
 * IsRequired back through its Question reference. ValidateInputs runs ValidateInput on every
 * prompt.
 */
using System.Collections.Generic;
using RalvaRio.Util.Helpers;

namespace RalvaRio.Core.Models.Darwin.ProtectionPlans
{
    public class Question : RalvaRio.Util.PageModels.BaseBindableObject
    {
        public int Id { get; set; }
        public int CategoryId { get; set; }
        public int Order { get; set; }
        public string Text { get; set; }
        public bool IsRequired { get; set; }
        public bool IsMLADisqualificationQuestion { get; set; }
        public List<Prompt> Prompts { get; set; }

        public override void Dispose()
        {
            Prompts?.Dispose();
            Prompts = null;
            base.Dispose();
        }
        public bool ValidateInputs()
        {
            bool result = true;
            // Prompts must be non-null. The loop does not stop at the first failure, so every
            // prompt's message is refreshed, and the result is false if any prompt failed.
            foreach(var prompt in Prompts)
            {
                if (!prompt.ValidateInput())
                {
                    result = false;
                }
            }
            return result;
        }
    }
}
