/*
 * Builds a DbRvcDTOParameter from the DTO_PARAMETER row of one hierarchy structure. This is the
 * same copy the revenue center parameter factory makes for its DTO block.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    class DbRvcDTOParameterFactory
    {
        internal static DbRvcDTOParameter Create(DataStoreClient ds, long id, object source)
        {
            var dbRvcDTOParameter = new DbRvcDTOParameter();
            var rec = ds.Find_DTO_PARAMETER_By_HierStrucID(id);

            // When no row is found, the object comes back unfilled rather than raising, and source
            // is never read.
            if (rec != null)
            {
                dbRvcDTOParameter.DTOParamID = new DbKey.DTOParamID(rec.DTOParamID);
                dbRvcDTOParameter.HierStrucID = new DbKey.HierStrucID(rec.HierStrucID);

                dbRvcDTOParameter.OptionBits = new Bits(rec.OptionBits);
                dbRvcDTOParameter.DeliveryOrdTypeIndex = rec.DeliveryOrdTypeIndex;
                dbRvcDTOParameter.TakeoutOrdTypeIndex = rec.TakeoutOrdTypeIndex;
                dbRvcDTOParameter.CurbsideOrdTypeIndex = rec.CurbsideOrdTypeIndex;
            }

            return dbRvcDTOParameter;
        }
    }
}
