/*
 * Shared static values: the plugin name, a service total label and a colon separator for
 * identifiers.
 */
using System;

namespace Plugins
{
    static class PluginConstants
    {
        public static string PluginName = "ELMETOR_SIMPHONY";
        public static string SERVICE_TOTAL_NAME = "Service";
        public static Char ID_SEPARATOR = ':';
    }
}
