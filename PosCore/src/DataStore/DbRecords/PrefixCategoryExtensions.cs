/*
 * Sorts PrefixCategory values into groups. NO, ADD, DESCRIPTOR and SUB are standard, PLAIN and
 * RESET are function prefixes, and AnyDefinedPrefixType accepts both groups.
 */
using Elmetor.PosCore.DataStore.Driver;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Additional methods for interpreting prefix category enumerations
    /// </summary>
    /// <remarks>
    /// Extends PrefixCategory enum with methods via extension methods
    /// </remarks>
    public static class PrefixCategoryExtensions
    {
        public static bool StandardPrefix(this PrefixCategory e)
        {
            return ((e == PrefixCategory.NO) ||
                    (e == PrefixCategory.ADD) ||
                    (e == PrefixCategory.DESCRIPTOR) ||
                    (e == PrefixCategory.SUB));
        }

        /// <summary>
        /// True for the six values of the two groups. Any other value gives false.
        /// </summary>
        public static bool AnyDefinedPrefixType(this PrefixCategory e)
        {
            return (StandardPrefix(e) ||
                   (e == PrefixCategory.SUB) ||
                   (e == PrefixCategory.PLAIN) ||
                   (e == PrefixCategory.RESET));
        }

        /// <summary>
        /// The two values here are disjoint from the standard group, so no value is both a standard
        /// prefix and a function prefix.
        /// </summary>
        public static bool FunctionPrefixType(this PrefixCategory e)
        {
            return ( (e == PrefixCategory.PLAIN) ||
                     (e == PrefixCategory.RESET) 
                   );
        }

    }
}
