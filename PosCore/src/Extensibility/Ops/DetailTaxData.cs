using System;

namespace Elmetor.PosCore.Extensibility.Ops
{
    /// <summary>
    ///     Provides information about calculated tax for a detail item.
    /// </summary>
    [APIIgnoreClassAttribute]
    abstract public class DetailTaxData
    {
        /// <summary>
        ///     Gets the number of configured tax rates.
        /// </summary>
        public abstract Int32 NumTaxRates { get; }

        /// <summary>
        ///     Gets an array of <see cref="DetailTaxDataPerRate"/> objects containing all 
        ///     tax rates configured in this revenue center.
        /// </summary>
        /// <seealso cref="GetActiveTaxRateData"/>
        public abstract DetailTaxDataPerRate[] GetAllTaxRateData();

        /// <summary>
        ///     Gets an array of <see cref="DetailTaxDataPerRate">tax rates</see> applied to this item.
        /// </summary>
        public abstract DetailTaxDataPerRate[] GetActiveTaxRateData();

        /// <summary>
        ///     Gets the default taxable value before any taxes are applied.
        /// </summary>
        public abstract decimal TaxForgivenTotal { get; }

        /// <summary>
        ///     Gets whether or not this item will have tax calculated on it.
        /// </summary>
        public abstract bool NonTaxable { get; }

        /// <summary>
        ///     Gets the sum of all tax calculated by all applicable tax rates.
        /// </summary>
        public abstract decimal Total { get; }
    }
}
