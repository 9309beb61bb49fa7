/*
 * Status codes: Uninitialized is 0, ER_WS is 1 and ER_CAPS is 2.
 */
namespace Elmetor.PosCore.Common.Classes 
{
    public enum ERStatus
    {
        Uninitialized = 0,
        ER_WS = 1,
        ER_CAPS = 2
    }
}
