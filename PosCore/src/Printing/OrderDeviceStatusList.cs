/*
 * Keeps the current status of order-device print work and updates it from KDS suborder and
 * print-manager events. Init(true) subscribes to those events once, and Init(false) unsubscribes
 * and clears the list. Every access goes through a lock on the list itself, which is exposed as
 * LockObject. Changes increment Version, and the Version setter raises ListChanged synchronously
 * while that lock is still held. Events are matched to entries in one of two ways: by the
 * reference identity of the definitions and device, or by the print job guid or cloned guid. NoErr
 * marks success, NoPrinterOrNotReady removes the entry, and any other code marks it Failed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using static Elmetor.LES.EGateway.EGatewayDefs;
using Elmetor.PosCore.Checks;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.DataStore.DbRecords;

namespace Elmetor.PosCore.Printing
{
    public class OrderDeviceStatusList
    {
        /// <summary>
        /// This flag makes repeated Init calls with the same value do nothing, so handlers are
        /// never attached twice.
        /// </summary>
        private bool _initialized = false;
        private int _version = 0;

        /// <summary>
        /// The OrderDeviceStatus list raise this event when any change is dected.
        /// </summary>
        public event EventHandler ListChanged;

        /// <summary>
        /// The list is handed out as the lock, so outside code can hold the same lock, for example
        /// while it enumerates.
        /// </summary>
        internal object LockObject => _orderDeviceStatusList;

        /// <summary>
        /// Informs the caller that any change was made in the list.
        /// </summary>
        public int Version
        {
            get => _version;

            // Callers change Version inside the list lock, so ListChanged handlers run while that
            // lock is held.
            private set
            {
                _version = value;

                ListChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public int Count
        {
            get
            {
                lock (_orderDeviceStatusList)
                    return _orderDeviceStatusList.Count;
            }
        }

        public void Add(OrderDeviceStatus data)
        {
            lock (_orderDeviceStatusList)
            {
                // Remove expired(deleted printers).
                _orderDeviceStatusList.RemoveAll(x => x.IsExpired());

                // Expired entries are pruned on every Add, before the new entry is appended.
                _orderDeviceStatusList.Add(data);

                Version++;
            }
        }

        internal void Init(bool init)
        {
            if (init && !_initialized)
            {
                KdsSuborder.OnOrderDeviceStatusChanged += KdsSuborder_OnOrderDeviceStatusChanged;
                PrintManager.OnPrintStatusChanged += PrintManager_OnPrintStatusChanged;

                _initialized = true;
            }
            else if (!init && _initialized)
            {
                KdsSuborder.OnOrderDeviceStatusChanged -= KdsSuborder_OnOrderDeviceStatusChanged;
                PrintManager.OnPrintStatusChanged -= PrintManager_OnPrintStatusChanged;

                _initialized = false;
                // Clear comes after unsubscribing, so no event can refill the list. It also raises
                // ListChanged once.
                Clear();
            }
        }

        public void Clear()
        {
            lock (_orderDeviceStatusList)
            {
                _orderDeviceStatusList.Clear();

                Version++;
            }
        }

        public bool Remove(OrderDeviceStatus item)
        {
            var result = false;

            lock (_orderDeviceStatusList)
            {
                result = _orderDeviceStatusList.Remove(item);

                // Version changes only when the item was actually found and removed.
                if (result)
                    Version++;
            }

            return result;
        }

        public void RemoveAt(int index)
        {
            lock (_orderDeviceStatusList)
            {
                // An index out of range makes List.RemoveAt throw before Version is incremented.
                _orderDeviceStatusList.RemoveAt(index);

                Version++;
            }
        }

        public void RemoveFailed()
        {
            lock (_orderDeviceStatusList)
            {
                // Removes every Failed entry. This method does not change Version, so no
                // ListChanged is raised.
                _orderDeviceStatusList.RemoveAll(x => x.Status == OrderDeviceAlertStatus.Failed);
            }
        }

        public OrderDeviceStatus this[int i]
        {
            get
            {
                lock (_orderDeviceStatusList)
                    return _orderDeviceStatusList[i];
            }
        }

        private void KdsSuborder_OnOrderDeviceStatusChanged(PrintDefinitions printDefs,
            DbOrderDevice device, List<SortedDetailBase> sortedList, bool isBackup, EGatewayRC rc)
        {
            lock (_orderDeviceStatusList)
            {
                // An entry matches only when it holds the very same definitions and device
                // objects, not merely equal ones.
                var orderDeviceStatus = _orderDeviceStatusList.Find(x => ReferenceEquals(x.PrinterDefs, printDefs) && ReferenceEquals(x.Device, device));
                if (orderDeviceStatus != null)
                {
                    // Items is filled only the first time, and later events keep the first list.
                    if (orderDeviceStatus.Items == null)
                        orderDeviceStatus.Items = sortedList;

                    if (rc == EGatewayRC.NoErr)
                        orderDeviceStatus.Status = isBackup ? OrderDeviceAlertStatus.SuccessBackup : OrderDeviceAlertStatus.SuccessPrimary;
                    else if (rc == EGatewayRC.NoPrinterOrNotReady)
                        _orderDeviceStatusList.Remove(orderDeviceStatus);
                    else
                        orderDeviceStatus.Status = OrderDeviceAlertStatus.Failed;

                    // Version is incremented whenever an entry matched, including when it was
                    // removed. With no match, nothing changes.
                    Version++;
                }
            }
        }

        private void PrintManager_OnPrintStatusChanged(PrintJob printJob, bool isBackup, EGatewayRC rc)
        {
            lock (_orderDeviceStatusList)
            {
                // Entries without a job guid are skipped. A clone of a job is matched through its
                // ClonedGuid.
                var orderDeviceStatus = _orderDeviceStatusList.Find(x => x.PrintJobGuid != null && ( x.PrintJobGuid == printJob.Guid || x.PrintJobGuid == printJob.ClonedGuid));
                if (orderDeviceStatus != null)
                {
                    if (rc == EGatewayRC.NoErr)
                    {
                        // A successful backup print sets PendingToBackup. A later successful
                        // non-backup report then turns PendingToBackup into SuccessBackup.
                        // Otherwise a successful non-backup report sets SuccessPrimary.
                        if (isBackup)
                            orderDeviceStatus.Status = OrderDeviceAlertStatus.PendingToBackup;
                        else
                            orderDeviceStatus.Status = orderDeviceStatus.Status == OrderDeviceAlertStatus.PendingToBackup ? OrderDeviceAlertStatus.SuccessBackup : OrderDeviceAlertStatus.SuccessPrimary;
                    }
                    else if (rc == EGatewayRC.NoPrinterOrNotReady)
                        _orderDeviceStatusList.Remove(orderDeviceStatus);
                    else
                        orderDeviceStatus.Status = OrderDeviceAlertStatus.Failed;

                    Version++;
                }
            }
        }

        /// <summary>
        /// This enumerator walks the underlying list without taking the lock.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return _orderDeviceStatusList.GetEnumerator();
        }

        /// <summary>
        /// This list is both the storage and the lock object, so it is created once and never
        /// replaced.
        /// </summary>
        private List<OrderDeviceStatus> _orderDeviceStatusList = new List<OrderDeviceStatus>();
    }
}
