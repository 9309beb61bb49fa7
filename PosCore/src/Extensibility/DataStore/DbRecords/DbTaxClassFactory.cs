/*
 * Builds a DbTaxClass from a raw TAX_CLASS record, given as source or fetched by taxClassID. It
 * then hands every TAX_CLASS_TAX row for that class to the class's Taxes collection.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;
using System.Collections.Generic;


namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbTaxClassFactory
    {
        internal static DbTaxClass Create( DataStoreClient ds, int taxClassID, object source )
        {
            DbTaxClass result = new DbTaxClass();

            Elmetor.PosCore.Extensibility.DataStore.RawRecords.TAX_CLASS TAX_CLASS = null;
            // A raw TAX_CLASS source avoids the store. Otherwise a missing record throws
            // PartNotFound before any tax links are looked up.
            if (source is Elmetor.PosCore.Extensibility.DataStore.RawRecords.TAX_CLASS)
                TAX_CLASS = (Elmetor.PosCore.Extensibility.DataStore.RawRecords.TAX_CLASS) source;
            else if ((TAX_CLASS = ds.Find_TAX_CLASS_By_TaxClassID( taxClassID )) == null)
            {
               string message = "'Find_TAX_CLASS_By_TaxClassID( taxClassID )' called with " + taxClassID;
               throw new DataStoreFailedException( DataStoreStatus.PartNotFound, message, RawFileType.TAX_CLASS );
            }

            result.TaxClassID     = new DbKey.TaxClassID( TAX_CLASS.TaxClassID );
            result.HierStrucID    = new DbKey.HierStrucID( TAX_CLASS.HierStrucID );
            result.ObjectNumber   = TAX_CLASS.ObjectNumber;
            result.Name.Initialize( ds, TAX_CLASS.NameID );

           // The tax links are fetched by the taxClassID argument, not by the ID of the record in
           // hand.
           List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.TAX_CLASS_TAX> rawTaxClassTax = ds.Find_TAX_CLASS_TAX_List_By_TaxClassID(taxClassID);

            // Taxes must already exist on the result. It receives the store, the owning class and
            // the raw links, and that call comes last so the class fields are set first.
            result.Taxes.Initialize(ds, result, rawTaxClassTax);

            return result;
        }
    }
}
