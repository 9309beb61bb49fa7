/*
 * Status event markers with explicit values 1 and 2; zero matches neither.
 */
namespace Elmetor.PosCore.Common.Classes
{
    public enum DTOStatusEventFlags
    {
        ManualOverrideByUser = 1,
        ProductionStatusOutOfOrder = 2
    }
}
