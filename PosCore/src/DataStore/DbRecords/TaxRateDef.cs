/*
 * Describes one tax rate slot held by Taxes. The slot's type and percentage decide whether it is
 * enabled, inclusive, add-on or exemptable. For breakpoint taxes, the breakpoint table is loaded
 * lazily through DS and Parent; Taxes.SetTaxes sets both of these, so it must run before
 * Breakpoints is read for a BPOINT rate. IsValidBreakpointProgramming caches its first answer.
 */
using System;
using System.Collections.Generic;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class TaxRateDef
    {
        public const Byte NUM_BREAKPOINT_ENTRIES = 32;

        public int Index;
        public ETaxType TaxType;
        public int TaxID;
        public Int64 HierStrucID;
        public DbStringEntry Name;
        public decimal Percentage;
        public decimal StartAmount;
        public int RepeatStartIndex;
        public int RepeatEndIndex;
        public string TaxLabel;

        internal Elmetor.PosCore.DataStore.DataStoreClient DS;
        internal Taxes Parent;

        /// <summary>
        /// The second flag records that a check has run; the first flag holds its result and stays
        /// false when any check fails.
        /// </summary>
        private bool mIsValidBreakpointProgramming;
        private bool mCheckedBreakpointProgramming;

        public TaxRateDef()
        {
        }

        public bool IsInclusiveTax
        {
            get { return (TaxType == ETaxType.VAT); }
        }

        public bool IsSurcharge
        {
            get { return (TaxType == ETaxType.SURCHARGE); }
        }

        /// <summary>
        /// A rate is enabled when its type is not the zero value and its percentage is not zero, or
        /// when it is a breakpoint tax whose repeat range holds a nonzero breakpoint. For example,
        /// a BPOINT rate at 0% is enabled only through the breakpoint test.
        /// </summary>
        public bool IsEnabled
        {
            get
            {
                return (false
                  || ((TaxType != 0) && (Percentage != 0.0m))
                  || ((TaxType == ETaxType.BPOINT) && IsValidBreakpointProgramming())
                  );
            }
        }

        public bool IsAddOn
        {
            get
            {
                return ((TaxType == ETaxType.FLAT) || (TaxType == ETaxType.BPOINT));
            }
        }

        /// <summary>
        /// Inclusive (VAT) rates can never be exempted, even when they are enabled.
        /// </summary>
        public bool IsExemptable
        {
            get { return (IsEnabled && !IsInclusiveTax); }
        }

        /// <summary>
        /// The checks run in a fixed order. A zero type is never posted. A breakpoint type depends
        /// on its breakpoint programming. A surcharge is always posted. Any nonzero percentage is
        /// posted. Only a zero-percent rate of some other type falls back to the caller's flag, so
        /// a FLAT rate at 0% posts exactly when bPostTaxableSalesWhenTaxRateZero is true.
        /// </summary>
        public bool IsEnabledForPosting(bool bPostTaxableSalesWhenTaxRateZero)
        {
            if (TaxType == 0)
            {
                return (false);
            }

            if (TaxType == ETaxType.BPOINT)
            {
                return (IsValidBreakpointProgramming());
            }
            if (TaxType == ETaxType.SURCHARGE)
            {
                return (true);
            }

            if (Percentage != 0.0m)
            {
                return (true);
            }

            return (bPostTaxableSalesWhenTaxRateZero);
        }

        public TaxRateDef(int index)
        {
            Index = index;
        }

        private int[] m_Breakpoints;

        /// <summary>
        /// The 32-entry array is assigned before loading, because SetTaxBreakpoints writes into it
        /// through this same property. The nested read returns the already assigned array instead
        /// of loading again. Non-breakpoint rates get an all-zero array and no data store read.
        /// </summary>
        public Int32[] Breakpoints
        {
            get
            {
                if (m_Breakpoints != null)
                {
                    return m_Breakpoints;
                }

                m_Breakpoints = new Int32[NUM_BREAKPOINT_ENTRIES];

                if (TaxType != ETaxType.BPOINT)
                {
                    return m_Breakpoints;
                }

                List<DbTaxBreakpoint> list = DS.ReadTaxBreakpoints(new DbKey.TaxID(TaxID));
                Parent.SetTaxBreakpoints(list);

                return m_Breakpoints;
            }
        }

        /// <summary>
        /// Replaces the table directly and skips the data store load, so a later read of
        /// Breakpoints returns this array.
        /// </summary>
        public void TestSetBreakpoints(Int32[] breakpoints)
        {
            m_Breakpoints = breakpoints;
        }

        public override string ToString()
        {
            return ("TaxID=" + TaxID + ", "
              + "Index=" + Index + ", "
              + "TaxType=" + TaxType.ToString() + ", "
              + "Name=[" + Name.ToString() + "]"
              );
        }

        /// <summary>
        /// The checked flag is set before any test, so a failing first result is also cached and
        /// later calls return false without testing again.
        /// </summary>
        public bool IsValidBreakpointProgramming()
        {
            if (mCheckedBreakpointProgramming)
            {
                return mIsValidBreakpointProgramming;
            }
            mCheckedBreakpointProgramming = true;

            // Reading Breakpoints here comes before the repeat indexes are used, because for a
            // breakpoint tax that read can run SetTaxBreakpoints, which sets RepeatStartIndex and
            // RepeatEndIndex.
            if (Breakpoints == null)
            {
                return false;
            }

            // The repeat indexes are 1-based. RepeatStartIndex 3 and RepeatEndIndex 5 check array
            // positions 2 to 4. An unset start of 0 gives -1 and fails the start test below.
            int startPos = RepeatStartIndex - 1;
            int endPos = RepeatEndIndex - 1;

            if (endPos < 0) return false;

            if (endPos > Breakpoints.GetUpperBound(0)) return false;

            if (startPos > endPos) return false;

            if (startPos < 0) return false;

            bool validBreakpoint = false;

            for (int index = startPos; index <= endPos; index++)
            {
                if (Breakpoints[index] != 0)
                {
                    validBreakpoint = true;
                    break;
                }
            }

            if (!validBreakpoint)
            {
                return false;
            }

            mIsValidBreakpointProgramming = true;
            return true;
        }
    }
}
