/*
 * Builds a DbRvcTaxParameter from the TAX_PARAMETER record that belongs to the HierStrucID passed
 * as id. The source argument is ignored, and a missing record leaves the returned object
 * unpopulated.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbRvcTaxParameterFactory
    {
        internal static DbRvcTaxParameter Create(DataStoreClient ds, long id, object source)
        {
            DbRvcTaxParameter dbParam = new DbRvcTaxParameter();

            // don't throw an exception because we allow multiple params for different databases
            TAX_PARAMETER param = ds.Find_TAX_PARAMETER_By_HierStrucID(id); // id is HierStrucID

            // Nothing is assigned unless the lookup returns a record.
            if (param != null)
            {
                dbParam.TaxParamID = new DbKey.TaxParamID(param.TaxParamID);
                dbParam.HierStrucID = new DbKey.HierStrucID(param.HierStrucID);
                // Three separate option columns each get their own Bits wrapper, so their flags
                // stay independent of one another.
                dbParam.OptionBits = new Bits(param.OptionBits);
                dbParam.ForeignOptionBits = new Bits(param.ForeignOptionBits);
                dbParam.VatPrintOptionBits = new Bits(param.VatPrintOptionBits);
            }

            return dbParam;
        }
    }
}
