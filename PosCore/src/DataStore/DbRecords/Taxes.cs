/*
 * Holds 64 tax rate slots. Slot n, counted from 1, is stored at array position n-1, and each
 * slot's Index is fixed at construction. SetTaxes fills slots from TAX rows by their 1-based
 * TaxIndex and links each filled slot to the data store and to this object. SetTaxBreakpoints is
 * called from TaxRateDef.Breakpoints and writes breakpoint values and repeat ranges into the slots
 * whose TaxID matches.
 */
using System;
using System.Collections.Generic;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class Taxes
    {
        public const Byte NUM_TAX_RATES = 64;

        public const int CANADIAN_GST_RATE_INDEX = 0;
        public const int CANADIAN_PST1_RATE_INDEX = 1;
        public const int CANADIAN_PST2_RATE_INDEX = 2;

        public TaxRateDef[] TaxRate = new TaxRateDef[NUM_TAX_RATES];

        public Taxes()
        {
            for (int i = 0; i < NUM_TAX_RATES; i++)
            {
                // Every slot exists from construction, so slots with no TAX row stay at default
                // values with TaxID 0 and TaxType 0.
                TaxRate[i] = new TaxRateDef(i + 1);
            }
        }

        internal void
        SetTaxParm
        (
              DataStoreClient ds
            , DbTaxParameters record
            , TAX_PARAMETER parm
        )
        {
        }

        internal void
        SetTaxes
        (
              DataStoreClient ds
            , DbTaxParameters record
            , List<TAX> list
        )
        {
            foreach (TAX raw in list)
            {
                // TaxIndex is 1-based; a value of 0 or above 64 throws IndexOutOfRangeException.
                TaxRateDef rate = TaxRate[raw.TaxIndex - 1];

                rate.StartAmount = raw.Amount;
                rate.Percentage = raw.Percentage;
                rate.TaxLabel = raw.TaxCodes;
                rate.TaxType = (ETaxType)raw.TaxType;
                rate.TaxID = raw.TaxID;
                rate.HierStrucID = raw.HierStrucID;
                rate.Name.Initialize(ds, raw.NameID);
                // Only slots filled here get DS and Parent set, and Breakpoints relies on both for
                // breakpoint taxes.
                rate.DS = ds;
                rate.Parent = this;
                rate.TaxLabel = raw.TaxCodes;
            }
        }

        internal void
        SetTaxBreakpoints
        (
            List<DbTaxBreakpoint> list
        )
        {
            Dictionary<int, TaxRateDef> dictionary = new Dictionary<int, TaxRateDef>();

            foreach (TaxRateDef rate in TaxRate)
            {
                // Slots with TaxID 0 are left out; two slots with the same nonzero TaxID would
                // make Add throw.
                if (rate.TaxID == 0)
                {
                    continue;
                }
                dictionary.Add(rate.TaxID, rate);
            }

            Dictionary<int, int> dict = new Dictionary<int, int>();

            // The first pass stores each breakpoint at BrkPtIndex-1. A row with a nonzero
            // RepeatTaxBrkPtID marks the end of the repeat range and records the ID of the row
            // where the range starts.
            foreach (DbTaxBreakpoint raw in list)
            {
                TaxRateDef rate;

                if (dictionary.TryGetValue(raw.TaxID, out rate))
                {
                    rate.Breakpoints[raw.BrkPtIndex - 1] = raw.Breakpoint;
                    if (raw.RepeatTaxBrkPtID != 0)
                    {
                        rate.RepeatEndIndex = raw.BrkPtIndex;
                        dict.Add(raw.RepeatTaxBrkPtID, raw.TaxID);
                    }
                }
            }

            // The second pass finds each row whose TaxBrkPtID was recorded as a repeat start. For
            // example, a row at index 5 that points to ID 11, where ID 11 is the row at index 2,
            // gives RepeatEndIndex 5 and RepeatStartIndex 2.
            foreach (DbTaxBreakpoint raw in list)
            {
                int taxId;
                TaxRateDef rate;

                if (dict.TryGetValue(raw.TaxBrkPtID, out taxId))
                {
                    if (dictionary.TryGetValue(raw.TaxID, out rate))
                    {
                        rate.RepeatStartIndex = raw.BrkPtIndex;
                    }
                }
            }
        }
    }
}
