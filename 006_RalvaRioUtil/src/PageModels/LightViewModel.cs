/*
 * Gives a small view model property-change notification and one-time disposal. Every raise helper,
 * including the expression overload, ends in RaisePropertyChanged(string), which invokes
 * PropertyChanged only when it has handlers. Dispose() runs Dispose(true) once and then sets
 * IsDisposed, and Dispose(true) drops every handler.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.ServiceInterfaces;

namespace RalvaRio.Util.PageModels
{
    /// <summary>A small view model for a part of a page, disposed with the page model that holds it.</summary>
    public class LightViewModel : INotifyPropertyChanged, IDisposable
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public bool IsDisposed { get; private set; }

        public ILoggingService Logger => ServiceHelper.LoggingService;

        public void LogException(ExceptionLoggingInfo exceptionInfo) => Logger.LogException(exceptionInfo);

        public void RaisePropertyChanged([CallerMemberName] string propertyName = null)
            => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        /// <summary>
        /// The name comes from the lambda through BaseBindableObject.PropertyName, the same way
        /// ChangeTracker names its keys.
        /// </summary>
        public void RaisePropertyChanged<T>(Expression<Func<T>> property)
            => RaisePropertyChanged(BaseBindableObject.PropertyName(property));

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null) => RaisePropertyChanged(propertyName);

        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = null) => RaisePropertyChanged(propertyName);

        public void Dispose()
        {
            if (IsDisposed)
                return;
            Dispose(true);
            // IsDisposed is set only after Dispose(true) returns, so an override that throws
            // leaves it false and a later Dispose runs again.
            IsDisposed = true;
        }

        public virtual void Dispose(bool disposing)
        {
            // Clearing the event releases every subscriber, and any raise after this does nothing.
            if (disposing)
                PropertyChanged = null;
        }
    }
}
