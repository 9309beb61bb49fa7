using Elmetor.PosCore.Common;
using Elmetor.PosCore.Extensibility;

namespace Elmetor.PosCore.Extensibility.SIM
{
}
