/*
 * Holds the fixed identifiers for banquet prompt display text, each a string equal to its own
 * field name, and exposes them as one list. ConfigurablePrompts builds the list on its first call
 * and caches it in a static field. Every later call returns that same instance, so a caller that
 * changes the list changes what all later callers receive.
 */
namespace Elmetor.PosCore.Common
{
    using System.Collections.Generic;


    /// <summary>
    /// Simple class to hold display text identifiers needed by prompts
    /// </summary>
    public sealed class BanquetPrompts
    {
        /// <summary>
        /// The private constructor blocks instances, since every member is static.
        /// </summary>
        private BanquetPrompts() { }
        public static readonly string Organization = "Organization";
        public static readonly string Acct = "Acct";
        public static readonly string CustName = "CustName";
        public static readonly string CustAddress1 = "CustAddress1";
        public static readonly string CustAddress2 = "CustAddress2";
        public static readonly string CustCity = "CustCity";
        public static readonly string State = "State";
        public static readonly string Zip = "Zip";
        public static readonly string Date = "Date";
        public static readonly string Time = "Time";
        public static readonly string Event = "Event";
        public static readonly string Salesperson = "Salesperson";
        public static readonly string Maitred = "Maitred";
        public static readonly string Guarantee = "Guarantee";

        /// <summary>
        /// Stays null until the first ConfigurablePrompts call fills it.
        /// </summary>
        private static List<string> cprompts;
        public static List<string> ConfigurablePrompts()
        {
            if (cprompts != null)
                return cprompts;

            // The entries keep the order in which the fields are declared, Organization first and
            // Guarantee last, fourteen in all.
            cprompts = new List<string>
                {
                    Organization
                    , Acct
                    , CustName
                    , CustAddress1
                    , CustAddress2
                    , CustCity
                    , State
                    , Zip
                    , Date
                    , Time
                    , Event
                    , Salesperson
                    , Maitred
                    , Guarantee
                };
            return cprompts;
        }

    }
}
