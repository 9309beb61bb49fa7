/*
 * Loads the credit settings for one hierarchy node from CREDIT_PARAMETER, looked up by
 * HierStrucID. The stored option word is exposed through named boolean properties, each of which
 * tests one bit number. When no row exists, Create returns an object with default fields instead
 * of throwing, so callers then see the 21-bit default OptionBits.
 */
using System;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.PosCore.Interop;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbRvcCreditParameter : DbRecordBase
    {
        public DbKey.CredParamID CredParamID;
        public DbKey.HierStrucID HierStrucID;
        /// <summary>
        /// The width of 21 matches the highest bit number read below. The properties use numbers 1
        /// to 21, and no property reads bit 6 or bit 16.
        /// </summary>
        public Bits OptionBits = new Bits(21);
        public int SavedBatches;
        public DbKey.MerchantConfigID MerchantConfigID;
        public DbKey.WorkstationID WorkstationID;

        public bool PcntSecondary { get { return (OptionBits.CheckBit(1)); } }
        public bool AmtSecondary { get { return (OptionBits.CheckBit(2)); } }
        public bool PrintVoucher2ndAuth { get { return (OptionBits.CheckBit(3)); } }
        public bool Prompt2ndVoucher { get { return (OptionBits.CheckBit(4)); } }
        public bool NoChgTipEst { get { return (OptionBits.CheckBit(5)); } }

        public bool Print2Vouchers { get { return (OptionBits.CheckBit(7)); } }
        public bool IgnoreAllFloorLimits { get { return (OptionBits.CheckBit(8)); } }
        /// <summary>
        /// The leading underscore is needed because a C# identifier cannot start with a digit.
        /// </summary>
        public bool _3cSvcCodeOnVoucher { get { return (OptionBits.CheckBit(9)); } }
        public bool TotalOnVoucher { get { return (OptionBits.CheckBit(10)); } }
        public bool Print2HhtVouchers { get { return (OptionBits.CheckBit(11)); } }
        public bool No2ndVoucherTrlr { get { return (OptionBits.CheckBit(12)); } }

        public bool No2ndHhtVoucherTrlr { get { return (OptionBits.CheckBit(13)); } }
        public bool PrintCcVouchBgnd { get { return (OptionBits.CheckBit(14)); } }
        public bool FullDriverData { get { return (OptionBits.CheckBit(15)); } }

        public bool PrntAutogratOnVoucher { get { return (OptionBits.CheckBit(17)); } }
        public bool QuickpayNoVoucher { get { return (OptionBits.CheckBit(18)); } }

        public bool UseOfflineLimitWhileCaOffline { get { return (OptionBits.CheckBit(19)); } }
        public bool EnableNoSignatureLineOnCCVoucherTrailer { get { return (OptionBits.CheckBit(20)); } }
        public bool PrintCardBalance { get { return (OptionBits.CheckBit(21)); } }

        public static bool ReferencesFile(string args)
        {
            return args.ToUpper() == "CREDIT_PARAMETER";
        }

        internal static DbRvcCreditParameter Create(DataStoreClient ds, long id, object source)
        {
            DbRvcCreditParameter credit = new DbRvcCreditParameter();

            // Create does not read source; id is passed as the HierStrucID to search on.
            CREDIT_PARAMETER rawRecord = ds.Find_CREDIT_PARAMETER_By_HierStrucID(id);
            if (rawRecord != null)
            {
                credit.CredParamID = new DbKey.CredParamID(rawRecord.CredParamID);
                credit.HierStrucID = new DbKey.HierStrucID(rawRecord.HierStrucID);
                // This replaces the default bits, so from here every property reads the stored
                // value.
                credit.OptionBits = new Bits(rawRecord.OptionBits);
                credit.SavedBatches = rawRecord.SavedBatches;
                credit.MerchantConfigID = new DbKey.MerchantConfigID(rawRecord.MerchantConfigID);
                credit.WorkstationID = new DbKey.WorkstationID(rawRecord.WorkstationID);
            }

            return credit;
        }
    }
}
