/*
 * Maps a raw TAX record, given as source or fetched by taxID, into a DbTax with its index, name,
 * type, percentage, amount, change set object number, report group and tax codes.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbTaxFactory
    {
        internal static DbTax Create(DataStoreClient ds, int taxID, object source)
        {
            DbTax result = new DbTax();

            Elmetor.PosCore.Extensibility.DataStore.RawRecords.TAX TAX = null;
            // A raw TAX source is used directly. With null or any other object the record is
            // looked up, and a miss throws PartNotFound.
            if (source is Elmetor.PosCore.Extensibility.DataStore.RawRecords.TAX)
                TAX = (Elmetor.PosCore.Extensibility.DataStore.RawRecords.TAX)source;
            else if ((TAX = ds.Find_TAX_By_TaxID(taxID)) == null)
            {
                string message = "'Find_TAX_By_TaxID( taxID )' called with " + taxID;
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.TAX);
            }

            result.TaxID = new DbKey.TaxID(TAX.TaxID);
            result.HierStrucID = new DbKey.HierStrucID(TAX.HierStrucID);
            result.TaxIndex = TAX.TaxIndex;
            // Name is initialised in place from the store, so the new DbTax must already hold a
            // Name object.
            result.Name.Initialize(ds, TAX.NameID);
            result.TaxType = TAX.TaxType;
            result.Percentage = TAX.Percentage;
            result.Amount = TAX.Amount;
            result.ChangeSetObjNum = TAX.ChangeSetObjNum;
            result.ReportGroup = TAX.ReportGroup;
            result.TaxCodes = TAX.TaxCodes;

            return result;
        }
    }
}
