/*
 * Builds a DbRvcPostingParameter from the POSTING_PARAMETER record that belongs to the HierStrucID
 * passed as id. The source argument is ignored.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbRvcPostingParameterFactory
    {
        internal static DbRvcPostingParameter Create(DataStoreClient ds, long id, object source)
        {
            // This object is returned even when no record exists, and in that case it is left
            // unpopulated.
            DbRvcPostingParameter dbParam = new DbRvcPostingParameter();

            // don't throw an exception because we allow multiple params for different databases
            POSTING_PARAMETER param = ds.Find_POSTING_PARAMETER_By_HierStrucID(id);     // id is HierStrucID

            // If a record is found, its two keys, the option bits, the guest setting and the
            // carry-over day count are copied.
            if (param != null)
            {
                dbParam.PostParamID = new DbKey.PostParamID(param.PostParamID);
                dbParam.HierStrucID = new DbKey.HierStrucID(param.HierStrucID);
                dbParam.OptionBits = new Bits(param.OptionBits);
                dbParam.AutoSvcChgGuests = param.AutoSvcChgGuests;
                dbParam.CarryOverDays = param.CarryOverDays;
            }

            return dbParam;
        }
    }
}
