/***********************************************************
*   DbLoyaltySettings
        Loyalty system configuration 
***********************************************************/
using wsDataStoreTaskLib;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Loyalty configuration taken from one LOYALTY_CONFIG record: an object number, a name key,
    /// and seven option flags read through the properties below.
    /// </summary>
    public class DbLoyaltySettings : DbRecordBase
    {
        public DbKey.LoyaltyConfigID LoyaltyConfigID;
        public DbKey.HierStrucID HierStrucID;
        public int ObjectNumber;
        /// <summary>
        /// Held as a raw StringNumberID key rather than a resolved DbStringEntry. The class has no
        /// GetName or SupportsName override, so any name text has to be looked up from this key.
        /// </summary>
        public DbKey.StringNumberID NameID;
        /// <summary>
        /// This default is replaced in Create by the record's bits. The seven accessors read bits 1
        /// through 7.
        /// </summary>
        public Bits OptionBits = new Bits(7);
 
        /// <summary>
        /// Case-insensitive match on LOYALTY_CONFIG only; a null args throws.
        /// </summary>
        public static bool ReferencesFile(string args)
        {

            if (args.ToUpper() == "LOYALTY_CONFIG")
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
        /// The loyaltyConfigID argument is not read. A source that is not a LOYALTY_CONFIG throws
        /// PartNotFound.
        /// </summary>
        internal static DbLoyaltySettings Create(DataStoreClient ds, long loyaltyConfigID, object source)
        {
            var newRec = new DbLoyaltySettings();

            if (source is LOYALTY_CONFIG)
            {

                var record = (LOYALTY_CONFIG)source;

                newRec.LoyaltyConfigID = new DbKey.LoyaltyConfigID(record.LoyaltyConfigID);
                newRec.HierStrucID = new DbKey.HierStrucID(record.HierStrucID);
                newRec.ObjectNumber = record.ObjectNumber;
                newRec.NameID = new DbKey.StringNumberID(record.NameID);
                newRec.OptionBits = new Bits(record.OptionBits);
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "LOYALTY_CONFIG", RawFileType.LOYALTY_CONFIG);
            }

  
            return newRec;
        }

        /// <summary>
        /// Each accessor reads one bit through CheckBit: bit 1 here, then bits 2 to 7 in order on
        /// the following properties.
        /// </summary>
        public bool SupportOfflineTransactions { get { return OptionBits.CheckBit(1); } }

        public bool AlwaysPrintLoyaltyResults { get { return OptionBits.CheckBit(2); } }

        public bool NeverDisplayLoyaltyResults { get { return OptionBits.CheckBit(3); } }

        public bool ShowVoidOnGuestCheck { get { return OptionBits.CheckBit(4); } }

        public bool RemoveLoyaltyResultsPrintButton { get { return OptionBits.CheckBit(5); } }

        public bool RemoveGuestNameLookupButton { get { return OptionBits.CheckBit(6); } }

        /// <summary>
        /// Bit 7 is the last bit with an accessor.
        /// </summary>
        public bool RemovePhoneNumberLookupButton { get { return OptionBits.CheckBit(7); } }


    }
}
