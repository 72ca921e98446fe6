using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using RalvaRio.Util.Models;
using Xamarin.Forms;

namespace RalvaRio.Util.PageModels
{
    /// <summary>
    /// A model that knows whether it was changed since its last Reset. Each tracked property
    /// remembers its value at the first change; setting it back to that value makes it clean again.
    /// </summary>
    public class ChangeTracker : BaseBindableObject, IChangeTracker
    {
        private readonly Dictionary<string, object> originalValues = new Dictionary<string, object>();

        public bool IsDirty => originalValues.Count > 0;

        /// <summary>
        /// Sets the field and raises the property when the value differs, and then sends the
        /// message, if any, under its name. Returns whether the value changed.
        /// </summary>
        protected bool TrackChanges<T>(Expression<Func<T>> property, ref T field, T value, IMessage message = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
                return false;

            var propertyName = PropertyName(property);
            if (!originalValues.ContainsKey(propertyName))
                originalValues[propertyName] = field;
            else if (EqualityComparer<T>.Default.Equals((T)originalValues[propertyName], value))
                originalValues.Remove(propertyName);

            field = value;
            RaisePropertyChanged(propertyName);
            RaisePropertyChanged(nameof(IsDirty));

            if (message != null)
                MessagingCenter.Send((dynamic)message, message.MessageName);
            return true;
        }

        /// <summary>The current values become the ones later changes are measured against.</summary>
        public virtual void Reset()
        {
            originalValues.Clear();
            RaisePropertyChanged(nameof(IsDirty));
        }
    }
}
