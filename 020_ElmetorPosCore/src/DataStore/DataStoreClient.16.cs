using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.DataStore;

namespace Elmetor.PosCore.DataStore
{
public partial class DataStoreClient
{
    private IDataStore m_DbDataStore;
    private long m_PropertyHierStrucID;
    /// <summary>
    /// When true, every read bypasses the store's own caching and goes straight to the database.
    /// </summary>
    private bool _LiveDatabaseReads = false;
    /// <summary>
    /// Static, so the logging level is shared by every client instance.
    /// </summary>
    private static int m_AccessorLoggingLevel;
}
}
