/*
 * Converts one raw CM_ITEM_UNITS row into a typed record holding its keys, including the parent
 * CmItemID, plus its object number, name, Numerator/Denominator pair and option bits. Create
 * performs the copy and IsDenominated decodes option bit 1. ReferencesFile recognizes the
 * CM_ITEM_UNITS file name case-insensitively, and the overrides expose number and name to
 * DbRecordBase callers.
 */
using System;
using Elmetor.PosCore.DataStore;
namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Part of the multivendor - Cash Management Legacy Interop upgrade effort
    /// We need to add the CM_ITEM_UNITS RVC DB record.
    /// </summary>
    public class DbCmItemItem : DbRecordBase
    {
        public DbKey.CmItemUnitID CmItemUnitID;
        public DbKey.HierStrucID HierStrucID;
        public DbKey.CmItemID CmItemID;
        public int ObjectNumber;
        public DbStringEntry Name;
        /// <summary>
        /// Numerator and Denominator are copied verbatim from the row; nothing here divides them,
        /// so a zero denominator raises no error at load time.
        /// </summary>
        public int Denominator;
        public int Numerator;
        /// <summary>
        /// Replaced in Create by a Bits built from the row's option bits; only position 1 is read,
        /// by IsDenominated.
        /// </summary>
        public Bits OptionBits = new Bits(1);

        public bool IsDenominated                               { get { return OptionBits.CheckBit(1); } } 

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CM_ITEM_UNITS") return true;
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
        /// Maps only a RawRecords.CM_ITEM_UNITS source; a null or other source throws
        /// DataStoreFailedException with PartNotFound, naming the CM_ITEM_UNITS file.
        /// </summary>
        internal static DbCmItemItem Create(DataStoreClient ds, long cmItemUnitID, object source)
        {
            DbCmItemItem result = new DbCmItemItem();
            if (source is RawRecords.CM_ITEM_UNITS)
            {
                RawRecords.CM_ITEM_UNITS rec = (RawRecords.CM_ITEM_UNITS)source;
                result.CmItemUnitID = new DbKey.CmItemUnitID(rec.CmItemUnitID);
                result.HierStrucID = new DbKey.HierStrucID(rec.HierStrucID);
                result.CmItemID = new DbKey.CmItemID(rec.CmItemID);
                result.ObjectNumber = rec.ObjectNumber;
                result.Name.Initialize(ds, rec.NameID);
                result.Denominator = rec.Denominator;
                result.Numerator = rec.Numerator;
                result.OptionBits = new Bits(rec.OptionBits);
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "CM_ITEM_UNITS", RawFileType.CM_ITEM_UNITS);
            }
            return result;
        }
    }
}
