/*
 * Maps a raw CM_COUNTSHEET_PAGE row into a typed page record keyed by its page ID, holding the
 * owning count sheet's key, an object number, a name and a sort order. Create copies the columns.
 * DbCountsheetGroup records point to pages through the same CmCountsheetPageID key type, so pages
 * sit between sheets and groups.
 */
using System;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;
namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Part of the multivendor - Cash Management Legacy Interop upgrade effort
    /// We need to add the CM_COUNTSHEET_PAGE RVC DB record.
    /// </summary>
    public class DbCountsheetPage : DbRecordBase
    {
        public DbKey.CmCountsheetPageID CmCountsheetPageID;
        public DbKey.HierStrucID HierStrucID;
        /// <summary>
        /// Typed as DbKey.CmCountSheetID, matching DbCountsheet's own key field.
        /// </summary>
        public DbKey.CmCountSheetID CmCountsheetID;
        public int ObjectNumber;
        public DbStringEntry Name;
        /// <summary>
        /// Copied as stored; nothing here sorts by it or checks it for duplicates.
        /// </summary>
        public int SortOrder;

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CM_COUNTSHEET_PAGE") return true;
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

        /// <summary>
        /// Only a RawRecords.CM_COUNTSHEET_PAGE source is mapped; a null or other source throws
        /// DataStoreFailedException with PartNotFound.
        /// </summary>
        internal static DbCountsheetPage Create(DataStoreClient ds, long cmCountsheetPageID, object source)
        {
            DbCountsheetPage result = new DbCountsheetPage();
            if (source is RawRecords.CM_COUNTSHEET_PAGE)
            {
                RawRecords.CM_COUNTSHEET_PAGE rec = (RawRecords.CM_COUNTSHEET_PAGE)source;
                result.CmCountsheetPageID = new DbKey.CmCountsheetPageID(rec.CmCountsheetPageID);
                result.HierStrucID = new DbKey.HierStrucID(rec.HierStrucID);
                result.CmCountsheetID = new DbKey.CmCountSheetID(rec.CmCountsheetID);
                result.ObjectNumber = rec.ObjectNumber;
                result.Name.Initialize(ds, rec.NameID);
                result.SortOrder = rec.SortOrder;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "CM_COUNTSHEET_PAGE", RawFileType.CM_COUNTSHEET_PAGE);
            }
            return result;
        }
    }
}
