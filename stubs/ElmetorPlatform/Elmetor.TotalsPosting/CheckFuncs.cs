// Stand-in for the posting service's check functions: deposit states and local check numbering (per revenue center, within a range, in memory).
using System;
using System.Collections.Generic;
using Elmetor.LES.EGateway;

namespace Elmetor.TotalsPosting
{
    public enum CGwDepositStatus
    {
        QUOTE = 0,
        ACTIVE = 1,
        APPLIED = 2,
        REFUNDED = 3,
    }

    public static class CheckFuncs
    {
        private static readonly Dictionary<int, int> sLastCheckNumber = new Dictionary<int, int>();

        /// <summary>Hands out the next check number of the revenue center, wrapping from max back to min.</summary>
        public static CGwErrorCode GenerateCheckNumberLocal(object connection, object dbSettings, int revCtrId, out int checkNumber,
            bool increment, long workstationId, int minCheckNumber, int maxCheckNumber)
        {
            lock (sLastCheckNumber)
            {
                int last;
                if (!sLastCheckNumber.TryGetValue(revCtrId, out last) || last < minCheckNumber || last >= maxCheckNumber)
                {
                    last = minCheckNumber - 1;
                }
                checkNumber = last + 1;
                if (increment)
                {
                    sLastCheckNumber[revCtrId] = checkNumber;
                }
            }
            return CGwErrorCode.CGWERR_SUCCESS;
        }
    }
}
