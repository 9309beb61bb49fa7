/*
 * Carries one charge tender parameter row: two key objects created with the record, so neither is
 * null on a new instance, plus plain integer object numbers that start at 0. ReferencesFile is a
 * static name test that needs no instance state.
 */
using System;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbRvcChargeTenderParameter : DbRecordBase
    {
        /// <summary>
        /// Upper-cases args before an exact match, so mixed case passes and a null args throws.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CHARGE_TENDER_PARAMETER")
            {
                return true;
            }
            return false;
        }

        public DbKey.ChgTendParamID ChgTendParamID = new DbKey.ChgTendParamID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();

        public int CashTenderObjNum;
        public int BankTenderObjNum;
        public int CashDeclareTenderObjNum;
        public int AutoSvcObjNum;
        public int CoverChgObjNum;
        public int ReprintTenderObjNum;
        public int SuspendOrderTenderObjNum;
        public int CreditCardTenderObjNum;
        public int KdsGuestCheckTenderObjNum;
    }
}
