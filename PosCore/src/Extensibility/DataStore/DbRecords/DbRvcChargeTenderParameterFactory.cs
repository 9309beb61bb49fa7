/*
 * Builds a DbRvcChargeTenderParameter from the CHARGE_TENDER_PARAMETER record found by the
 * HierStrucID passed as id. The source argument is ignored.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbRvcChargeTenderParameterFactory
    {
        internal static DbRvcChargeTenderParameter Create(DataStoreClient ds, long id, object source)
        {
            // The object is returned populated or not, so callers cannot tell a missing record
            // apart from a real one through an exception.
            DbRvcChargeTenderParameter dbParam = new DbRvcChargeTenderParameter();

            // don't throw an exception because we allow multiple params for different databases
            CHARGE_TENDER_PARAMETER param = ds.Find_CHARGE_TENDER_PARAMETER_By_HierStrucID(id);     // id is HierStrucID

            // When no record exists for the node, no field is assigned. Only the two IDs are
            // wrapped in DbKey types; each tender and charge object number is copied as a plain
            // value.
            if (param != null)
            {
                dbParam.ChgTendParamID = new DbKey.ChgTendParamID(param.ChgTendParamID);
                dbParam.HierStrucID = new DbKey.HierStrucID(param.HierStrucID);
                dbParam.CashTenderObjNum = param.CashTenderObjNum;
                dbParam.BankTenderObjNum = param.BankTenderObjNum;
                dbParam.CashDeclareTenderObjNum = param.CashDeclareTenderObjNum;
                dbParam.AutoSvcObjNum = param.AutoSvcObjNum;
                dbParam.CoverChgObjNum = param.CoverChgObjNum;
                dbParam.ReprintTenderObjNum = param.ReprintTenderObjNum;
                dbParam.SuspendOrderTenderObjNum = param.SuspendOrderTenderObjNum;
                dbParam.CreditCardTenderObjNum = param.CreditCardTenderObjNum;
                dbParam.KdsGuestCheckTenderObjNum = param.KdsGuestCheckTenderObjNum;
            }

            return dbParam;
        }
    }
}
