/*
 * Handler signature that receives a PingerStats value when a pinger's state changes.
 */
namespace Elmetor.PosCore.Common.Classes
{
    public delegate void PingerStateChangeEvent(PingerStats stats);
}
