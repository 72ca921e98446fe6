/*
 * Models one selectable value of a prompt, with a bindable IsSelected flag that raises change
 * notifications; Dispose drops the back-reference to its Prompt before the base disposal.
 */
using System.Linq.Expressions;
using RalvaRio.Util.PageModels;

namespace RalvaRio.Core.Models.Darwin.ProtectionPlans
{
    public class ControlValue : BaseBindableObject
    {
        private bool isSelected = false;

        public int Id { get; set; }
        public int PromptId { get; set; }
        public string Description { get; set; }
        public string Value { get; set; }
        public SliderControl Slider { get; set; }

        public Prompt Prompt { get; set; }
        /// <summary>
        /// Currently just the Description text.
        /// </summary>
        public string DisplayText
        {
            get
            {
                return this.Description;
            }
        }

        public bool IsSelected
        {
            get { return this.isSelected; }
            set
            {
                this.isSelected = value;

                this.RaisePropertyChanged(() => IsSelected);
            }
        }

        #region Functions
        public override void Dispose()
        {
            // Cleared so the value no longer holds its parent prompt once disposed.
            this.Prompt = null;

            base.Dispose();
        }
        #endregion
    }
}
