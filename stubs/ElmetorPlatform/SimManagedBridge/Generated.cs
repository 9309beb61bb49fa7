// Stand-in namespace for the vendor's SimManagedBridge types; the bridge itself works on PosCore's SimExecutionContext, so it lives in PosCore (src/Extensibility/SIM/SimManagedBridge.cs).
namespace SimManagedBridge
{
}
