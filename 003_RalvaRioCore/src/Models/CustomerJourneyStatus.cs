/*
 * Holds one customer's name, arrival time, status text and a set of yes/no journey steps as a
 * plain data object. Only Greeting, Demo and Progress keep their values in private fields and
 * raise PropertyChanged with their own property name when set. A bound view is told about changes
 * to those three alone; setting any other property raises nothing.
 */
using System;
using System.ComponentModel;

namespace RalvaRio.Core.Models
{
    public class CustomerJourneyStatus : INotifyPropertyChanged
    {
        private bool greeting = false;
        private bool demo = false;
        private string progress;

        public string FirstName { get; set; }
        public string LastName { get; set; }
        public DateTime ProspectIn { get; set; }
        public string Status { get; set; }
        public bool Greeting { 
            get { return greeting; }
            set
            {
                this.greeting = value;
                // The null check skips the event when no handler is subscribed. The event fires on
                // every set, even when the new value equals the old one.
                if (PropertyChanged != null)
                {
                    this.PropertyChanged(this, new PropertyChangedEventArgs("Greeting"));
                }

            }
        }
        public bool InventorySearch { get; set; }
        public bool Appraisal { get; set; }
        public bool TradeIn { get; set; }
        public bool Demo { 
            get { return demo; } 
            set {
                this.demo =value;
                if (PropertyChanged != null)
                {
                    this.PropertyChanged(this, new PropertyChangedEventArgs("Demo"));
                }
            }
        }
        public bool OfferedCreditApp { get; set; }
        public bool CreditApp { get; set; }
        public bool Quote { get; set; }
        public string Progress { 
            get { return progress; } 
            set {
                this.progress = value;
                if (PropertyChanged != null)
                {
                    this.PropertyChanged(this, new PropertyChangedEventArgs("Progress"));
                }
            } 
        }
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
