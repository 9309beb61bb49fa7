/*
 * Holds one workstation printer row and builds it from a raw WORKSTATION_PRINTER record. The
 * printer type is cast to the PrinterType enum, and each id, including DeviceID, PrinterID and
 * PrinterGroupID, is wrapped in its own DbKey type. Read overwrites an existing instance from a
 * typed raw record. Create builds a new one from an untyped source and throws PartNotFound when
 * the source is not that raw type. Both paths copy the same seven values, so their mappings must
 * stay in step.
 */
using System;

using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbWorkstationPrinter : DbRecordBase
    {
        //──────────────────────────────────────────────────────
        // Primary Key
        //──────────────────────────────────────────────────────
        public DbKey.WkstaPrtID WkstaPrtID;

        //──────────────────────────────────────────────────────
        // Foreign Keys
        //──────────────────────────────────────────────────────
        public DbKey.HierStrucID HierStrucID;
        /// <summary>
        /// WorkstationID ties this printer entry to a workstation. DeviceID, PrinterID and
        /// PrinterGroupID below each keep their own key type, so the links cannot be swapped by
        /// mistake.
        /// </summary>
        public DbKey.WorkstationID WorkstationID;

        //──────────────────────────────────────────────────────
        // Fields
        //──────────────────────────────────────────────────────
        public PrinterType PrinterType;

        //──────────────────────────────────────────────────────
        // Field Referencing(s)
        //──────────────────────────────────────────────────────
        public DbKey.DeviceID DeviceID;

        //──────────────────────────────────────────────────────
        // Field Linking(s)
        //──────────────────────────────────────────────────────
        public DbKey.PrinterID PrinterID;

        //──────────────────────────────────────────────────────
        // Field Grouping(s)
        //──────────────────────────────────────────────────────
        public DbKey.PrinterGroupID PrinterGroupID;

        //──────────────────────────────────────────────────────
        // Record Operations
        //──────────────────────────────────────────────────────
        internal void Read(DataStore.DataStoreClient ds, WORKSTATION_PRINTER rawRecord)
        {
            // Read overwrites every field of this instance in place, using the same mapping as
            // Create, so a change to one must be mirrored in the other. Read has no null check, so
            // a null rawRecord throws NullReferenceException here.
            WkstaPrtID = new DbKey.WkstaPrtID(rawRecord.WkstaPrtID);
            HierStrucID = new DbKey.HierStrucID(rawRecord.HierStrucID);
            WorkstationID = new DbKey.WorkstationID(rawRecord.WorkstationID);
            // The enum cast does not validate the value. An unknown stored number is kept as that
            // number rather than rejected.
            PrinterType = (PrinterType)rawRecord.PrinterType;
            DeviceID = new DbKey.DeviceID(rawRecord.DeviceID);
            PrinterID = new DbKey.PrinterID(rawRecord.PrinterID);
            PrinterGroupID = new DbKey.PrinterGroupID(rawRecord.PrinterGroupID);
        }

        //──────────────────────────────────────────────────────
        // Operations
        //──────────────────────────────────────────────────────
        public static bool ReferencesFile(string args)
        {
            // Case-insensitive through ToUpper, so "workstation_printer" returns true. A null args
            // throws.
            if (args.ToUpper() == "WORKSTATION_PRINTER")
                return true;
            else
                return false;
        }

        //──────────────────────────────────────────────────────
        // Conversion Operations
        //──────────────────────────────────────────────────────
        internal static DbWorkstationPrinter Create(DataStoreClient ds, int wkstaPrtID, object source)
        {
            DbWorkstationPrinter record = new DbWorkstationPrinter();
            // Unlike Read, this path rejects null or a wrong type with the PartNotFound exception
            // instead of a NullReferenceException.
            if (source is RawRecords.WORKSTATION_PRINTER) {
                RawRecords.WORKSTATION_PRINTER rawRecord = (RawRecords.WORKSTATION_PRINTER)source;
                record.WkstaPrtID = new DbKey.WkstaPrtID(rawRecord.WkstaPrtID);
                record.HierStrucID = new DbKey.HierStrucID(rawRecord.HierStrucID);
                record.WorkstationID = new DbKey.WorkstationID(rawRecord.WorkstationID);
                // This step uses the same unchecked enum cast as Read, so both paths treat unknown
                // printer type numbers alike.
                record.PrinterType = (PrinterType)rawRecord.PrinterType;
                record.DeviceID = new DbKey.DeviceID(rawRecord.DeviceID);
                record.PrinterID = new DbKey.PrinterID(rawRecord.PrinterID);
                record.PrinterGroupID = new DbKey.PrinterGroupID(rawRecord.PrinterGroupID);
            }
            else
                throw new DataStore.DataStoreFailedException(
                        DataStoreStatus.PartNotFound, "WORKSTATION_PRINTER", RawFileType.WORKSTATION_PRINTER);
            return record;
        }

    }
}
