/*
 * Holds a 64-entry set of tax-rate flags. Tax classes, tender media, discounts, service charges
 * and menu item classes use it to say which tax rates apply. The struct wraps a Bits value;
 * whenever that value is not Valid, Init swaps in a fresh 64-position Bits, and most members call
 * Init before reading or writing. The Initialize overloads set one position per non-zero tax index
 * taken from a list of raw rows. The comparison helpers find rates that another set has active but
 * this one does not.
 */
using System;
using Elmetor.PosCore.DataStore.RawRecords;


namespace Elmetor.PosCore.DataStore.DbRecords
{
    // a sequence of booleans specifying which tax rates are and are not used in the structure

    public struct TaxRates : IBits
    {
        /// <summary>
        /// Sized to NumTaxRates from the given bytes; the string and Bits constructors pass their
        /// source straight to Bits.
        /// </summary>
        public TaxRates(byte[] src)
        {
            m_bits = new Bits(NumTaxRates, src);
        }
        public TaxRates(string src)
        {
            m_bits = new Bits(src);
        }

        public TaxRates(Bits src)
        {
            m_bits = new Bits(src);
        }

        // Private Methods (1) 
        private void Init()
        {
            if (!m_bits.Valid)
            {
                m_bits = new Bits(NumTaxRates);
            }
        }
        /// <summary>
        /// If either side is not Valid, the result is an all-clear 64-rate set rather than a copy
        /// of the valid side; otherwise only rates active in both sets remain.
        /// </summary>
        public void Mask(TaxRates rates)
        {
            if (!m_bits.Valid || !rates.m_bits.Valid)
            {
                m_bits = new Bits(NumTaxRates);
                return;
            }
            m_bits = Bits.And(m_bits, rates.m_bits);
        }
        /// <summary>
        /// Unlike the TaxRates overload, this one runs neither Init nor a Valid check before
        /// combining.
        /// </summary>
        public void Mask(Bits rates)
        {
            m_bits = Bits.And(m_bits, rates);
        }
        /// <summary>
        /// Reads the first 64-bit word directly, with rate 1 at the most significant bit: rate 1
        /// tests 1 &lt;&lt; 63 and rate 64 tests 1 &lt;&lt; 0. It does not call Init.
        /// </summary>
        public bool RateIsActive(int rate1to64)
        {
            ulong thisbit = (ulong)1L << (64 - rate1to64);
            return (m_bits.m_data0 & thisbit) != 0;
        }

        internal void Initialize(DataStoreClient ds, DbTaxClass record, System.Collections.Generic.List<TAX_CLASS_TAX> list)
        {
            Init();
            // The TAX_CLASS_TAX (tax class) and TENDER_MEDIA_TAX_EXEMPT overloads call
            // ds.ReadTaxes before setting bits; the discount, service charge and menu item class
            // overloads do not.
            ds.ReadTaxes();
            foreach (TAX_CLASS_TAX r in list)
            {
                int taxIndex = r.TaxIndex;
                // A TaxIndex of 0 is skipped; any other value is set as a position, so index 3
                // sets rate 3. Bits already set are kept, so repeated calls accumulate.
                if (taxIndex != 0)
                {
                    SetBit(taxIndex);
                }
            }
        }

        internal void Initialize(DataStoreClient ds, DbTenderMedia record, System.Collections.Generic.List<TENDER_MEDIA_TAX_EXEMPT> list)
        {
            Init();
            ds.ReadTaxes();
            foreach (TENDER_MEDIA_TAX_EXEMPT r in list)
            {
                int taxIndex = r.TaxIndex;
                if (taxIndex != 0)
                {
                    SetBit(taxIndex);
                }
            }
        }

        internal void Initialize(DataStoreClient ds, DbDiscount record, System.Collections.Generic.List<TAX_CLASS_TAX> list)
        {
            Init();
            foreach (TAX_CLASS_TAX r in list)
            {
                int taxIndex = r.TaxIndex;
                if (taxIndex != 0)
                {
                    SetBit(taxIndex);
                }
            }
        }

