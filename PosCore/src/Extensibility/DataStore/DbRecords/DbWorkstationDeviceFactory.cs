#region Using directives

using System;
using ObjectServerDataAccessCore;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

#endregion

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    /// <summary>
    /// Database factory class for Workstation Device Type
    /// </summary>
    internal class DbWorkstationDeviceFactory
    {
        /// <summary>
        /// Create the DbWorkstationDevice, either by using the source if provided, or call DataStoreClient methods on 'this' to getch the data.
        /// </summary>
        /// <param name="ds">The DataStore so that child records can be created.</param>
        /// <param name="workstationDeviceID">Database key to DbWorkstationDevice</param>
        /// <param name="source">source DbWorkstationDevice; if available; use it, otherwise, call DataStoreClient methods on 'this' to getch the data.
        /// </param>
        internal static DbWorkstationDevice Create(DataStoreClient ds, int workstationDeviceID, System.Object source)
        {
            // Build an empty device record and fill it from one raw row.
            DbWorkstationDevice dbo = new DbWorkstationDevice();

            WORKSTATION_DEVICE c = null;
            // A WORKSTATION_DEVICE source skips the lookup; any other source, null included,
            // forces a search by workstationDeviceID.
            if (source is WORKSTATION_DEVICE)
            {
                c = (WORKSTATION_DEVICE)source;
            }
            else
            {
                /* call all the raw record classes to retrieve data from database. */
                if ((c = ds.Find_WORKSTATION_DEVICE_By_WorkstationDeviceID(workstationDeviceID)) == null)
                {
                    // The missing key is reported in the message.
                    string message = "'Find_WORKSTATION_DEVICE_By_WorkstationDeviceID( workstationDeviceID )' called with " + workstationDeviceID;
                    throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.WORKSTATION_DEVICE);
                }
            }

            /* pass all the data to the Db* classes so that the Details class can access the data as needed. */
            dbo.WorkstationDeviceID = new DbKey.WorkstationDeviceID(c.WorkstationDeviceID);
            dbo.HierStrucID = new DbKey.HierStrucID(c.HierStrucID);

            // Name is resolved through ds from NameID, so ds is used even when a source row is
            // given.
            dbo.Name.Initialize(ds, c.NameID);


            dbo.WorkstationID = new DbKey.WorkstationID(c.WorkstationID);
            dbo.DeviceIndex = c.DeviceIndex;
            // The raw DeviceType is cast to EDeviceType without validation, so values outside the
            // enum pass through unchanged.
            dbo.DeviceType = (EDeviceType) c.DeviceType;
            dbo.DeviceSource = c.DeviceSource;
            dbo.DeviceConnection = c.DeviceConnection;
            dbo.ProgID = c.ProgID;
            dbo.Configuration = c.Configuration;

            return dbo;
        }
    }
}
