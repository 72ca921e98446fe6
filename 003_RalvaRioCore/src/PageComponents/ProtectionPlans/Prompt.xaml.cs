/*
 * Builds one input control for a protection-plan prompt, choosing the control from the prompt
 * model's ControlType. Each time the binding context changes, the container is emptied and at most
 * one new control is added. The new control gets no explicit binding context, so under
 * Xamarin.Forms inheritance it shares this view's prompt model.
 */
using RalvaRio.Core.Models.Darwin.ProtectionPlans;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.PageComponents.ProtectionPlans
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Prompt : ContentView
    {
        #region Properties

        /// <summary>
        /// Null whenever the binding context is missing or is not a prompt model; later code relies
        /// on this.
        /// </summary>
        Models.Darwin.ProtectionPlans.Prompt controlViewModel => BindingContext as Models.Darwin.ProtectionPlans.Prompt;

        #endregion

        #region Constructor

        public Prompt()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // Clearing comes first so that rebinding replaces the old control instead of stacking
            // a second one beside it.
            ControlsContainer.Children.Clear();

            // With a null or foreign binding context the container is left empty.
            if (controlViewModel == null) return;

            // Textbox, Number, Address, eMail and Money all get the same plain TextBox, with no
            // per-type setup here. MultipleChoice maps to MultipleChoiceList and Checkbox maps to
            // CheckBoxList. Any ControlType not listed falls through with nothing added.
            switch (controlViewModel.ControlType)
            {
                case Models.Darwin.ProtectionPlans.Prompt.ControlTypes.Textbox:
                    var txt = new TextBox();
                    ControlsContainer.Children.Add(txt);
                    break;
                case Models.Darwin.ProtectionPlans.Prompt.ControlTypes.Number:
                    var iTxt = new TextBox();
                    ControlsContainer.Children.Add(iTxt);
                    break;
                case Models.Darwin.ProtectionPlans.Prompt.ControlTypes.Address:
                    var aTxt = new TextBox();
                    ControlsContainer.Children.Add(aTxt);
                    break;
                case Models.Darwin.ProtectionPlans.Prompt.ControlTypes.eMail:
                    var eTxt = new TextBox();
                    ControlsContainer.Children.Add(eTxt);
                    break;
                case Models.Darwin.ProtectionPlans.Prompt.ControlTypes.Money:
                    var mTxt = new TextBox();
                    ControlsContainer.Children.Add(mTxt);
                    break;
                case Models.Darwin.ProtectionPlans.Prompt.ControlTypes.LargeTextbox:
                    var ltTxt = new LargeTextBox();
                    ControlsContainer.Children.Add(ltTxt);
                    break;
                case Models.Darwin.ProtectionPlans.Prompt.ControlTypes.Date:
                    var datePicker = new DatePicker();
                    ControlsContainer.Children.Add(datePicker);
                    break;
                case Models.Darwin.ProtectionPlans.Prompt.ControlTypes.Time:
                    // TimePicker, DatePicker and Slider resolve to this namespace's own views, not
                    // Xamarin.Forms controls, because the enclosing namespace takes precedence
                    // over the using directive.
                    var timePicker = new TimePicker();
                    ControlsContainer.Children.Add(timePicker);
                    break;
                case Models.Darwin.ProtectionPlans.Prompt.ControlTypes.TrueFalse:
                    var trueFalse = new TrueFalse();
                    ControlsContainer.Children.Add(trueFalse);
                    break;
                case Models.Darwin.ProtectionPlans.Prompt.ControlTypes.MultipleChoice:
                    var multiChoice = new MultipleChoiceList();
                    ControlsContainer.Children.Add(multiChoice);
                    break;
                case Models.Darwin.ProtectionPlans.Prompt.ControlTypes.Checkbox:
                    var checkboxList = new CheckBoxList();
                    ControlsContainer.Children.Add(checkboxList);
                    break;
                case Models.Darwin.ProtectionPlans.Prompt.ControlTypes.Dropdown:
                    var dropDown = new DropDown();
                    ControlsContainer.Children.Add(dropDown);
                    break;
                case Models.Darwin.ProtectionPlans.Prompt.ControlTypes.Slider:
                    var slider = new Slider();
                    ControlsContainer.Children.Add(slider);
                    break;
            }
        }

        #endregion
    }
}
