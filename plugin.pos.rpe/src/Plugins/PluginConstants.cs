using System;

namespace Plugins
{
    internal static class PluginConstants
    {
        public static string PluginName = "RPE";
        /// <summary>
        /// Joins the invoice number and the seat index of a ticket id ("1234:2").
        /// </summary>
        public static char ID_SEPARATOR = ':';
        /// <summary>
        /// LineItem.ParentId of a top-level line, as text.
        /// </summary>
        public static readonly string ParentRoot = Guid.Empty.ToString();
    }
}
