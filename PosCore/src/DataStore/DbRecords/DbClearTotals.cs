/*
 * Builds a typed clear-totals record from one CLEAR_TOTALS raw row. The record keeps the hierarchy
 * position it applies to and both the business date and the timestamp it clears as of.
 * ReferencesFile matches the table name in any case, and Create copies the row or throws when
 * given the wrong type.
 */
using System;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.PosCore.DataStore;
using static Elmetor.PosCore.DataStore.DbRecords.DbKey;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbClearTotals : DbRecordBase
    {
        public ClearTotalsID ClearTotalsID;
        public HierStrucID HierStrucID;
        public DateTime ClearAsOfBusinessDate;
        public DateTime ClearAsOfDateTime;

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CLEAR_TOTALS") return true;
            return false;
        }

        /// <summary>
        /// Unlike most record factories here, the identifier arrives as an int. The record's own
        /// ClearTotalsID is taken from the row.
        /// </summary>
        internal static DbClearTotals Create(DataStoreClient ds, int clearTotalsID, object source)
        {
            DbClearTotals result = new DbClearTotals();
            if (source is CLEAR_TOTALS)
            {
                CLEAR_TOTALS row = (CLEAR_TOTALS)source;
                result.ClearTotalsID = new ClearTotalsID(row.ClearTotalsID);
                result.HierStrucID = new HierStrucID(row.HierStrucID);
                // Both dates are copied as stored, with no conversion between them.
                result.ClearAsOfBusinessDate = row.ClearAsOfBusinessDate;
                result.ClearAsOfDateTime = row.ClearAsOfDateTime;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "CLEAR_TOTALS", RawFileType.CLEAR_TOTALS);
            }

            return result;
        }
    }
}
