/*
 * Holds one row linking a workstation and a revenue center to a touchscreen: keys for the row,
 * hierarchy, workstation and revenue center, an index and a touchscreen object number. Read fills
 * every field from a raw WORKSTATION_REV_CTR_TOUCHSCRN record. ReferencesFile recognises that same
 * table name.
 */
namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    using System;
    using Ms.Utilities.Object;
    using Ms.Utilities.Primitives;
    using static DbKey;
    using RawRecords;

    public class DbRevCtrTouchscreen : DbRecordBase
    {
        //SEMANTIC: compliant(2013-11-29)
        public DbKey.WkstaRvcTouchscrnID WkstaRvcTouchscrnID = new DbKey.WkstaRvcTouchscrnID();
        //SEMANTIC: compliant(2013-11-29)
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        //SEMANTIC: compliant(2013-11-29)
        public DbKey.WorkstationID WorkstationID = new DbKey.WorkstationID();
        //SEMANTIC: compliant(2013-11-29)
        public DbKey.RevCtrID RevCtrID = new DbKey.RevCtrID();
        //WkstaRvcTscrnIndex smallint,
        public short WkstaRvcTscrnIndex;
        //TouchscreenObjNum  int,
        public int TouchscreenObjNum;


        //Generated: 2014-10-09
        internal void Read(DataStoreClient ds, WORKSTATION_REV_CTR_TOUCHSCRN rawRecord)
        {
            // Each ID is wrapped in a new key object built from the raw value, replacing the key
            // the field held before. The index and object number are copied directly. Each
            // assignment touches a different field, so their order has no effect.
            WkstaRvcTouchscrnID = new DbKey.WkstaRvcTouchscrnID(rawRecord.WkstaRvcTouchscrnID);
            HierStrucID = new DbKey.HierStrucID(rawRecord.HierStrucID);
            WorkstationID = new DbKey.WorkstationID(rawRecord.WorkstationID);
            WkstaRvcTscrnIndex = rawRecord.WkstaRvcTscrnIndex;
            RevCtrID = new DbKey.RevCtrID(rawRecord.RevCtrID);
            TouchscreenObjNum = rawRecord.TouchscreenObjNum;
        }

        //Regenerated: 2014-10-09
        //Due to Elmetor.PosCore.Data.Interfaces.EDb.IDbTypeRecords.ReferencesFile(String args)
        public static bool ReferencesFile(string args)
        {
            switch (args.ToUpper())
            {
                default:
                    return false;
                case "WORKSTATION_REV_CTR_TOUCHSCRN":
                    return true;
            }
        }
    }
}
