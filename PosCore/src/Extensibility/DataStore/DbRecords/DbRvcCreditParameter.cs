/*
 * Holds a revenue center's credit card settings: a 21-position bit set with 19 named flags, a
 * saved batch count, and links to a merchant configuration and a workstation. Every flag is a
 * read-only property over OptionBits, so flags change only by changing the bit set.
 */
#region

using System;
using CommonUtilities;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

#endregion

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbRvcCreditParameter : DbRecordBase
    {
        public DbKey.CredParamID CredParamID = new DbKey.CredParamID(); // Link
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID(); // Link

        /// <summary>
        /// Positions run from 1 to 21; positions 6 and 16 have no property in this class.
        /// </summary>
        public Bits /* 21 */ OptionBits = new Bits(21);

        public bool PcntSecondary
        {
            get { return OptionBits.CheckBit(1); }
        }

        public bool AmtSecondary
        {
            get { return OptionBits.CheckBit(2); }
        }

        public bool PrintVoucher2ndAuth
        {
            get { return OptionBits.CheckBit(3); }
        }

        public bool Prompt2ndVoucher
        {
            get { return OptionBits.CheckBit(4); }
        }

        public bool NoChgTipEst
        {
            get { return OptionBits.CheckBit(5); }
        }

        /// <summary>
        /// Numbering skips 6 here, so read each property's position from its own getter rather than
        /// inferring it from declaration order.
        /// </summary>
        public bool Print2Vouchers
        {
            get { return OptionBits.CheckBit(7); }
        }

        public bool IgnoreAllFloorLimits
        {
            get { return OptionBits.CheckBit(8); }
        }

        /// <summary>
        /// The leading underscore lets the name start with a digit, which a C# identifier cannot
        /// do.
        /// </summary>
        public bool _3cSvcCodeOnVoucher
        {
            get { return OptionBits.CheckBit(9); }
        }

        public bool TotalOnVoucher
        {
            get { return OptionBits.CheckBit(10); }
        }

        public bool Print2HhtVouchers
        {
            get { return OptionBits.CheckBit(11); }
        }

        public bool No2ndVoucherTrlr
        {
            get { return OptionBits.CheckBit(12); }
        }

        public bool No2ndHhtVoucherTrlr
        {
            get { return OptionBits.CheckBit(13); }
        }

        public bool PrintCcVouchBgnd
        {
            get { return OptionBits.CheckBit(14); }
        }

        public bool FullDriverData
        {
            get { return OptionBits.CheckBit(15); }
        }

        /// <summary>
        /// Position 16 is skipped the same way as 6.
        /// </summary>
        public bool PrntAutogratOnVoucher
        {
            get { return OptionBits.CheckBit(17); }
        }

        public bool QuickpayNoVoucher
        {
            get { return OptionBits.CheckBit(18); }
        }

        public bool UseOfflineLimitWhileCaOffline
        {
            get { return OptionBits.CheckBit(19); }
        }

        public bool EnableNoSignatureLineOnCCVoucherTrailer
        {
            get { return OptionBits.CheckBit(20); }
        }

        public bool PrintCardBalance
        {
            get { return OptionBits.CheckBit(21); }
        }

        public int SavedBatches = 0;

        public DbKey.MerchantConfigID MerchantConfigID = new DbKey.MerchantConfigID();
        public DbKey.WorkstationID WorkstationID = new DbKey.WorkstationID();

        // ReSharper disable once RedundantAssignment
        public static bool ReferencesFile(string args)
        {
            // Database files referenced by this record...
            if (args.ToUpper() == "CREDIT_PARAMETER")
            {
                // Only CREDIT_PARAMETER reaches here; the merchant configuration and workstation
                // keys do not add their files to this check.
                return true;
            }

            return false;
        }
    }
}
