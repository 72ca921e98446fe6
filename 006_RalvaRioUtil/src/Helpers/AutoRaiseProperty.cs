using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace RalvaRio.Util.Helpers
{
    /// <summary>
    /// A value a view binds to through its Value path; a change of Value is raised on its own,
    /// with no code in the page model's property. BasePageModel creates these for its properties.
    /// </summary>
    public class AutoRaiseProperty<T> : INotifyPropertyChanged, IDisposable
    {
        private T value;

        public event PropertyChangedEventHandler PropertyChanged;

        public T Value
        {
            get => value;
            set
            {
                if (EqualityComparer<T>.Default.Equals(this.value, value))
                    return;
                this.value = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Value)));
            }
        }

        public void Dispose()
        {
            PropertyChanged = null;
            value = default(T);
        }
    }
}
