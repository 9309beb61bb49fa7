/*
 * Creates a DbTaxBreakpoint from a raw TAX_BREAKPOINT record, passed as source or fetched by
 * taxBrkPtID, with its keys, owning tax, index, breakpoint value and repeat link.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;


namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbTaxBreakpointFactory
    {
        internal static DbTaxBreakpoint Create(DataStoreClient ds, int taxBrkPtID, object source)
        {
            DbTaxBreakpoint result = new DbTaxBreakpoint();

            Elmetor.PosCore.Extensibility.DataStore.RawRecords.TAX_BREAKPOINT TAX_BREAKPOINT = null;
            // Only a source of the raw type skips the store. Otherwise a null from the lookup
            // throws PartNotFound tagged with the TAX_BREAKPOINT file type.
            if (source is Elmetor.PosCore.Extensibility.DataStore.RawRecords.TAX_BREAKPOINT)
                TAX_BREAKPOINT = (Elmetor.PosCore.Extensibility.DataStore.RawRecords.TAX_BREAKPOINT)source;
            else if ((TAX_BREAKPOINT = ds.Find_TAX_BREAKPOINT_By_TaxBrkPtID(taxBrkPtID)) == null)
            {
                string message = "'Find_TAX_BREAKPOINT_By_TaxBrkPtID( taxBrkPtID )' called with " + taxBrkPtID;
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.TAX_BREAKPOINT);
            }

            result.TaxBrkPtID = new DbKey.TaxBrkPtID(TAX_BREAKPOINT.TaxBrkPtID);
            result.HierStrucID = new DbKey.HierStrucID(TAX_BREAKPOINT.HierStrucID);
            result.TaxID = new DbKey.TaxID(TAX_BREAKPOINT.TaxID);
            result.BrkPtIndex = TAX_BREAKPOINT.BrkPtIndex;
            result.Breakpoint = TAX_BREAKPOINT.Breakpoint;
            // RepeatTaxBrkPtID is wrapped in the same key type as the record's own ID, so it names
            // another row of this table.
            result.RepeatTaxBrkPtID = new DbKey.TaxBrkPtID(TAX_BREAKPOINT.RepeatTaxBrkPtID);

            return result;
        }
    }
}
