/*
 * Turns one CHECK_DETAIL_ORDER_DEVICE raw row into a typed record that links a check detail to an
 * order device index. ReferencesFile tells callers whether a table name concerns this record, and
 * Create builds the record from a raw row object or refuses anything else.
 */
using System;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.PosCore.DataStore;
using static Elmetor.PosCore.DataStore.DbRecords.DbKey;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbCheckDetailOrderDevice : DbRecordBase
    {
        public CheckDetailOrdDvcID CheckDetailOrdDvcID;
        public long CheckDetailID;
        public int OrdDvcIndex;

        /// <summary>
        /// The argument is upper-cased before the comparison, so any letter case of the table name
        /// matches. A null argument throws on the ToUpper call.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CHECK_DETAIL_ORDER_DEVICE") return true;
            return false;
        }

        internal static DbCheckDetailOrderDevice Create(DataStoreClient ds, long checkDetailOrdDvcID, object source)
        {
            DbCheckDetailOrderDevice result = new DbCheckDetailOrderDevice();
            if (source is CHECK_DETAIL_ORDER_DEVICE)
            {
                CHECK_DETAIL_ORDER_DEVICE row = (CHECK_DETAIL_ORDER_DEVICE)source;
                result.CheckDetailOrdDvcID = new CheckDetailOrdDvcID(row.CheckDetailOrdDvcID);
                result.CheckDetailID = row.CheckDetailID;
                result.OrdDvcIndex = row.OrdDvcIndex;
            }
            else
            {
                // Reached for null and for every other type, because the is-test fails in both
                // cases.
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "CHECK_DETAIL_ORDER_DEVICE", RawFileType.CHECK_DETAIL_ORDER_DEVICE);
            }

            return result;
        }
    }
}
