/*
 * Builds a DbRvcCreditParameter from the CREDIT_PARAMETER record that belongs to the HierStrucID
 * passed as id. The source argument is ignored.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbRvcCreditParameterFactory
    {
        internal static DbRvcCreditParameter Create(DataStoreClient ds, long id, object source)
        {
            // This object is returned whether or not a record exists.
            DbRvcCreditParameter dbParam = new DbRvcCreditParameter();

            // don't throw an exception because we allow multiple params for different databases
            CREDIT_PARAMETER param = ds.Find_CREDIT_PARAMETER_By_HierStrucID(id);   // id is HierStrucID

            // With no record, no field is set. With one, MerchantConfigID and WorkstationID are
            // wrapped as DbKey types alongside the two record keys.
            if (param != null)
            {
                dbParam.CredParamID = new DbKey.CredParamID(param.CredParamID);
                dbParam.HierStrucID = new DbKey.HierStrucID(param.HierStrucID);
                dbParam.OptionBits = new Bits(param.OptionBits);
                dbParam.SavedBatches = param.SavedBatches;
                dbParam.MerchantConfigID = new DbKey.MerchantConfigID(param.MerchantConfigID);
                dbParam.WorkstationID = new DbKey.WorkstationID(param.WorkstationID);
            }

            return dbParam;
        }
    }
}
