#region Namespaces

using Elmetor.PosCore.Extensibility.Ops;
using System.Collections.Generic;

#endregion

namespace Elmetor.PosCore.Extensibility.Ops
{
    /// <summary>
    /// Event args used for monitoring when Ops tables change.
    /// </summary>
    [APIIgnoreClass()]
    public class OpsDatabaseTablesChangedEventArgs : OpsEventMonitorArgs
    {
        /// <summary>
        /// Gets a collection of tables along with the corresponding HierStrucID's that got updated.
        /// </summary>
        public IEnumerable<DatabaseTableData> TableData { get; private set; }

        /// <summary>
        /// The sequence is stored as given, neither copied nor checked. A null argument leaves
        /// TableData null, and a lazy query is re-enumerated on each read.
        /// </summary>
        public OpsDatabaseTablesChangedEventArgs(IEnumerable<DatabaseTableData> tableData )
            :base(OpsEventType.OpsDatabaseTablesChangedEvent)
        {
            TableData = tableData;
        }
    }
}
