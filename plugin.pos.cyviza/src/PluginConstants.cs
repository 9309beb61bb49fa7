using NLog;
using System;

namespace Plugins
{
    internal static class PluginConstants
    {

        public static String PluginName = "CYVIZA";

        /// <summary>
        /// Maximum number of levels supported in items and subitems in the POS.
        /// </summary>
        public static int MAX_ITEM_LEVELS = 20;

        /// <summary>
        /// Character that joins the parts of a composite identifier.
        /// </summary>
        public static char ID_SEPARATOR = ':';
    }
}
