/*
 * Holds one record that links a check detail to an order device. ReferencesFile matches only
 * CHECK_DETAIL_ORDER_DEVICE, in any letter case.
 */
using System;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbCheckDetailOrderDevice : DbRecordBase
    {
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CHECK_DETAIL_ORDER_DEVICE")
            {
                return true;
            }
            return false;
        }

        public DbKey.CheckDetailOrdDvcID CheckDetailOrdDvcID = new DbKey.CheckDetailOrdDvcID(); //formerly ck_dtl_or_dv_id
        /// <summary>
        /// A plain long, unlike the DbKey-typed ID above.
        /// </summary>
        public long CheckDetailID;
        public int OrdDvcIndex;
    }

}
