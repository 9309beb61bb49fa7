namespace Elmetor.PosCore.Checks
{
    /// <summary>
    /// ObservableCollection that does not send notifications while DeferNotification is true
    /// </summary>
    public class SortedCheckDetailList : System.Collections.ObjectModel.ObservableCollection<SortedDetailBase>
    {
        private bool _deferNotification;

        public bool DeferNotification
        {
            get { return _deferNotification; }
            set { _deferNotification = value; }
        }

        /// <summary>
        /// Override the CollectionChanged event so that notifications are only raised when DeferNotification is false
        /// </summary>
        protected override void OnCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // While deferred, change notifications are dropped, not queued, so listeners fall out
            // of step until a reset is sent.
            if(!DeferNotification)
            {
                base.OnCollectionChanged(e);
            }
        }

        /// <summary>
        /// Goes through the same override, so a reset sent while DeferNotification is true is also
        /// dropped; clear it first.
        /// </summary>
        public void SendReset()
        {
            OnCollectionChanged(new System.Collections.Specialized.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Reset));
        }
        /// <summary>
        /// Replace the item at the index. 
        /// This is safe if we need to replace an item while DeferNotification is True
        /// </summary>
        public void ReplaceItem(int index, SortedDetailBase item)
        {
            // SetItem raises a Replace notification through the override, so it is suppressed
            // while deferred like any other change.
            SetItem(index, item);
        }
    }
}
