/*
 * Holds the 64 tax rate definitions for a tax parameter record and fills them from raw tax and
 * breakpoint rows. SetTaxes must run before SetTaxBreakpoints, since breakpoints are matched to
 * rates through the TaxID values that SetTaxes writes.
 */
using System.Collections.Generic;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class Taxes
    {
        public const byte NUM_TAX_RATES = 64;
        public TaxRateDef[] TaxRate = new TaxRateDef[Taxes.NUM_TAX_RATES];

        public Taxes()
        {
            // Every slot is created up front, so indexing TaxRate never yields null.
            for (int i = 0; i < Taxes.NUM_TAX_RATES; i++)
            {
                TaxRate[i] = new TaxRateDef();
            }
        }

        internal void SetTaxParm(DataStoreClient ds, DbTaxParameters record, RawRecords.TAX_PARAMETER parm)
        {
        }

        internal void SetTaxes(DataStoreClient ds, DbTaxParameters record, List<RawRecords.TAX> list)
        {
            foreach(var entry in list)
            {
                // TaxIndex is 1-based: index 3 fills TaxRate[2], while 0 or anything above 64
                // throws IndexOutOfRangeException.
                TaxRateDef t = this.TaxRate[entry.TaxIndex - 1];

                t.StartAmount = entry.Amount;
                t.Percentage  = entry.Percentage;
                t.TaxType     = (ETaxType) entry.TaxType;
                t.TaxID       = entry.TaxID;
                t.Name.Initialize(ds, entry.NameID);
            }
        }

        internal void SetTaxBreakpoints(DataStoreClient ds, DbTaxParameters record, List<RawRecords.TAX_BREAKPOINT> list )
        {
            // build TaxIndex/BreakpointID list

            Dictionary<int, TaxRateDef> dict = new Dictionary<int, TaxRateDef>();
            foreach (TaxRateDef taxRateDef in this.TaxRate)
            {
                if (taxRateDef.TaxID != 0)
                {
                    // Add throws if two rates share a TaxID.
                    dict.Add(taxRateDef.TaxID, taxRateDef);
                }
            }

            // repeat list
            Dictionary<int, int> repeatList = new Dictionary<int, int>();   // repeat break point ID / tax ID

            foreach(var entry in list)
            {
                // find TaxIndex
                TaxRateDef taxRateDef;
                if (dict.TryGetValue(entry.TaxID, out taxRateDef))
                {
                    // BrkPtIndex is 1-based over 32 slots, so index 1 fills Breakpoints[0].
                    taxRateDef.Breakpoints[entry.BrkPtIndex - 1] = entry.Breakpoint;
                    // A row pointing at another breakpoint marks itself as the repeat end and
                    // records the target's breakpoint ID; Add throws if two rows point at the same
                    // target.
                    if (entry.RepeatTaxBrkPtID != 0)
                    {
                        taxRateDef.RepeatEndIndex = entry.BrkPtIndex;
                        repeatList.Add(entry.RepeatTaxBrkPtID, entry.TaxID);
                    }
                }
            }

            // second pass to find RepeatStart
            foreach (var entry in list)
            {
                int taxID;
                TaxRateDef taxRateDef;

                // A second pass is needed because the target row may come before the row that
                // refers to it. Example: a rate whose breakpoint 5 repeats from breakpoint 3 ends
                // with RepeatStartIndex 3 and RepeatEndIndex 5.
                if (repeatList.TryGetValue(entry.TaxBrkPtID, out taxID) && dict.TryGetValue(entry.TaxID, out taxRateDef))
                {
                    taxRateDef.RepeatStartIndex = entry.BrkPtIndex;
                }
            }
       }
    }
}
