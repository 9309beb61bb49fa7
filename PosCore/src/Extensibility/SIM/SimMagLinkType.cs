/*
 * Public enum of link states. ML_NO_LINK is set to 0, and the next three members take 1, 2 and 3.
 */
using System.Xml.Serialization;

namespace Elmetor.PosCore.Extensibility.SIM
{
    public enum SimMagLinkType
    {
        ML_NO_LINK = 0,
        ML_IS_LINKED,
        ML_IS_FIRST_LINK,
        ML_IS_LAST_LINK,
    }
}
