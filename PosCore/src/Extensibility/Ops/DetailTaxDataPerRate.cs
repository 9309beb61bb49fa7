using System;

namespace Elmetor.PosCore.Extensibility.Ops
{
    /// <summary>
    ///     Provides information about calculated tax for a detail item.
    /// </summary>
    [APIIgnoreClassAttribute]
    abstract public class DetailTaxDataPerRate
    {
        /// <summary>
        ///     Gets the index of the configured tax rate.
        /// </summary>
        public abstract Int32 Index { get; }
        
        /// <summary>
        ///     Gets the tax amount calculated by this configured tax rate.
        /// </summary>
        /// <returns>The tax amount.</returns>
        public abstract decimal Tax { get; }

        /// <summary>
        ///     Gets the amount of the tax calculated by this configured tax rate.
        /// </summary>
        /// <returns> The tax amount.</returns>
        public abstract decimal Taxable { get; }


        /// <summary>
        ///     Gets whether or not this configured tax rate applies to this item in this check (true or false).
        /// </summary>
        public abstract bool Applied { get; }

        /// <summary>
        ///     Gets whether or not this configured tax rate applies is inclusive (true or false).
        /// </summary>
        public abstract bool Inclusive { get; }

        /// <summary>
        ///     String representing tax name.
        /// </summary>
        public abstract string TaxLabel { get; }
    }
}
