/*
 * View model for one tile of a customer journey screen. Every setter stores its value and raises a
 * change notification through the LightViewModel base, even when the value is unchanged. The
 * tile's Command is fixed at construction: tapping it passes the tile itself to the caller's
 * callback, and the command is named after the step type. Dispose(bool) drops that command before
 * handing off to the base disposal.
 */
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.Constants;
using RalvaRio.Util.PageModels;
using System;
using System.Windows.Input;

namespace RalvaRio.Core.Models
{
    public class CustomerJourneyTile : LightViewModel
    {
        private int positionIndex = 0;
        /// <summary>
        /// The constructor sets this to -1, so a tile whose Step is never assigned shows an empty
        /// StepNumber.
        /// </summary>
        private int step;
        private int id;
        private string stepDefault;
        private bool isSubStep;
        private bool isComplete;
        private bool isActive;
        private bool isSubStatus;
        private bool isDone;
        private bool isEnabled;
        private string title;
        private string progress;
        /// <summary>
        /// Stored as a string and separate from Command; nothing in this class invokes it.
        /// </summary>
        private string clickCommand;
        private string additionalLine1;
        private bool additionalLine1SelectedStyle;
        private string additionalLine2;
        private bool additionalLine2SelectedStyle;
        private string imageSource;
        private ICommand command;

        public int PositionIndex
        {
            get { return positionIndex; }
            set { positionIndex = value; OnPropertyChanged("PositionIndex"); }
        }
        public int Id
        {
            get { return id; }
            set { id = value; OnPropertyChanged("Id"); }
        }
        public int Step
        {
            get { return step; }
            set { step = value; OnPropertyChanged("Step"); }
        }
        public string Title
        {
            get { return title; }
            set { title = value; OnPropertyChanged("Title"); }
        }
        public string StepDefault
        {
            get { return stepDefault; }
            set { stepDefault = value; OnPropertyChanged("StepDefault"); }
        }
        public bool IsSubStep
        {
            get { return isSubStep; }
            set { isSubStep = value; OnPropertyChanged("IsSubStep"); }
        }
        public bool IsComplete
        {
            get { return isComplete; }
            set { isComplete = value; OnPropertyChanged("IsComplete"); }
        }
        public bool IsActive
        {
            get { return isActive; }
            set { isActive = value; OnPropertyChanged("IsActive"); }
        }
        public bool IsSubStatus
        {
            get { return isSubStatus; }
            set { isSubStatus = value; OnPropertyChanged("IsSubStatus"); }
        }
        public bool IsDone
        {
            get { return isDone; }
            set { isDone = value; OnPropertyChanged("IsDone"); }
        }
        public bool IsEnabled
        {
            get { return isEnabled; }
            // Also announces AdditionalLine1, so bindings on that line re-evaluate when the
            // enabled state flips even though its text has not changed.
            set { isEnabled = value; OnPropertyChanged("IsEnabled"); OnPropertyChanged("AdditionalLine1"); }
        }
        public string Progress
        {
            get { return progress; }
            set { progress = value; OnPropertyChanged("Progress"); }
        }
        public string ClickCommand
        {
            get { return clickCommand; }
            set { clickCommand = value; OnPropertyChanged("ClickCommand"); }
        }
        public string AdditionalLine1
        {
            get { return additionalLine1; }
            set { additionalLine1 = value; OnPropertyChanged("AdditionalLine1"); }
        }

        public bool AdditionalLine1SelectedStyle
        {
            get { return additionalLine1SelectedStyle; }
            set { additionalLine1SelectedStyle = value; OnPropertyChanged("AdditionalLine1SelectedStyle"); }
        }
        public string AdditionalLine2
        {
            get { return additionalLine2; }
            set { additionalLine2 = value; OnPropertyChanged("AdditionalLine2"); }
        }

        public bool AdditionalLine2SelectedStyle
        {
            get { return additionalLine2SelectedStyle; }
            set { additionalLine2SelectedStyle = value; OnPropertyChanged("AdditionalLine2SelectedStyle"); }
        }

        public string ImageSource
        {
            get { return imageSource; }
            set { imageSource = value; OnPropertyChanged("ImageSource"); }

        }

        public ICommand Command
        {
            get
            {
                return command;
            }
            // The setter is private, so only the constructor can set the command and only Dispose
            // clears it.
            private set
            {
                command = value;
                OnPropertyChanged("Command");
            }
        }

        /// <summary>
        /// Maps the step number to a name string: 1 gives "md-looks-one", 2 gives "md-looks-two", 3
        /// gives "md-looks-3", and 0 or below gives an empty string, including the -1 set by the
        /// constructor. The value is computed on each read. The Step setter raises only "Step", so
        /// a binding on StepNumber is not told when Step changes.
        /// </summary>
        public string StepNumber
        {
            get
            {
                string number = string.Empty;

                if (step == 1)
                {
                    number = "md-looks-one";
                }
                else if (step == 2)
                {
                    number = "md-looks-two";
                }
                else if (step > 0)
                {
                    number = string.Format("md-looks-{0}", step);
                }

                return number;
            }
        }

        /// <summary>
        /// Passes the enum member's name as the step type name, so the command name reads
        /// JRN.&lt;member&gt;.TileClickCommand.
        /// </summary>
        public CustomerJourneyTile(Action<CustomerJourneyTile> cmd, RalvaRio.Util.Helpers.Constants.CustomerJourney.Steps stepType)
            : this(cmd, stepType.ToString())
        {

        }

        public CustomerJourneyTile(Action<CustomerJourneyTile> cmd, string stepTypeName)
        {
            // The callback is captured as given. A null cmd is accepted here and only fails, with
            // a NullReferenceException, when the command runs.
            Command = new ExtendedCommand(() =>
            {
                cmd(this);
            },
                string.Format("JRN.{0}.TileClickCommand", stepTypeName));
            // Written straight to the field, so no notification is raised for this default.
            step = -1;
            
        }

        public override void Dispose(bool disposing)
        {
            // The IsDisposed check stops a second disposal from touching Command again; the base
            // is still called every time.
            if (!IsDisposed)
            {
                if (disposing)
                {
                    this.Command = null;
                }

            }
            base.Dispose(disposing);
        }
    }
}
