using System;


namespace Plugins
{
    /// <summary>
    /// Fields are static and writable, not const, so any code can reassign them at runtime.
    /// </summary>
    internal static class PluginConstants
    {
        /// <summary>
        /// Each Plugin should OVERRIDE this
        /// </summary>
        public static String PluginName = "POSITOUCH";

        /// <summary>
        /// ID Separator
        /// </summary>
        public static char ID_SEPARATOR = ':';
    }
}
