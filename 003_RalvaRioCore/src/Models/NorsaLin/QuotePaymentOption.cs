/*
 * Holds one payment option's type, term, balance, monthly payment and selection, and raises
 * PropertyChanged when the monthly payment or selection is set. PaymentDisplay is computed from
 * MonthlyPayment and Balance rather than stored.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using RalvaRio.Util.ClassInterfaces.Logging;
using Newtonsoft.Json;

namespace RalvaRio.Core.Models.NorsaLin
{
    public class QuotePaymentOption : INotifyPropertyChanged, ILogItem
    {
        public int? TypeId { get; set; }
        public string Type { get; set; }
        public int Term { get; set; }
        public double Balance { get; set; }
        
        private double monthlyPayment;

        public double MonthlyPayment 
        {
            get => monthlyPayment;
            set
            {
                monthlyPayment = value;
                RaisePropertyChanged();
                // PaymentDisplay has no setter and reads MonthlyPayment, so its change is raised
                // here; setting Balance raises nothing, so PaymentDisplay listeners are not told
                // when Balance changes.
                RaisePropertyChanged(nameof(PaymentDisplay));
            }
        }

        private bool selected;
        public bool Selected
        {
            get => selected;
            set
            {
                selected = value;
                RaisePropertyChanged();
            }
        }

        [JsonIgnore]
        public string PaymentDisplay
        {
            get
            {
                // With MonthlyPayment 0 and Balance 1200, Balance is shown in the current
                // culture's currency format; when both are zero or negative the result is empty.
                if(MonthlyPayment > 0) return $"{ MonthlyPayment:C}";
                if(Balance > 0) return $"{ Balance:C}";
                return "";
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Without an argument, CallerMemberName supplies the calling property's name.
        /// </summary>
        private void RaisePropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// LogValue returns Type, which can be null.
        /// </summary>
        public string LogValue { get => Type; }
    }
}
