/*
 * Bindable vehicle preference: new and used flags kept consistent with a "both" flag, plus car
 * types, make, model and a price range.
 */
using RalvaRio.Util.Helpers;
using RalvaRio.Util.PageModels;
using System.Collections.Generic;

namespace RalvaRio.Core.Models
{
    public class CustomerPreferenceModel : BaseBindableObject
    {

        private bool newSelected = false;

        private bool usedSelected = false;

        private bool newUsedBoth = false;

        public bool New
        {
            set
            {
                // Returns early when the value is unchanged. Turning New off also clears
                // NewUsedBoth, whose false branch leaves New and Used alone.
                if (value == newSelected)
                    return;

                newSelected = value;
                if (!value)
                    NewUsedBoth = false;

                RaisePropertyChanged(() => New);
            }
            get { return newSelected; }
        }

        public bool Used
        {
            set
            {
                if (value == usedSelected)
                    return;

                usedSelected = value;

                if (!value)
                    NewUsedBoth = false;

                RaisePropertyChanged(() => Used);
            }
            get { return usedSelected; }
        }

        public List<CarType> CarTypes { get; set; }

        public string Make { get; set; }

        public string Model { get; set; }

        public float LowPrice { get; set; }

        public float HighPrice { get; set; }

        public bool NewUsedBoth
        {
            get { return newUsedBoth; }
            set
            {
                newUsedBoth = value;
                // Setting true switches both New and Used on, while setting false changes neither.
                // For example, with both on, setting Used to false makes NewUsedBoth false and
                // leaves New true. All three notifications are raised on every set.
                if (value)
                {
                    New = true;
                    Used = true;
                }
                RaisePropertyChanged(() => NewUsedBoth);
                RaisePropertyChanged(() => New);
                RaisePropertyChanged(() => Used);
            }
        }

        public CustomerPreferenceModel()
        {
            CarTypes = new List<CarType>();
        }

        /// <summary>
        /// Disposes the car type list through a Dispose extension and drops it before the base
        /// cleanup.
        /// </summary>
        public override void Dispose()
        {
            CarTypes?.Dispose();
            CarTypes = null;
            base.Dispose();
        }
    }
}
