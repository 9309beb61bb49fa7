/*
 * Maps one raw CM_ACCOUNT row into a typed record. Create copies each column, wraps IDs in DbKey
 * types, initializes the Name entry from the data store and rebuilds OptionBits, and the read-only
 * flag properties then decode those bits. ReferencesFile lets callers ask whether a given raw file
 * name feeds this record. The DbRecordBase overrides expose the object number and name to generic
 * code.
 */
using System;
using Elmetor.PosCore.DataStore;
namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Part of the multivendor - Cash Management Legacy Interop upgrade effort
    /// We need to add the CM_ACCOUNT RVC DB record.
    /// </summary>
    public class DbCmAccount : DbRecordBase
    {
        public DbKey.CmAccountID CmAccountID;
        public DbKey.HierStrucID HierStrucID;
        public int ObjectNumber;
        public DbStringEntry Name;
        /// <summary>
        /// This default is only a placeholder until Create replaces it with a Bits built from the
        /// row's stored option bits; the three flag properties below read positions 1 to 3.
        /// </summary>
        public Bits OptionBits = new Bits(3);
        public string ReferenceCode;

        public bool Deactivated                                 { get { return OptionBits.CheckBit(1); } } 
        public bool ExcludeOnPaidIn                             { get { return OptionBits.CheckBit(2); } } 
        public bool ExcludeOnPaidOut                            { get { return OptionBits.CheckBit(3); } } 

        /// <summary>
        /// Matches the file name case-insensitively by upper-casing the argument, so "cm_account"
        /// also returns true; a null argument throws before any comparison is made.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CM_ACCOUNT") return true;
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
        /// Only a RawRecords.CM_ACCOUNT passed as source is mapped; a null or differently typed
        /// source throws DataStoreFailedException with PartNotFound for the CM_ACCOUNT file.
        /// </summary>
        internal static DbCmAccount Create(DataStoreClient ds, long cmAccountID, object source)
        {
            DbCmAccount result = new DbCmAccount();
            if (source is RawRecords.CM_ACCOUNT)
            {
                RawRecords.CM_ACCOUNT rec = (RawRecords.CM_ACCOUNT)source;
                result.CmAccountID = new DbKey.CmAccountID(rec.CmAccountID);
                result.HierStrucID = new DbKey.HierStrucID(rec.HierStrucID);
                result.ObjectNumber = rec.ObjectNumber;
                result.Name.Initialize(ds, rec.NameID);
                result.OptionBits = new Bits(rec.OptionBits);
                result.ReferenceCode = rec.ReferenceCode;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "CM_ACCOUNT", RawFileType.CM_ACCOUNT);
            }
            return result;
        }
    }
}
