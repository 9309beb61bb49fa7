/***********************************************************
*   DbStoredValueSettings
        StoredValue system configuration 
***********************************************************/
using wsDataStoreTaskLib;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Stored value configuration taken from one STORED_VALUE_CONFIG record. It has the same shape
    /// and bit layout as DbLoyaltySettings, but reads its own file.
    /// </summary>
    public class DbStoredValueSettings : DbRecordBase
    {
        public DbKey.StoredValueConfigID StoredValueConfigID;
        public DbKey.HierStrucID HierStrucID;
        public int ObjectNumber;
        /// <summary>
        /// Held as a raw StringNumberID key, not resolved. The class has no GetName override, so
        /// callers get only the key.
        /// </summary>
        public DbKey.StringNumberID NameID;
        /// <summary>
        /// This default is replaced in Create by the record's bits. The accessors below read bits 1
        /// through 7.
        /// </summary>
        public Bits OptionBits = new Bits(7);
 
        /// <summary>
        /// Case-insensitive match on STORED_VALUE_CONFIG only; a null args throws
        /// NullReferenceException.
        /// </summary>
        public static bool ReferencesFile(string args)
        {

            if (args.ToUpper() == "STORED_VALUE_CONFIG")
            {
                return true;
            }
            return false;
        }

        override public int GetObjectNumber()
        {
            return ObjectNumber;
        }

        override public bool SupportsObjectNumber()
        {
            return true;
        }

        /// <summary>
        /// The storedValueConfigID argument is not read. Any source type other than
        /// STORED_VALUE_CONFIG throws DataStoreFailedException with PartNotFound.
        /// </summary>
        internal static DbStoredValueSettings Create(DataStoreClient ds, long storedValueConfigID, object source)
        {
            var newRec = new DbStoredValueSettings();

            if (source is STORED_VALUE_CONFIG)
            {

                var record = (STORED_VALUE_CONFIG)source;

                newRec.StoredValueConfigID = new DbKey.StoredValueConfigID(record.StoredValueConfigID);
                newRec.HierStrucID = new DbKey.HierStrucID(record.HierStrucID);
                newRec.ObjectNumber = record.ObjectNumber;
                newRec.NameID = new DbKey.StringNumberID(record.NameID);
                newRec.OptionBits = new Bits(record.OptionBits);
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "STORED_VALUE_CONFIG", RawFileType.STORED_VALUE_CONFIG);
            }

  
            return newRec;
        }

        /// <summary>
        /// Bit 1. The bit order matches DbLoyaltySettings, so a change to one layout usually needs
        /// checking against the other.
        /// </summary>
        public bool SupportOfflineTransactions { get { return OptionBits.CheckBit(1); } }

        public bool AlwaysPrintStoredValueResults { get { return OptionBits.CheckBit(2); } }

        public bool NeverDisplayStoredValueResults { get { return OptionBits.CheckBit(3); } }

        public bool ShowVoidOnGuestCheck { get { return OptionBits.CheckBit(4); } }

        public bool RemoveStoredValueResultsPrintButton { get { return OptionBits.CheckBit(5); } }

        public bool RemoveGuestNameLookupButton { get { return OptionBits.CheckBit(6); } }

        /// <summary>
        /// Bit 7 is the last bit with an accessor.
        /// </summary>
        public bool RemovePhoneNumberLookupButton { get { return OptionBits.CheckBit(7); } }


    }
}
