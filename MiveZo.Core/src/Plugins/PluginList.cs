/*
 * Describes loaded plugins and collects them in a dictionary keyed by string.
 */
using System;
using System.Collections.Generic;

namespace Plugins
{
    public class PluginInfo
    {
        public string Name;
        public string LibraryName;
        public string Description;
        public string Version;
        public string Copyright;
        public IPosController PosPlugin;
        public IDataCollector DataCollectPlugin;

        /// <summary>
        /// Text fields start empty rather than null, and both plugin references stay null until
        /// they are set.
        /// </summary>
        public PluginInfo()
        {
            Name = "";
            LibraryName = "";
            Description = "";
            Version = "";
            Copyright = "";
            PosPlugin = null;
            DataCollectPlugin = null;
        }
    }

    /// <summary>
    /// A Dictionary subtype that adds no behaviour: Add throws on a duplicate key, while the
    /// indexer replaces the entry.
    /// </summary>
    public class PluginList : Dictionary<string, PluginInfo>
    {
        public PluginList() : base()
        {

        }
    }
}
