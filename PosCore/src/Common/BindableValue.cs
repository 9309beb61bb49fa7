/*
 * Wraps one value so data-bound views are told of changes: every assignment to Value, including
 * the one the constructor makes, raises PropertyChanged for "Value".
 */
using System.ComponentModel;


namespace Elmetor.PosCore.Common
{
    public class BindableValue<TValue>: INotifyPropertyChanged
    {
        private TValue _value; 
        public TValue Value
        {
            get { return _value;}
            // The event fires on every set, even when the new value equals the old one.
            set 
            { 
                _value = value;
                OnPropertyChanged("Value");
            }
        }
        public BindableValue(TValue value)
        {
            this.Value = value;            
        }
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string strPropertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(strPropertyName));
            }
        }
        public override string ToString()
        {
            // Value must be non-null here, or the call throws.
            return this.Value.ToString();
        }
    }
}
