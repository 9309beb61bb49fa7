using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.DataStore;

namespace Elmetor.PosCore.DataStore
{
public partial class DataStoreClient
{
}
}
