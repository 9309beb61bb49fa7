using System;

namespace Elmetor.PosCore.Common.Classes
{
    /// <summary>
    /// Shift of one employee or cashier as returned by the shift sync; ShiftInfoTypeEnum indexes
    /// the request data and the returned array.
    /// </summary>
    public class ShiftInfo
    {
        public enum ShiftInfoTypeEnum
        {
            CheckEmployee = 0,
            TransEmployee,
            CheckCashier,
            TransCashier,
            RVC,
            Pos,
            Max
        }

        public int ShiftNumber;
        public int RevCtrID;
        public int JobID;
        public DateTime LastIncUTC;
    }
}
