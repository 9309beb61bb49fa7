/*
 * Maps a raw CM_COUNTSHEET_GROUP row into a typed group record that places a cash management item
 * on a count sheet page, with a sort position and two option flags. Create copies every column and
 * wraps most IDs in DbKey types. The properties decode option bits 1 and 2.
 */
using System;
using Elmetor.PosCore.DataStore;
namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Part of the multivendor - Cash Management Legacy Interop upgrade effort
    /// We need to add the CM_COUNTSHEET_GROUP RVC DB record.
    /// </summary>
    public class DbCountsheetGroup : DbRecordBase
    {
        public DbKey.CmCountsheetGroupID CmCountsheetGroupID;
        /// <summary>
        /// Stored as a raw long rather than a DbKey, while DbCountsheetPage keeps its count sheet
        /// ID as DbKey.CmCountSheetID, so comparing the two needs a conversion.
        /// </summary>
        public long CmCountsheetID;
        public DbKey.HierStrucID HierStrucID;
        public DbKey.CmItemID CmItemID;
        public int ObjectNumber;
        public DbStringEntry Name;
        /// <summary>
        /// Key of the page this group sits on, of the same type as
        /// DbCountsheetPage.CmCountsheetPageID.
        /// </summary>
        public DbKey.CmCountsheetPageID CmCountsheetPageID;
        /// <summary>
        /// Copied as stored; any ordering by it is left to callers.
        /// </summary>
        public int SortOrder;
        public Bits OptionBits = new Bits(2);

        public bool AllowMultipleEntries                        { get { return OptionBits.CheckBit(1); } } 
        public bool ReferenceRequired                           { get { return OptionBits.CheckBit(2); } } 

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CM_COUNTSHEET_GROUP") return true;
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
        /// Only a RawRecords.CM_COUNTSHEET_GROUP source is mapped; a null or other source throws
        /// DataStoreFailedException with PartNotFound.
        /// </summary>
        internal static DbCountsheetGroup Create(DataStoreClient ds, long cmCountsheetGroupID, object source)
        {
            DbCountsheetGroup result = new DbCountsheetGroup();
            if (source is RawRecords.CM_COUNTSHEET_GROUP)
            {
                RawRecords.CM_COUNTSHEET_GROUP rec = (RawRecords.CM_COUNTSHEET_GROUP)source;
                result.CmCountsheetGroupID = new DbKey.CmCountsheetGroupID(rec.CmCountsheetGroupID);
                result.CmCountsheetID = rec.CmCountsheetID;
                result.HierStrucID = new DbKey.HierStrucID(rec.HierStrucID);
                result.CmItemID = new DbKey.CmItemID(rec.CmItemID);
                result.ObjectNumber = rec.ObjectNumber;
                result.Name.Initialize(ds, rec.NameID);
                result.CmCountsheetPageID = new DbKey.CmCountsheetPageID(rec.CmCountsheetPageID);
                result.SortOrder = rec.SortOrder;
                result.OptionBits = new Bits(rec.OptionBits);
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "CM_COUNTSHEET_GROUP", RawFileType.CM_COUNTSHEET_GROUP);
            }
            return result;
        }
    }
}
