using Elmetor.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore
{
}
