using System;

namespace Elmetor.PosCore.Extensibility.Ops
{
    /// <summary>
    ///     Provides additional detail about a reference entry detail in the guest check.
    /// </summary>
    [APIIgnoreClassAttribute]
    abstract public class ReferenceEntry : CheckDetailItem
    {
        /// <summary>
        ///     Gets the descriptor string stored with the reference entry.
        /// </summary>
        public abstract string Descriptor { get; }
        /// <summary>
        ///     Gets the identifier specific to the type of reference entry.
        /// </summary>
        public abstract Int32 SubTypeNum { get; }
    }
}