        internal void Initialize(DataStoreClient ds, DbServiceCharge record, System.Collections.Generic.List<TAX_CLASS_TAX> list)
        {
            Init();
            foreach (TAX_CLASS_TAX r in list)
            {
                int taxIndex = r.TaxIndex;
                if (taxIndex != 0)
                {
                    SetBit(taxIndex);
                }
            }
        }

        internal void Initialize(DataStoreClient ds, DbMenuItemClass record, System.Collections.Generic.List<TAX_CLASS_TAX> list)
        {
            Init();
            foreach (TAX_CLASS_TAX r in list)
            {
                int taxIndex = r.TaxIndex;
                if (taxIndex != 0)
                {
                    SetBit(taxIndex);
                }
            }
        }

        /// <summary>
        /// Init may replace an invalid value, so even printing an instance can turn it into a valid
        /// all-clear set.
        /// </summary>
        public override string ToString()
        {
            Init();
            return m_bits.ToString();
        }

        /// <summary>
        /// Entry i-1 holds rate i, so tmp[0] is rate 1.
        /// </summary>
        internal bool[] ToBoolArray()
        {
            bool[] tmp = new bool[NumTaxRates];
            for (int i = 1; i <= NumTaxRates; i++)
            {
                tmp[i - 1] = RateIsActive(i);
            }
            return tmp;
        }
        /// <summary>
        /// Returns true as soon as some rate is clear here but active in taxRates. Example: this
        /// set has rates 1 and 3 and taxRates has 1 and 2, so rate 2 makes the result true. Only
        /// the first Math.Min of the two counts is compared.
        /// </summary>
        internal bool LookForAdditionalSetBits(TaxRates taxRates)
        {
            bool retval = false;

            int count = Math.Min(this.Count, taxRates.Count);
            for (int i = 0; i < count; ++i)
            {
                if (LookForAdditionalSetBit(i + 1, taxRates))
                {
                    retval = true;
                    break;
                }
            }

            return retval;
        }
        /// <summary>
        /// Uses the same test as LookForAdditionalSetBits but collects every matching rate; with
        /// the example above the result holds only rate 2. The result starts as a default value,
        /// and the Init inside SetBit gives it 64 positions.
        /// </summary>
        internal TaxRates GetAdditionalSetBits(TaxRates taxRates)
        {
            TaxRates retval = new TaxRates();

            int count = Math.Min(this.Count, taxRates.Count);
            for (int i = 0; i < count; ++i)
            {
                if (LookForAdditionalSetBit(i + 1, taxRates))
                {
                    retval.SetBit(i + 1);
                }
            }

            return retval;
        }
        /// <summary>
        /// rate1to64 is one-based, the same as in RateIsActive.
        /// </summary>
        internal bool LookForAdditionalSetBit(int rate1to64, TaxRates taxRates)
        {
            return (!this.RateIsActive(rate1to64) && taxRates.RateIsActive(rate1to64));
        }

        /// <summary>
        /// This and the bit operations after it all call Init first, so they also work on a default
        /// instance.
        /// </summary>
        public bool CheckBit(int position)
        {
            Init();
            return m_bits.CheckBit(position);
        }

        public void SetBit(int position)
        {
            Init();
            m_bits.SetBit(position);
        }
        public bool ToggleBit(int position)
        {
            Init();
            return m_bits.ToggleBit(position);
        }
        public void ResetBit(int position)
        {
            Init();
            m_bits.ResetBit(position);
        }
        public void SetAll()
        {
            Init();
            m_bits.SetAll();
        }
        public void ResetAll()
        {
            Init();
            m_bits.ResetAll();
        }
        public byte[] GetBytes()
        {
            Init();
            return m_bits.GetBytes();
        }

        public int Count
        {
            get
            {
                Init();
                return m_bits.Count;
            }
        }
        public bool AnyBitsSet
        {
            get
            {
                Init();
                return m_bits.AnyBitsSet;
            }
        }
        public bool AnyBitsClear
        {
            get
            {
                Init();
                return m_bits.AnyBitsClear;
            }
        }

        /// <summary>
        /// The only accessor here that does not call Init; it reports the wrapped value's state
        /// without repairing it first.
        /// </summary>
        public bool Valid
        {
            get
            {
                return m_bits.Valid;
            }
        }

        // Data Members 

        public static int NumTaxRates = 64;
        private Bits m_bits;
    }
}
