/*
 * Holds one tax breakpoint row: its key, hierarchy key, the key of its tax, a second breakpoint
 * key, an index and the breakpoint value. RepeatTaxBrkPtID has the same key type as TaxBrkPtID.
 * ReferencesFile recognises TAX_BREAKPOINT in any case.
 */
namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    using Ms.Utilities.Object;
    using Ms.Utilities.Primitives;
    using static DbKey;

    public class DbTaxBreakpoint : DbRecordBase
    {
        //SEMANTIC: compliant(2013-11-29)
        public DbKey.TaxBrkPtID TaxBrkPtID = new DbKey.TaxBrkPtID();
        //SEMANTIC: compliant(2013-11-29)
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        //SEMANTIC: compliant(2013-11-26)
        public DbKey.TaxID TaxID = new DbKey.TaxID();
        //SEMANTIC: compliant(2013-11-29)
        public DbKey.TaxBrkPtID RepeatTaxBrkPtID = new DbKey.TaxBrkPtID();
        //BrkPtIndex smallint not null,
        public int BrkPtIndex;
        //Breakpoint  money not null
        public int Breakpoint;


        //Regenerated: 2013-12-05
        //Due to Elmetor.PosCore.Data.Interfaces.EDb.IDbTypeRecords.ReferencesFile(String args)
        public static bool ReferencesFile(string args)
        {
            switch (args.ToUpper())
            {
                default:
                    return false;
                case "TAX_BREAKPOINT":
                    return true;
            }
        }
    }
}
