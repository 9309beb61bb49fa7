/*
 * Turns the posting parameter row for a hierarchy structure into a typed record: Create fetches it
 * through the client by hierarchy structure ID, copies the keys and AutoSvcChgGuests, and replaces
 * OptionBits from the raw value; each read-only property tests one PostingOptionBits flag.
 */
namespace Elmetor.PosCore.DataStore.DbRecords
{
    using System;
    using Elmetor.PosCore.DataStore.RawRecords;

    public class DbPropertyPostingParameter: DbRecordBase
    {
        #region Class Members

        public DbKey.PostParamID PostParamID;
        public DbKey.HierStrucID HierStrucID;
        public int AutoSvcChgGuests;

        /// <summary>
        /// This default set is only replaced in Create when a matching row is found.
        /// </summary>
        public Bits OptionBits = new Bits((int)PostingOptionBits.MaxFlags);

        #endregion

        #region Public Property

        /// <summary>
        /// Property names differ from their flag names, for example PostMiNetofVat reads postpino,
        /// so look up the enum member in the getter when tracing a setting.
        /// </summary>
        public bool PostMiNetofVat
        {
            get { return this.OptionBits.CheckBit((int)PostingOptionBits.postpino); }
        }
        public bool PostFoodCostNetOfItemDiscounts
        {
            get { return this.OptionBits.CheckBit((int)PostingOptionBits.postfcnet); }
        }
        public bool HostFinancialReportFormat
        {
            get { return this.OptionBits.CheckBit((int)PostingOptionBits.hostfin); }
        }
        public bool PostOfflineTransactionwithActualTransTime
        {
            get { return this.OptionBits.CheckBit((int)PostingOptionBits.postactual); }
        }
        public bool DoNotAutoTransferToCourier
        {
            get { return this.OptionBits.CheckBit((int)PostingOptionBits.noautoxfer); }
        }
        #endregion

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "POSTING_PARAMETER") return true;
            return false;
        }

        #region Dependency Injection Creation Method

        internal static DbPropertyPostingParameter Create(DataStoreClient ds, long id, object source)
        {
            DbPropertyPostingParameter retObj = new DbPropertyPostingParameter();
            
            var t = ds.Find_POSTING_PARAMETER_By_HierStrucID(id);
            // Without a matching row the record keeps default keys, zero AutoSvcChgGuests and the
            // default OptionBits, and is still returned rather than null.
            if (t != null)
            {
                retObj.PostParamID = new DbKey.PostParamID(t.PostParamID);
                retObj.HierStrucID = new DbKey.HierStrucID(t.HierStrucID);
                retObj.OptionBits = new Bits(t.OptionBits);
                retObj.AutoSvcChgGuests = t.AutoSvcChgGuests;
            }
            return retObj;
        }

        #endregion
    }
}
