using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace RalvaRio.Util.PageModels
{
    /// <summary>A model views bind to: it raises its property changes by name or by expression.</summary>
    public class BaseBindableObject : INotifyPropertyChanged, IDisposable
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
            => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        protected void RaisePropertyChanged<T>(Expression<Func<T>> property)
            => RaisePropertyChanged(PropertyName(property));

        internal static string PropertyName<T>(Expression<Func<T>> property)
            => ((MemberExpression)property.Body).Member.Name;

        /// <summary>Drops the views' handlers.</summary>
        public virtual void Dispose()
        {
            PropertyChanged = null;
        }
    }
}
