/*
 * Builds a DbRvcAutofireParameter from the AUTOFIRE_PARAMETER record that belongs to a hierarchy
 * node. The id argument is a HierStrucID here, and the source argument is never read.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbRvcAutofireParameterFactory
    {
        internal static DbRvcAutofireParameter Create(DataStoreClient ds, long id, object source)
        {
            // This object is returned even when the lookup finds nothing. In that case it keeps
            // whatever its constructor set.
            DbRvcAutofireParameter dbParam = new DbRvcAutofireParameter();

            // don't throw an exception because we allow multiple params for different databases
            AUTOFIRE_PARAMETER param = ds.Find_AUTOFIRE_PARAMETER_By_HierStrucID(id);   // id is HierStrucID

            // No record is not treated as an error; the copy is simply skipped and the caller gets
            // an unpopulated object.
            if (param != null)
            {
                dbParam.AutofireParamID = new DbKey.AutofireParamID(param.AutofireParamID);
                dbParam.HierStrucID = new DbKey.HierStrucID(param.HierStrucID);
                dbParam.WorkstationID = new DbKey.WorkstationID(param.WorkstationID);
                dbParam.MaxChecks = param.MaxChecks;
                dbParam.TendMedID = new DbKey.TendMedID(param.TendMedID);
                dbParam.OptionBits = new Bits(param.OptionBits);
                dbParam.MaxDays = param.MaxDays;
                dbParam.EmployeeID = new DbKey.EmployeeID(param.EmployeeID);
                dbParam.BackupDelay = param.BackupDelay;
            }

            return dbParam;
        }
    }
}
