/*
 * Holds one serial number row with its index and MinVal, MaxVal and CurVal values, filled in one
 * of two ways: Read overwrites an existing instance from a typed SERIAL_NUMBER row, as
 * SerialNumberList.Initialize does, and Create builds a new instance from an untyped source.
 */
namespace Elmetor.PosCore.DataStore.DbRecords
{
    using Elmetor.PosCore.DataStore;
    using Elmetor.PosCore.DataStore.RawRecords;

    public class DbSerialNumber : DbRecordBase
    {
        public DbKey.SerNumID SerNumID;
        public DbKey.HierStrucID HierStrucID;
        public int SerialIndex;
        public long MinVal;
        public long MaxVal;
        public long CurVal;

        /// <summary>
        /// All six fields are copied as given; no step checks that CurVal lies between MinVal and
        /// MaxVal.
        /// </summary>
        internal void Read(DataStoreClient ds, SERIAL_NUMBER rawRecord)
        {
            SerNumID = new DbKey.SerNumID(rawRecord.SerNumID);
            HierStrucID = new DbKey.HierStrucID(rawRecord.HierStrucID);
            SerialIndex = rawRecord.SerialIndex;
            MinVal = rawRecord.MinVal;
            MaxVal = rawRecord.MaxVal;
            CurVal = rawRecord.CurVal;
        }

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "SERIAL_NUMBER") return true;
            return false;
        }

        internal static DbSerialNumber Create(DataStoreClient ds, int serNumID, object source)
        {
            DbSerialNumber retObj = new DbSerialNumber();

            if (source is SERIAL_NUMBER)
            {
                var t = (SERIAL_NUMBER)source;
                retObj.SerNumID = new DbKey.SerNumID(t.SerNumID);
                retObj.HierStrucID = new DbKey.HierStrucID(t.HierStrucID);
                retObj.SerialIndex = t.SerialIndex;
                retObj.MinVal = t.MinVal;
                retObj.MaxVal = t.MaxVal;
                retObj.CurVal = t.CurVal;
            }
            else
            {
                // Unlike Read, which takes a typed row, Create rejects any source that is not a
                // SERIAL_NUMBER, null included, with PartNotFound.
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "SERIAL_NUMBER", RawFileType.SERIAL_NUMBER);
            }
            return retObj;
        }
    }
}
