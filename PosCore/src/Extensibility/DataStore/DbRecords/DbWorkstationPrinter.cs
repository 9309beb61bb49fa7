/*
 * Holds one workstation printer row: keys for the row, hierarchy, workstation, device, printer and
 * printer group, plus a PrinterType value. Read fills all of them from a raw WORKSTATION_PRINTER
 * record. ReferencesFile recognises that table name in any case.
 */
namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    using System;
    using Ms.Utilities.Object;
    using Ms.Utilities.Primitives;
    using static DbKey;
    using RawRecords;

    public class DbWorkstationPrinter : DbRecordBase
    {
        //SEMANTIC: compliant(2013-12-02)
        public DbKey.WkstaPrtID WkstaPrtID = new DbKey.WkstaPrtID();
        //SEMANTIC: compliant(2013-12-02)
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        //SEMANTIC: compliant(2013-12-02)
        public DbKey.WorkstationID WorkstationID = new DbKey.WorkstationID();
        //SEMANTIC: compliant(2013-12-02)
        public DbKey.DeviceID DeviceID = new DbKey.DeviceID();
        //SEMANTIC: compliant(2013-12-02)
        public DbKey.PrinterID PrinterID = new DbKey.PrinterID();
        //SEMANTIC: compliant(2013-12-02)
        public DbKey.PrinterGroupID PrinterGroupID = new DbKey.PrinterGroupID();

        //PrinterType smallint default 1 CONSTRAINT ND_WORKSTATION_PRINTER_PRINTERTYPE NOT NULL, --PrinterType(Posting=0/Printing=1)
        public PrinterType PrinterType;


        //Generated: 2014-10-09
        internal void Read(DataStoreClient ds, WORKSTATION_PRINTER rawRecord)
        {
            // Each ID field gets a new key built from the raw value, so keys from an earlier Read
            // are replaced rather than reused.
            WkstaPrtID = new DbKey.WkstaPrtID(rawRecord.WkstaPrtID);
            HierStrucID = new DbKey.HierStrucID(rawRecord.HierStrucID);
            WorkstationID = new DbKey.WorkstationID(rawRecord.WorkstationID);
            
            // An explicit cast to an enum does no range check, so a raw value outside the defined
            // members is kept as an unnamed PrinterType value. The full name points the cast at
            // the enum type rather than at the field that shares its name.
            PrinterType = (Elmetor.PosCore.Extensibility.DataStore.PrinterType)rawRecord.PrinterType;
            
            DeviceID = new DbKey.DeviceID(rawRecord.DeviceID);
            PrinterID = new DbKey.PrinterID(rawRecord.PrinterID);
            PrinterGroupID = new DbKey.PrinterGroupID(rawRecord.PrinterGroupID);
        }

        //Regenerated: 2014-10-09
        //Due to Elmetor.PosCore.Data.Interfaces.EDb.IDbTypeRecords.ReferencesFile(String args)
        public static bool ReferencesFile(string args)
        {
            switch (args.ToUpper())
            {
                default:
                    return false;
                case "WORKSTATION_PRINTER":
                    return true;
            }
        }
    }
}
