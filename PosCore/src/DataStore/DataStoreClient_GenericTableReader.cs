using Elmetor.EGatewayHandlerCommon;
using Elmetor.DataStore;

namespace Elmetor.PosCore.DataStore
{
}
