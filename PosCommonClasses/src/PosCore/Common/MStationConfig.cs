/*
 * Holds a station's serial number and the employee IDs set for its two cash drawers.
 */
using System;
using Elmetor.PosCore.Common;
namespace Elmetor.PosCore.Common
{
    public class MStationConfig
    {
        public int cashDrawer1EmplID;
        public int cashDrawer2EmplID;
        public Int64 MStationSerialNum;
    }
}
