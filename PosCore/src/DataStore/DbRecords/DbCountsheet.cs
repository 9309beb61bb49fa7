/*
 * Maps a raw CM_COUNTSHEET row into a typed count sheet record holding its key, hierarchy ID,
 * object number, name and option bits. Create does the copy and the TBD property reads option bit
 * 1. DbCountsheetPage records carry a key of the same DbKey.CmCountSheetID type, which links pages
 * to a sheet.
 */
using System;
using Elmetor.PosCore.DataStore;
namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Part of the multivendor - Cash Management Legacy Interop upgrade effort
    /// We need to add the CM_COUNTSHEET RVC DB record.
    /// </summary>
    public class DbCountsheet : DbRecordBase
    {
        public DbKey.CmCountSheetID CmCountSheetID;
        public DbKey.HierStrucID HierStrucID;
        public int ObjectNumber;
        public DbStringEntry Name;
        /// <summary>
        /// Replaced in Create by a Bits built from the row's stored option bits.
        /// </summary>
        public Bits OptionBits = new Bits(1);

        public bool TBD                                         { get { return OptionBits.CheckBit(1); } } 

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CM_COUNTSHEET") return true;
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
        /// Only a RawRecords.CM_COUNTSHEET source is mapped; a null or other source throws
        /// DataStoreFailedException with PartNotFound.
        /// </summary>
        internal static DbCountsheet Create(DataStoreClient ds, long cmCountSheetID, object source)
        {
            DbCountsheet result = new DbCountsheet();
            if (source is RawRecords.CM_COUNTSHEET)
            {
                RawRecords.CM_COUNTSHEET rec = (RawRecords.CM_COUNTSHEET)source;
                result.CmCountSheetID = new DbKey.CmCountSheetID(rec.CmCountSheetID);
                result.HierStrucID = new DbKey.HierStrucID(rec.HierStrucID);
                result.ObjectNumber = rec.ObjectNumber;
                result.Name.Initialize(ds, rec.NameID);
                result.OptionBits = new Bits(rec.OptionBits);
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "CM_COUNTSHEET", RawFileType.CM_COUNTSHEET);
            }
            return result;
        }
    }
}
