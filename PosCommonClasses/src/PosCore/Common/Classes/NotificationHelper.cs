/*
 * Base class for bindable objects. RaisePropertyChanged goes through the overridable
 * OnPropertyChanged, which raises PropertyChanged with the given name when any handler is
 * attached.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Elmetor.PosCore.Common.Classes
{
    /// <summary>
    /// Implements the INotifyPropertyChanged interface, server functions to check for valid
    /// property names, etc.
    /// </summary>
    public abstract class NotificationHelper : INotifyPropertyChanged
    {
        #region "Public/Protected"

        public virtual void RaisePropertyChanged(string propertyName)
        {
            OnPropertyChanged(propertyName);
        }

        protected virtual bool ThrowOnInvalidPropertyName { get; private set; }

        #endregion

        #region "Event handlers"

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The delegate is copied to a local first, so the null check and the call both see the
            // same handler list.
            PropertyChangedEventHandler handler = PropertyChanged;

            if (handler != null)
            {
                var e = new PropertyChangedEventArgs(propertyName);
                handler(this, e);
            }
        }

        #endregion

        /// <summary>
        /// Calls to this method are dropped from builds without DEBUG defined. It looks the name up
        /// among the object's TypeDescriptor properties and throws only when
        /// ThrowOnInvalidPropertyName is true. Otherwise an unknown name is ignored.
        /// </summary>
        [Conditional("DEBUG")]
        [DebuggerStepThrough]
        public virtual void VerifyPropertyName(string propertyName)
        {
            if (TypeDescriptor.GetProperties(this)[propertyName] == null)
            {
                var message = "Invalid property name: " + propertyName;
                if (this.ThrowOnInvalidPropertyName)
                {
                    throw new Exception(message);
                }
            }
        }
    }
}
