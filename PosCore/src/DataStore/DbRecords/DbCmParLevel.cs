/*
 * Builds a par level record from a raw CM_PAR_LEVEL header row plus all CM_PAR_LEVEL_ITEM rows
 * found for it, so one call yields the header and its child list. Create maps the header first and
 * throws if the source is not a header row. It then queries the data store for the children and
 * converts each into a DbCmParLevelItem. ReferencesFile answers true for both file names because
 * the record is assembled from both.
 */
using System;
using System.Collections.Generic;
using Elmetor.PosCore.DataStore;
namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Part of the multivendor - Cash Management Legacy Interop upgrade effort
    /// We need to add the CM_PAR_LEVEL RVC DB record.
    /// </summary>
    public class DbCmParLevel : DbRecordBase
    {
        public DbKey.CmParLevelID CmParLevelID;
        public DbKey.HierStrucID HierStrucID;
        public int ObjectNumber;
        public DbStringEntry Name;
        public int CmItemObjNum;
        /// <summary>
        /// Never null: the initializer covers instances built directly, and Create assigns a fresh
        /// list even when no items are found, leaving it empty.
        /// </summary>
        public List<DbCmParLevelItem> ParLevelItems = new List<DbCmParLevelItem>();

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CM_PAR_LEVEL") return true;
            // Included because ParLevelItems is loaded from this file, so a change to either file
            // touches this record.
            if (args.ToUpper() == "CM_PAR_LEVEL_ITEM") return true;
            return false;
        }
        #region DbRecordBase Overrides
        public override int GetObjectNumber()
        {
            return ObjectNumber;
        }
        public override bool SupportsObjectNumber()
        {
            return true;
        }
        public override DbStringEntry GetName()
        {
            return Name;
        }
        public override bool SupportsName()
        {
            return true;
        }
        #endregion

        internal static DbCmParLevel Create(DataStoreClient ds, long cmParLevelID, object source)
        {
            DbCmParLevel result = new DbCmParLevel();
            if (source is RawRecords.CM_PAR_LEVEL)
            {
                RawRecords.CM_PAR_LEVEL rec = (RawRecords.CM_PAR_LEVEL)source;
                result.CmParLevelID = new DbKey.CmParLevelID(rec.CmParLevelID);
                result.HierStrucID = new DbKey.HierStrucID(rec.HierStrucID);
                result.ObjectNumber = rec.ObjectNumber;
                result.Name.Initialize(ds, rec.NameID);
                result.CmItemObjNum = rec.CmItemObjNum;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "CM_PAR_LEVEL", RawFileType.CM_PAR_LEVEL);
            }
            // Children are fetched with the cmParLevelID argument, not with the ID read from the
            // header row, so callers must pass the same ID the source row carries to get matching
            // items.
            List<RawRecords.CM_PAR_LEVEL_ITEM> dleList = ds.Find_CM_PAR_LEVEL_ITEM_List_By_CmParLevelID(
                cmParLevelID);
            result.ParLevelItems = new List<DbCmParLevelItem>();
            foreach (RawRecords.CM_PAR_LEVEL_ITEM rec in dleList)
            {
                // Items are filled from the rows already fetched, with the same field copies as
                // DbCmParLevelItem.Create, so there is no lookup per item; adding before filling
                // works because the list holds the reference.
                DbCmParLevelItem item = new DbCmParLevelItem();
                result.ParLevelItems.Add(item);
                item.CmParLeveItemID = new DbKey.CmParLeveItemID(rec.CmParLeveItemID);
                item.HierStrucID = new DbKey.HierStrucID(rec.HierStrucID);
                item.CmParLevelID = new DbKey.CmParLevelID(rec.CmParLevelID);
                item.ObjectNumber = rec.ObjectNumber;
                item.CmItemUnitObjNum = rec.CmItemUnitObjNum;
                item.Value = rec.Value;
                item.DayOfWeek = rec.DayOfWeek;
            }
            return result;
        }
    }
}
