/*
 * Maps one CM_CASH_COUNT_THRSHLD_CLS raw row to a typed count-threshold class: the parent
 * threshold it belongs to, an item object number, and its own minimum and maximum. Create copies
 * the row or throws on the wrong type. DbCmCashCountThreshold fills these same fields with its own
 * loop when it loads a threshold's classes, so the two mappings must be kept in step.
 */
using System;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.PosCore.DataStore;
using static Elmetor.PosCore.DataStore.DbRecords.DbKey;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbCmCashCountThresholdClass : DbRecordBase
    {
        public CmCashCountThresholdClassID CmCashCountThresholdClassID;
        public HierStrucID HierStrucID;
        public int ObjectNumber;
        public CmCashCountThresholdID CmCashCountThresholdID;
        public int CmItemObjNum;
        public decimal MinThreshold;
        public decimal MaxThreshold;

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CM_CASH_COUNT_THRSHLD_CLS") return true;
            return false;
        }

        /// <summary>
        /// Together with SupportsObjectNumber returning true, this exposes ObjectNumber to code
        /// that holds only a DbRecordBase.
        /// </summary>
        public override int GetObjectNumber()
        {
            return ObjectNumber;
        }

        public override bool SupportsObjectNumber()
        {
            return true;
        }

        /// <summary>
        /// Every field, including CmCashCountThresholdClassID, is set from the row in source.
        /// </summary>
        internal static DbCmCashCountThresholdClass Create(DataStoreClient ds, long cmCashCountThresholdClassID, object source)
        {
            DbCmCashCountThresholdClass result = new DbCmCashCountThresholdClass();
            if (source is CM_CASH_COUNT_THRSHLD_CLS)
            {
                CM_CASH_COUNT_THRSHLD_CLS row = (CM_CASH_COUNT_THRSHLD_CLS)source;
                result.CmCashCountThresholdClassID = new CmCashCountThresholdClassID(row.CmCashCountThresholdClassID);
                result.HierStrucID = new HierStrucID(row.HierStrucID);
                result.ObjectNumber = row.ObjectNumber;
                result.CmCashCountThresholdID = new CmCashCountThresholdID(row.CmCashCountThresholdID);
                result.CmItemObjNum = row.CmItemObjNum;
                // MinThreshold and MaxThreshold are copied with no ordering check between them.
                result.MinThreshold = row.MinThreshold;
                result.MaxThreshold = row.MaxThreshold;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "CM_CASH_COUNT_THRSHLD_CLS", RawFileType.CM_CASH_COUNT_THRSHLD_CLS);
            }

            return result;
        }
    }
}
