using System;


namespace Plugins
{
    internal static class PluginConstants
    {
        /// <summary>
        /// Each Plugin should OVERRIDE this. Also the upper-case name of the POS process.
        /// </summary>
        public static String PluginName = "FOCUS";

        /// <summary>
        /// ID Separator (check + separator + seat)
        /// </summary>
        public static char ID_SEPARATOR = ':';

        /// <summary>
        /// Menu item price levels: level i is read from the configuration's "price_" + PriceNumbers[i]
        /// (index 0 is unused). PriceNumber 10, past the last level, is sent for items without a level.
        /// </summary>
        public static int[] PriceNumbers = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
    }
}
