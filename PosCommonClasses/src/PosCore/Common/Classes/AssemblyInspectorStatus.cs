/*
 * Result codes for an assembly inspection; Success is 0, the default.
 */
namespace Elmetor.PosCore.Common.Classes
{
    public enum AssemblyInspectorStatus
    {
        Success,
        DeserializationFailed,
        WriteOutputFailed,
        Exception,
    }
}
