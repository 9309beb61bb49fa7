/*
 * Turns the credit parameter row for a hierarchy structure into a typed record whose options are
 * read through boolean properties. Create looks the row up through the data store client by
 * hierarchy structure ID, copies the keys and SavedBatches, and replaces OptionBits with a Bits
 * built from the raw option value. Each property then tests one CredParamOptionBits flag in that
 * set, so the properties reflect whatever Create loaded, or the default set when no row was found.
 */
namespace Elmetor.PosCore.DataStore.DbRecords
{
    using System;
    using Elmetor.PosCore.DataStore.RawRecords;

    public class DbPropertyCreditParameter: DbRecordBase
    {
        #region Class Members

        public DbKey.CredParamID CredParamID;
        public DbKey.HierStrucID HierStrucID;
        public int SavedBatches;
        public DbKey.MerchantConfigID MerchantConfigID;
        public DbKey.WorkstationID WorkstationID;
        
        /// <summary>
        /// The default set is built from the MaxFlags enum value; Create discards it and builds a
        /// new set when a row is found.
        /// </summary>
        public Bits OptionBits = new Bits((int)CredParamOptionBits.MaxFlags);

        #endregion
        #region Public Property

        /// <summary>
        /// Each property below is read-only and calls CheckBit with one enum member; changing a
        /// setting means changing OptionBits, not the property.
        /// </summary>
        public bool PcntSecondary
        {
            get { return this.OptionBits.CheckBit((int)CredParamOptionBits.secondary_auth_as_pcnt); }
        }
        public bool AmtSecondary
        {
            get { return this.OptionBits.CheckBit((int)CredParamOptionBits.secondary_auth_as_amt); }
        }
        public bool PrintVoucher2ndAuth
        {
            get { return this.OptionBits.CheckBit((int)CredParamOptionBits.print_voucher_for_2nd_auth); }
        }
        public bool Prompt2ndVoucher
        {
            get { return this.OptionBits.CheckBit((int)CredParamOptionBits.prompt_for_2nd_voucher); }
        }        
        public bool NoChgTipEst
        {
            get { return this.OptionBits.CheckBit((int)CredParamOptionBits.no_chgtip_est); }
        }        
        public bool Print2Vouchers
        {
            get { return this.OptionBits.CheckBit((int)CredParamOptionBits.print_2_vouchers); }
        }
        public bool IgnoreAllFloorLimits
        {
            get { return this.OptionBits.CheckBit((int)CredParamOptionBits.ignore_all_floor_limits); }
        }
        /// <summary>
        /// The leading underscore is required because a C# identifier cannot start with a digit.
        /// </summary>
        public bool _3cSvcCodeOnVoucher
        {
            get { return this.OptionBits.CheckBit((int)CredParamOptionBits.svc_code_3c_on_voucher); }
        }
        public bool TotalOnVoucher
        {
            get { return this.OptionBits.CheckBit((int)CredParamOptionBits.total_on_voucher); }
        }
        public bool Print2HhtVouchers
        {
            get { return this.OptionBits.CheckBit((int)CredParamOptionBits.print_2_hht_vouchers); }
        }
        public bool No2ndVoucherTrlr
        {
            get { return this.OptionBits.CheckBit((int)CredParamOptionBits.no_2nd_voucher_trailer); }
        }
        public bool No2ndHhtVoucherTrlr
        {
            get { return this.OptionBits.CheckBit((int)CredParamOptionBits.no_2nd_hht_voucher_trailer); }
        }
        public bool PrintCcVouchBgnd
        {
            get { return this.OptionBits.CheckBit((int)CredParamOptionBits.print_cc_vouch_bgnd); }
        }
        public bool FullDriverData
        {
            get { return this.OptionBits.CheckBit((int)CredParamOptionBits.full_driver_data); }
        }
        public bool PrntAutogratOnVoucher
        {
            get { return this.OptionBits.CheckBit((int)CredParamOptionBits.print_autograt_on_voucher); }
        }
        public bool QuickpayNoVoucher
        {
            get { return this.OptionBits.CheckBit((int)CredParamOptionBits.quickpay_no_voucher); }
        }
        public bool UseOfflineLimitWhileCaOffline
        {
            get { return this.OptionBits.CheckBit((int)CredParamOptionBits.use_offline_limit_while_ca_offline); }
        }   
        public bool EnableNoSignatureLineOnCCVoucherTrailer
        {
            get { return this.OptionBits.CheckBit((int)CredParamOptionBits.enable_no_signature_line_on_voucher_trailer); }
        }
        public bool PrintCardBalance
        {
            get { return this.OptionBits.CheckBit((int)CredParamOptionBits.print_card_balance_on_voucher); }
        }
        #endregion

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CREDIT_PARAMETER") return true;
            return false;
        }

        #region Dependency Injection Creation Method

        /// <summary>
        /// The row is fetched by passing id to the credit parameter lookup by hierarchy structure
        /// ID.
        /// </summary>
        internal static DbPropertyCreditParameter Create(DataStoreClient ds, long id, object source)
        {
            DbPropertyCreditParameter retObj = new DbPropertyCreditParameter();
            
            var t = ds.Find_CREDIT_PARAMETER_By_HierStrucID(id);
            // When no row matches, the new record is returned with default keys, zero SavedBatches
            // and the default OptionBits rather than null, so a null test on the result cannot
            // detect a missing row.
            if (t != null)
            {
                retObj.CredParamID = new DbKey.CredParamID(t.CredParamID);
                retObj.HierStrucID = new DbKey.HierStrucID(t.HierStrucID);
                // Rebuilding OptionBits from the raw value makes every property above reflect the
                // stored flags.
                retObj.OptionBits = new Bits(t.OptionBits);
                retObj.SavedBatches = t.SavedBatches;
                retObj.MerchantConfigID = new DbKey.MerchantConfigID(t.MerchantConfigID);
                retObj.WorkstationID = new DbKey.WorkstationID(t.WorkstationID);
            }
            return retObj;
        }

        #endregion
    }
}
