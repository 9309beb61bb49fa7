/*
 * Loads the TMS_PARAMETER row for one hierarchy structure into a DbRvcTmsParameter. This matches
 * the TMS block filled by the revenue center parameter factory.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    class DbRvcTmsParameterFactory
    {
        internal static DbRvcTmsParameter Create(DataStoreClient ds, long id, object source)
        {
            var dbRvcTmsParameter = new DbRvcTmsParameter();
            var rec = ds.Find_TMS_PARAMETER_By_HierStrucID(id);

            // Interface, operator and workstation references become typed keys, and the option
            // bits are wrapped in Bits. No row means an unfilled object, not an error, and source
            // is ignored.
            if (rec != null)
            {
                dbRvcTmsParameter.TmsParamID = new DbKey.TmsParamID(rec.TmsParamID);
                dbRvcTmsParameter.HierStrucID = new DbKey.HierStrucID(rec.HierStrucID);

                dbRvcTmsParameter.InterfaceID = new DbKey.InterfaceID(rec.InterfaceID);
                dbRvcTmsParameter.OptionBits = new Bits(rec.OptionBits);
                dbRvcTmsParameter.OperatorID = new DbKey.OperatorID(rec.OperatorID);
                dbRvcTmsParameter.WorkstationID = new DbKey.WorkstationID(rec.WorkstationID);
            }

            return dbRvcTmsParameter;
        }
    }
}
