/*
 * Maps one raw CM_VENDOR row into a typed vendor record with keys, object number, name, option
 * bits, an account object number and a reference code. Create copies the columns and three flag
 * properties decode option bits 1 to 3. The DbRecordBase overrides expose number and name to
 * generic callers.
 */
using System;
using Elmetor.PosCore.DataStore;
namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Part of the multivendor - Cash Management Legacy Interop upgrade effort
    /// We need to add the CM_VENDOR RVC DB record.
    /// </summary>
    public class DbCmVendor : DbRecordBase
    {
        public DbKey.CmVendorID CmVendorID;
        public DbKey.HierStrucID HierStrucID;
        public int ObjectNumber;
        public DbStringEntry Name;
        /// <summary>
        /// Replaced in Create by a Bits built from the row; only positions 1 to 3 are read by the
        /// properties below.
        /// </summary>
        public Bits OptionBits = new Bits(3);
        /// <summary>
        /// An account object number rather than a DbKey, so resolving the account needs a lookup by
        /// object number.
        /// </summary>
        public int CmAccObjNum;
        /// <summary>
        /// Copied as stored; a null or empty value passes through unchanged.
        /// </summary>
        public string ReferenceCode;

        public bool Deactivated                                 { get { return OptionBits.CheckBit(1); } } 
        public bool InvoiceDataRequired                         { get { return OptionBits.CheckBit(2); } } 
        public bool ReferenceRequired                           { get { return OptionBits.CheckBit(3); } } 

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CM_VENDOR") return true;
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
        /// Only a RawRecords.CM_VENDOR source is mapped; a null or other source throws
        /// DataStoreFailedException with PartNotFound for the CM_VENDOR file.
        /// </summary>
        internal static DbCmVendor Create(DataStoreClient ds, long cmVendorID, object source)
        {
            DbCmVendor result = new DbCmVendor();
            if (source is RawRecords.CM_VENDOR)
            {
                RawRecords.CM_VENDOR rec = (RawRecords.CM_VENDOR)source;
                result.CmVendorID = new DbKey.CmVendorID(rec.CmVendorID);
                result.HierStrucID = new DbKey.HierStrucID(rec.HierStrucID);
                result.ObjectNumber = rec.ObjectNumber;
                result.Name.Initialize(ds, rec.NameID);
                result.OptionBits = new Bits(rec.OptionBits);
                result.CmAccObjNum = rec.CmAccObjNum;
                result.ReferenceCode = rec.ReferenceCode;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "CM_VENDOR", RawFileType.CM_VENDOR);
            }
            return result;
        }
    }
}
