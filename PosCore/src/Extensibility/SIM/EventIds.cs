/*
 * A single event identifier, Confirm, tagged with its string form through StringValue.
 */
using Elmetor.PosCore.Common.Classes;

namespace Elmetor.PosCore.Extensibility.SIM
{
    public enum EventIds
    {
        [StringValue("confirm")]
        Confirm
    }
}
