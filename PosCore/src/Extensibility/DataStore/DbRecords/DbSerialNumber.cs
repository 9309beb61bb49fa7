/*
 * Holds one SERIAL_NUMBER row. Read fills it from the matching raw record, wrapping the raw IDs in
 * key objects and copying the numeric fields. ReferencesFile matches the table name in any case.
 */
using System;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbSerialNumber : DbRecordBase
    {
        public int SerialIndex;
        public long MinVal;
        public long MaxVal;
        public long CurVal;

        /// <summary>
        /// Overwrites every field from rawRecord, replacing the default key objects with new keys
        /// built from the raw IDs. A null rawRecord throws NullReferenceException.
        /// </summary>
        internal void Read(DataStoreClient ds, RawRecords.SERIAL_NUMBER rawRecord)
        {
            // The internal key constructors are reachable here because this record is in the same
            // assembly.
            SerNumID = new DbKey.SerNumID(rawRecord.SerNumID);
            HierStrucID = new DbKey.HierStrucID(rawRecord.HierStrucID);
            SerialIndex = rawRecord.SerialIndex;
            // MinVal, MaxVal and CurVal are copied unchanged from the raw record.
            MinVal = rawRecord.MinVal;
            MaxVal = rawRecord.MaxVal;
            CurVal = rawRecord.CurVal;
        }

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "SERIAL_NUMBER")
            {
                return true;
            }

               return false;
        }

        public DbKey.SerNumID SerNumID = new DbKey.SerNumID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
    }
}
