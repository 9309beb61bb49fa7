/*
 * Shared constants for the plugin: its name and a separator character for IDs.
 */
namespace Plugins
{
    internal static class PluginConstants
    {
        public static string PluginName = "SQUIRREL";

        public static char ID_SEPARATOR = ':';
    }
}
