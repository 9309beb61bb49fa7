/*
 * Builds a DbRvcCheckNumberParameter from the CHECK_NUMBER_PARAMETER row of one hierarchy
 * structure, copying its keys and its MinCheck, MaxCheck and NextCheck values. The source argument
 * is unused. A missing row is not an error, and the new object is returned unfilled.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    class DbRvcCheckNumberParameterFactory
    {
        internal static DbRvcCheckNumberParameter Create(DataStoreClient ds, long id, object source)
        {
            var dbRvcCheckNumberParameter = new DbRvcCheckNumberParameter();
            var rec = ds.Find_CHECK_NUMBER_PARAMETER_By_HierStrucID(id);

            if (rec != null)
            {
                dbRvcCheckNumberParameter.ChkNumParamID = new DbKey.ChkNumParamID(rec.ChkNumParamID);
                dbRvcCheckNumberParameter.HierStrucID = new DbKey.HierStrucID(rec.HierStrucID);

                dbRvcCheckNumberParameter.MinCheck = rec.MinCheck;
                dbRvcCheckNumberParameter.MaxCheck = rec.MaxCheck;
                dbRvcCheckNumberParameter.NextCheck = rec.NextCheck;
           }

            return dbRvcCheckNumberParameter;
        }
    }
}
