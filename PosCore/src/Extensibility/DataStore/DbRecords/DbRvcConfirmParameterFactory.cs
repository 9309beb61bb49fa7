/*
 * Builds a DbRvcConfirmParameter from the CONFIRM_PARAMETER record that belongs to the HierStrucID
 * passed as id. The source argument is never read.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbRvcConfirmParameterFactory
    {
        internal static DbRvcConfirmParameter Create(DataStoreClient ds, long id, object source)
        {
            // This object is returned even when nothing is found, so a missing record yields an
            // unpopulated object rather than an exception.
            DbRvcConfirmParameter dbParam = new DbRvcConfirmParameter();

            // don't throw an exception because we allow multiple params for different databases
            CONFIRM_PARAMETER param = ds.Find_CONFIRM_PARAMETER_By_HierStrucID(id);     // id is HierStrucID

            // Every assignment below depends on a record being found; with none, they are all
            // skipped together.
            if (param != null)
            {
                dbParam.ConfirmParamID = new DbKey.ConfirmParamID(param.ConfirmParamID);
                dbParam.HierStrucID = new DbKey.HierStrucID(param.HierStrucID);
                // The raw option integer is wrapped in Bits, while the limits, timeouts and day
                // counts that follow are copied as plain values.
                dbParam.OptionBits = new Bits(param.OptionBits);
                dbParam.MaxGuest = param.MaxGuest;
                dbParam.MaxCheckPrint = param.MaxCheckPrint;
                dbParam.PopUpTimeout = param.PopUpTimeout;
                dbParam.DaysAdjustClsdChk = param.DaysAdjustClsdChk;
                dbParam.DaysReopenClsdChk = param.DaysReopenClsdChk;
                dbParam.EmpLockDuration = param.EmpLockDuration;
                dbParam.EmpLockSchStartTime = param.EmpLockSchStartTime;
                dbParam.WorkstationReportsDefaultView = param.WorkstationReportsDefaultView;
                dbParam.HoldFireWarningTime = param.HoldFireWarningTime;
                dbParam.DaysReprintClsdChk = param.DaysReprintClsdChk;
            }

            return dbParam;
        }
    }
}
