#region Using directives

using System;
using ObjectServerDataAccessCore;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

#endregion

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    /// <summary>
    /// Database factory class for Workstation Printer Type
    /// </summary>
    internal class DbWorkstationPrinterFactory
    {
        /// <summary>
        /// Create the DbWorkstationPrinter, either by using the source if provided, or call DataStoreClient methods on 'this' to getch the data.
        /// </summary>
        /// <param name="ds">The DataStore so that child records can be created.</param>
        /// <param name="wkstaPrtID">Database key to DbWorkstationPrinter</param>
        /// <param name="source">source DbWorkstationPrinter; if available; use it, otherwise, call DataStoreClient methods on 'this' to getch the data.
        /// </param>
        internal static DbWorkstationPrinter Create(DataStoreClient ds, int wkstaPrtID, System.Object source)
        {
            // Build an empty printer record and fill it from one raw row.
            DbWorkstationPrinter dbo = new DbWorkstationPrinter();

            WORKSTATION_PRINTER c = null;
            // A WORKSTATION_PRINTER source is used as is; otherwise the row is fetched by
            // wkstaPrtID and its absence throws.
            if (source is WORKSTATION_PRINTER)
            {
                c = (WORKSTATION_PRINTER)source;
            }
            else
            {
                /* call all the raw record classes to retrieve data from database. */
                if ((c = ds.Find_WORKSTATION_PRINTER_By_WkstaPrtID(wkstaPrtID)) == null)
                {
                    // The key is included so the failing lookup can be traced.
                    string message = "'Find_WORKSTATION_PRINTER_By_WkstaPrtID( wkstaPrtID )' called with " + wkstaPrtID;
                    throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.WORKSTATION_PRINTER);
                }
            }

            /* pass all the data to the Db* classes so that the Details class can access the data as needed. */
            dbo.WkstaPrtID = new DbKey.WkstaPrtID(c.WkstaPrtID);
            dbo.HierStrucID = new DbKey.HierStrucID(c.HierStrucID);
            dbo.WorkstationID = new DbKey.WorkstationID(c.WorkstationID);
            // The raw number is cast straight to PrinterType with no range check, so an unknown
            // value becomes an unnamed enum value rather than an error.
            dbo.PrinterType = (PrinterType) c.PrinterType;
            dbo.DeviceID = new DbKey.DeviceID(c.DeviceID);
            dbo.PrinterID = new DbKey.PrinterID(c.PrinterID);
            dbo.PrinterGroupID = new DbKey.PrinterGroupID(c.PrinterGroupID);

            return dbo;
        }
    }
}
