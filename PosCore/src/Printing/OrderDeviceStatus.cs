/*
 * Tracks one print job's order device, redirect device, print definitions and alert status, and
 * reports when the entry has expired. Setting Status to a different value restamps
 * LastStatusChange in UTC, while assigning the same value keeps the old time. IsExpired is true 5
 * minutes after a change to SuccessPrimary or SuccessBackup, and 30 minutes after a change to any
 * other status.
 */
using System;
using Elmetor.PosCore.DataStore.DbRecords;

namespace Elmetor.PosCore.Printing
{
    public class OrderDeviceStatus
    {
        public OrderDeviceStatus()
        {
            Ident = Guid.NewGuid();
            LastStatusChange = DateTime.UtcNow;
        }

        public Guid Ident { get; private set; }
        public DbOrderDevice Device { get; set; }
        public DbOrderDevice RedirectDevice { get; set; }
        public PrintDefinitions PrinterDefs { get; set; }
        public string PrintJobGuid { get; set; }
        public object Items { get; internal set; }

        OrderDeviceAlertStatus _status;
        public OrderDeviceAlertStatus Status
        {
            get { return _status; }
            set
            {
                if (value != _status)
                {
                    _status = value;
                    LastStatusChange = DateTime.UtcNow;
                }
            }
        }
        public DateTime LastStatusChange { get; private set; }
        
        int retainSuccessfulJobMin = 5;
        int retainFailedlJobMin = 30;
        public bool IsExpired()
        {
            if (_status == OrderDeviceAlertStatus.SuccessPrimary ||
                _status == OrderDeviceAlertStatus.SuccessBackup)
            {
                if (DateTime.UtcNow >= LastStatusChange.AddMinutes(retainSuccessfulJobMin))
                {
                    return true;
                }
            }
            if (DateTime.UtcNow >= LastStatusChange.AddMinutes(retainFailedlJobMin))
            {
                return true;
            }
            return false;
        }
    }
}
