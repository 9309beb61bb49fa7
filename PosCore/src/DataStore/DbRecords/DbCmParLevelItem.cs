using System;
using Elmetor.PosCore.DataStore;
namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Part of the multivendor - Cash Management Legacy Interop upgrade effort
    /// We need to add the CM_PAR_LEVEL_ITEM RVC DB record.
    /// </summary>
    public class DbCmParLevelItem : DbRecordBase
    {
        /// <summary>
        /// Typed record for one item row of a target float level.
        /// </summary>
        public DbKey.CmParLeveItemID CmParLeveItemID;
        public DbKey.HierStrucID HierStrucID;
        public DbKey.CmParLevelID CmParLevelID;
        public int ObjectNumber;
        public int CmItemUnitObjNum;
        public int Value;
        public int DayOfWeek;

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CM_PAR_LEVEL_ITEM") return true;
            return false;
        }

        /// <summary>
        /// A CM_PAR_LEVEL_ITEM raw row passed as source is used directly; otherwise the row is
        /// looked up by ID, and a missing row throws PartNotFound.
        /// </summary>
        internal static DbCmParLevelItem Create(DataStoreClient ds, long cmParLeveItemID, object source)
        {
            DbCmParLevelItem result = new DbCmParLevelItem();
            RawRecords.CM_PAR_LEVEL_ITEM rec = source as RawRecords.CM_PAR_LEVEL_ITEM ??
                ds.Find_CM_PAR_LEVEL_ITEM_By_CmParLeveItemID(cmParLeveItemID);
            if (rec == null)
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "CM_PAR_LEVEL_ITEM", RawFileType.CM_PAR_LEVEL_ITEM);
            if (rec != null)
            {
                result.CmParLeveItemID = new DbKey.CmParLeveItemID(rec.CmParLeveItemID);
                result.HierStrucID = new DbKey.HierStrucID(rec.HierStrucID);
                result.CmParLevelID = new DbKey.CmParLevelID(rec.CmParLevelID);
                result.ObjectNumber = rec.ObjectNumber;
                result.CmItemUnitObjNum = rec.CmItemUnitObjNum;
                result.Value = rec.Value;
                result.DayOfWeek = rec.DayOfWeek;
            }
            return result;
        }
    }
}
