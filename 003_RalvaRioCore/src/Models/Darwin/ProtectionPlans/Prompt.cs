/*
 * Models one bindable interview prompt whose answer is always kept as a string in SavedValue, with
 * typed views over it for dates, times, integers and yes/no. ControlTypeName is parsed into
 * ControlType, which picks the data type, keyboard, placeholder text and validation rules. The
 * commands built in the constructor route radio, choice and checkbox input into SavedValue. Every
 * SavedValue change re-runs ValidateInput, except between the two deserialization hooks. After
 * deserialization the hooks apply DefaultValue, restore dropdown or checkbox selections from the
 * stored text, and set the placeholder message without notifications.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Input;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models.Logging;
using Plugin.DeviceInfo;
using Xamarin.Forms;

namespace RalvaRio.Core.Models.Darwin.ProtectionPlans
{
    public class Prompt : RalvaRio.Util.PageModels.BaseBindableObject
    {
        /// <summary>
        /// True only between OnDeserializingMethod and OnDeserializedMethod. While it is set, the
        /// SavedValue setter skips validation, because other properties such as IsRequired or
        /// ControlTypeName may not be assigned yet.
        /// </summary>
        private bool isDeserializing;
        private string savedValue;
        private ControlValue selectedControlValue;
        private string validationMessage;
        private ICommand radioSelectedCommand;
        private ICommand choiceSelectedCommand;
        private ICommand checkedCommand;

        public int Id { get; set; }
        public int BriretecQuestionId { get; set; }
        public int QuestionId { get; set; }
        public int QuestionControlId { get; set; }
        public string Description { get; set; }
        public string DescriptionDetail { get; set; }
        public string Text { get; set; }

        public string SavedValue
        {
            get
            {
                return savedValue;
            }
            set
            {
                savedValue = value;

                // This is an int?, and the lifted comparison below is false for null, so a null
                // value skips truncation.
                var savedValueLength = savedValue?.Length;
                var maxLength = MaxLength;

                // Cuts the text to MaxLength; with the default of 300, a 350-character answer
                // keeps its first 300 characters. Truncation happens only when SavedValue is
                // assigned, so changing MaxLength later leaves an existing value as it is.
                if (savedValueLength > maxLength)
                {
                    savedValue = savedValue.Substring(0, MaxLength);
                }

                if (!isDeserializing)
                {
                    ValidateInput();
                }   

                RaisePropertyChanged(() => SavedValue);
            }
        }

        public string ControlTypeName { get; set; }
        public int Order { get; set; }
        public bool IsRequired { get; set; }
        public string DefaultValue { get; set; }
        public List<ControlValue> ControlValues { get; set; }
        public Question Question { get; set; }
        public ControlValue SelectedControlValue
        {
            get
            {
                return selectedControlValue;
            }
            // Marks only the new item as selected and never clears the others; ChoiceSelected does
            // that clearing. Assigning null also sets SavedValue to null.
            set
            {
                selectedControlValue = value;

                if (selectedControlValue != null)
                {
                    selectedControlValue.IsSelected = true;
                }

                SavedValue = selectedControlValue?.Value;
                RaisePropertyChanged(() => SelectedControlValue);
            }
        }

        /// <summary>
        /// Builds a fresh 0 to 100 default on every read, unless the first control value carries
        /// its own slider, which is returned as that same instance.
        /// </summary>
        public SliderControl Slider
        {
            get
            {
                var slider = new SliderControl
                {
                    Min = 0,
                    Max = 100
                };

                if (ControlValues?.Any() == true && ControlValues[0].Slider != null)
                {
                    slider = ControlValues[0].Slider;
                }

                return slider;
            }
        }

        public ControlTypes ControlType
        {
            get
            {
                // Enum.TryParse matches names case-sensitively here and also accepts numeric text,
                // so "2" maps to TrueFalse. A null or unrecognized name gives Unknown.
                if (Enum.TryParse<ControlTypes>(ControlTypeName, out ControlTypes controlType))
                {
                    return controlType;
                }
                else
                {
                    return ControlTypes.Unknown;
                }
            }
        }

        public enum ControlTypes { Textbox, Dropdown, TrueFalse, Number, MultipleChoice, Address, eMail, Date, Time, Money, Checkbox, LargeTextbox, Slider, Unknown }

        public DataTypes DataType
        {
            get
            {
                DataTypes dataType = DataTypes.String;
                // Unknown and any unlisted type keep the String default.
                switch (ControlType)
                {
                    case ControlTypes.Textbox:
                    case ControlTypes.Dropdown:
                    case ControlTypes.MultipleChoice:
                    case ControlTypes.Address:
                    case ControlTypes.eMail:
                    case ControlTypes.Checkbox:
                    case ControlTypes.LargeTextbox:
                        dataType = DataTypes.String;
                        break;
                    case ControlTypes.Number:
                    case ControlTypes.Slider:
                        dataType = DataTypes.Integer;
                        break;
                    case ControlTypes.TrueFalse:
                        dataType = DataTypes.Boolean;
                        break;
                    case ControlTypes.Money:
                        dataType = DataTypes.Decimal;
                        break;
                    case ControlTypes.Date:
                        dataType = DataTypes.Date;
                        break;
                    case ControlTypes.Time:
                        dataType = DataTypes.Time;
                        break;
                }
                return dataType;
            }
        }
        public enum DataTypes { String, Boolean, Integer, Date, Time, Decimal }

        public Keyboard Keyboard
        {
            get
            {
                if (ControlType == ControlTypes.eMail)
                {
                    return Keyboard.Email;
                }
                else if (ControlType == ControlTypes.Number || ControlType == ControlTypes.Money)
                {
                    return Keyboard.Numeric;
                }
                else
                {
                    return Keyboard.Default;
                }
            }
        }

        /// <summary>
        /// bool.TryParse accepts "true" or "false" in any case. Any other text, including null,
        /// makes both YesSelected and NoSelected false, so an unanswered yes/no shows neither
        /// option.
        /// </summary>
        public bool YesSelected
        {
            get
            {
                var value = false;
                if (!Boolean.TryParse(SavedValue, out value))
                {
                    return false;
                }
                else
                {
                    return value;
                }
            }
        }
        public bool NoSelected
        {
            get
            {
                var value = false;
                if (!Boolean.TryParse(SavedValue, out value))
                {
                    return false;
                }
                else
                {
                    return !value;
                }
            }
        }

        public DateTime? SavedDateValue
        {
            get
            {
                DateTime date;
                // Parsing uses the current culture, and the setter writes back with
                // DateTime.ToString, so the stored text takes that culture's format.
                if (DateTime.TryParse(SavedValue, out date))
                {
                    return date;
                }
                else
                {
                    return null;
                }
            }
            // Ignored unless the control type is Date. Assigning null does not clear the answer,
            // because the empty text fails to parse and nothing changes.
            set
            {
                if (DataType != DataTypes.Date) return;

                DateTime _value;
                if (DateTime.TryParse(value.ToString(), out _value))
                {
                    SavedValue = _value.ToString();
                    RaisePropertyChanged(() => SavedDateValue);
                }
            }
        }
        public TimeSpan SavedTimeValue
        {
            get
            {
                TimeSpan time;
                // Text such as "1.02:00:00" parses with Days equal to 1, so only spans under one
                // day are returned; everything else reads as TimeSpan.Zero.
                if (TimeSpan.TryParse(SavedValue, out time) && time.Days == 0)
                {
                    return time;
                }
                else
                {
                    return TimeSpan.Zero;
                }
            }
            set
            {
                if (DataType != DataTypes.Time) return;

                TimeSpan _value;
                if (TimeSpan.TryParse(value.ToString(), out _value))
                {
                    SavedValue = _value.ToString();
                    RaisePropertyChanged(() => SavedTimeValue);
                }
            }
        }
        /// <summary>
        /// Non-integer text reads as 0. The setter only applies to Number and Slider prompts, the
        /// two types mapped to Integer.
        /// </summary>
        public int SavedIntegerValue
        {
            get
            {
                int num;
                if (int.TryParse(SavedValue, out num))
                {
                    return num;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                if (DataType != DataTypes.Integer) return;

                int num;
                if (int.TryParse(value.ToString(), out num))
                {
                    SavedValue = num.ToString();
                    RaisePropertyChanged(() => SavedIntegerValue);
                }
            }
        }

        public bool IsRequiredActual
        {
            get
            {
                bool requiredActual = IsRequired;
                if (!requiredActual)
                {
                    // A prompt not flagged itself still counts as required when its question is
                    // required and none of the question's prompts is flagged. For example, a
                    // required question with two unflagged prompts makes both required. If one of
                    // them were flagged, only that one would be.
                    requiredActual = Question?.IsRequired == true && Question?.Prompts?.Count(p => p.IsRequired) == 0;
                }
                return requiredActual;
            }
        }

        public bool IsDescriptionVisible
        {
            get
            {
                return !string.IsNullOrEmpty(this.Text);
            }
        }

        public int GridCols
        {
            get
            {
                // Two columns on a phone and four on any other device idiom.
                return Plugin.DeviceInfo.CrossDeviceInfo.Current.Idiom == Plugin.DeviceInfo.Abstractions.Idiom.Phone ? 2 : 4;
            }
        }

        public bool HasErrors
        {
            get
            {
                // The placeholder texts start with a period, so they never equal the error texts
                // set in ValidateInput. A null message, as before any validation or
                // deserialization, also differs and reads as an error.
                return ValidationMessage != ValidationMessagePlaceholder;
            }
        }
        /// <summary>
        /// Shown in white while there is no error. Its wording depends on the control type, giving
        /// hint text in the same spot where the red error text appears.
        /// </summary>
        private string ValidationMessagePlaceholder
        {
            get
            {
                switch (ControlType)
                {
                    case ControlTypes.Number:
                        return ".Please enter a numeric integer value without decimal places above.";
                    case ControlTypes.eMail:
                        return ".Please enter a valid email address above.";
                    case ControlTypes.Money:
                        return ".Please enter a decimal value above.";
                    default:
                        return ".Please enter a value above.";
                }
            }
        }
        public string ValidationMessage
        {
            get
            {
                return validationMessage;
            }
            set
            {
                // ValidationMessageTextColor and HasErrors are both derived from this message, so
                // bindings to them are refreshed together with it.
                validationMessage = value;
                RaisePropertyChanged(() => ValidationMessage);
                RaisePropertyChanged(() => ValidationMessageTextColor);
                RaisePropertyChanged(() => HasErrors);
            }
        }
        public Color ValidationMessageTextColor
        {
            get
            {
                if(HasErrors)
                {
                    return Color.Red;
                }
                else
                {
                    return Color.White;
                }
            }
        }

        public ICommand RadioSelectedCommand
        {
            get
            {
                return radioSelectedCommand;
            }
            set
            {
                radioSelectedCommand = value;
                RaisePropertyChanged(() => RadioSelectedCommand);
            }
        }
        public ICommand ChoiceSelectedCommand
        {
            get
            {
                return choiceSelectedCommand;
            }
            set
            {
                choiceSelectedCommand = value;
                RaisePropertyChanged(() => ChoiceSelectedCommand);
            }
        }
        public ICommand CheckedCommand
        {
            get
            {
                return checkedCommand;
            }
            set
            {
                checkedCommand = value;
                RaisePropertyChanged(() => CheckedCommand);
            }
        }

        /// <summary>
        /// Read by the SavedValue setter at assignment time, so it must be set before the value for
        /// truncation to apply.
        /// </summary>
        public int MaxLength { get; set; } = 300;
        #region Constructors
        public Prompt()
        {
            // ExtendedCommand<string> passes the command parameter text to the handler methods
            // below.
            RadioSelectedCommand = new Util.Helpers.ExtendedCommand<string>(RadioSelected);
            ChoiceSelectedCommand = new Util.Helpers.ExtendedCommand<string>(ChoiceSelected);
            CheckedCommand = new Util.Helpers.ExtendedCommand<string>(Checked);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Drops the references to the question, control values and commands before the base
        /// cleanup, so the prompt no longer holds them.
        /// </summary>
        public override void Dispose()
        {
            Question = null;
            ControlValues?.Dispose();
            ControlValues = null;
            RadioSelectedCommand = null;
            ChoiceSelectedCommand = null;
            CheckedCommand = null;
            base.Dispose();
        }
        private void RadioSelected(string value)
        {
            SavedValue = value;
            // SavedValue's setter only raises its own notification, so the yes/no views derived
            // from it are raised here.
            RaisePropertyChanged(() => YesSelected);
            RaisePropertyChanged(() => NoSelected);
        }
        /// <summary>
        /// Requires ControlValues to be set. Matching ignores case; a match goes through
        /// SelectedControlValue, which selects it and copies its value into SavedValue, and every
        /// other item is deselected. If nothing matches, all items are deselected but SavedValue
        /// keeps its old text. If several match, the last one becomes SelectedControlValue.
        /// </summary>
        private void ChoiceSelected(string value)
        {
            foreach(var control in ControlValues)
            {
                if(control.Value.Equals(value, StringComparison.OrdinalIgnoreCase))
                {
                    SelectedControlValue = control;
                }
                else
                {
                    control.IsSelected = false;
                }
            }
        }
        /// <summary>
        /// The argument is not used. The posted action reads the IsSelected flags at the time it
        /// runs on the main thread and joins the selected values in list order. For example,
        /// selected "A" and "C" give "A,C"; with nothing selected the result is an empty string.
        /// </summary>
        private void Checked(string value)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                var savedValues = new List<string>();
                var selected = ControlValues.FindAll(cv => cv.IsSelected);
                foreach(var control in selected)
                {
                    savedValues.Add(control.Value);
                }
                SavedValue = string.Join(",", savedValues);
            });
        }
        /// <summary>
        /// Resets the message to the placeholder first, so a passing check leaves HasErrors false.
        /// A blank answer fails when required and passes with no type check when optional.
        /// Non-blank Number, eMail and Money answers are checked by parsing; for example "4.5"
        /// fails as a Number but passes as Money. Every other type passes.
        /// </summary>
        public bool ValidateInput()
        {
            ValidationMessage = ValidationMessagePlaceholder;

            if(IsRequiredActual && string.IsNullOrWhiteSpace(SavedValue))
            {
                ValidationMessage = "Please enter a value above.";
                return false;
            }
            else if (!IsRequiredActual && string.IsNullOrWhiteSpace(SavedValue))
            {
                return true;
            }
            else
            {
                switch(ControlType)
                {
                    case ControlTypes.Number:
                        int num;
                        if (!Int32.TryParse(SavedValue, out num))
                        {
                            ValidationMessage = "Please enter a numeric integer value without decimal places above.";
                            return false;
                        }
                        break;
                    case ControlTypes.eMail:
                        if (!UtilsHelper.IsValidEmail(SavedValue))
                        {
                            ValidationMessage = "Please enter a valid email address above.";
                            return false;
                        }
                        break;
                    case ControlTypes.Money:
                        decimal dec;
                        // decimal.TryParse uses the current culture, so the accepted decimal
                        // separator follows the device settings.
                        if (!decimal.TryParse(SavedValue, out dec))
                        {
                            ValidationMessage = "Please enter a decimal value above.";
                            return false;
                        }
                        break;
                    default:
                        break;
                }
            }

            return true;
        }
        #endregion

        [OnDeserializing]
        private void OnDeserializingMethod(StreamingContext context)
        {
            isDeserializing = true;
        }

        [OnDeserialized]
        private void OnDeserializedMethod(StreamingContext context)
        {
            // The flag is still set here, so assigning the default does not trigger validation.
            if(string.IsNullOrWhiteSpace(SavedValue) && !string.IsNullOrWhiteSpace(DefaultValue))
            {
                SavedValue = DefaultValue;
            }

            if(!string.IsNullOrWhiteSpace(SavedValue))
            {
                switch (ControlType)
                {
                    case ControlTypes.Dropdown:
                    case ControlTypes.MultipleChoice:
                        // ControlValues must be non-null for these types. Assigning the match
                        // through SelectedControlValue rewrites SavedValue with the item's own
                        // text, which can differ in case from the stored text.
                        var dropdownValue = ControlValues.FirstOrDefault(cv => cv.Value.Equals(SavedValue, StringComparison.OrdinalIgnoreCase));
                        if (dropdownValue != null)
                        {
                            SelectedControlValue = dropdownValue;
                        }
                        break;
                    case ControlTypes.Checkbox:
                        // Marks each comma-separated value that matches a control value, ignoring
                        // case. Parts are not trimmed, so "A, B" marks only "A" because " B" does
                        // not match "B".
                        var checkedValues = SavedValue.Split(',').ToList();
                        foreach(var checkedValue in checkedValues)
                        {
                            var cv = ControlValues.FirstOrDefault(c => c.Value.Equals(checkedValue, StringComparison.OrdinalIgnoreCase));
                            if(cv != null)
                            {
                                cv.IsSelected = true;
                            }
                        }
                        break;
                }
            }

            isDeserializing = false;
            // Assigned to the field directly, so no change notifications fire and HasErrors starts
            // out false.
            validationMessage = ValidationMessagePlaceholder;
        }
    }
}
