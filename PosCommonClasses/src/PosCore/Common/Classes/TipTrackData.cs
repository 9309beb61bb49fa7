/*
 * Holds one tip record: when it happened, the revenue center, the employee, tip and received
 * amounts, a transfer source, an editing employee, an error code and a bit field of flags. The
 * edit flag and the absolute total are worked out from the stored values, and ToString gives a
 * one-line summary.
 */
using System;
using SimphonyUtilities.Utility;

namespace Elmetor.PosCore.Common.Classes
{
    public class TipTrackData
    {
        public DateTime TransTime { get; set; }

        public long RvcDbId { get; set; }

        public long TransEmplDbId { get; set; }

        public bool IsDirect { get; set; }

        public decimal TipTotal { get; set; }

        public bool IsTipReceived { get; set; }

        public decimal AmountReceived { get; set; }

        public long XferFromEmployeeId { get; set; }

        public long EditingEmployeeId { get; set; }

        public long CGwErrorCodeLong { get; set; }

        public long Flags { get; set; }

        //************ NEW SPLIT TIP FIELDS ****************
        public static readonly long TIP_TOTAL_FLAG_EDIT = 0x1;

        /// <summary>
        /// True only when bit 0x1 of Flags is set, and any other bits are ignored; for example
        /// Flags 3 gives true and Flags 2 gives false.
        /// </summary>
        public bool TipEditRecord
        {
            get { return ((Flags & TIP_TOTAL_FLAG_EDIT) == TIP_TOTAL_FLAG_EDIT); }
        }

        // ************ END NEW SPLIT TIP FIELDS ****************

        public decimal AbsTipTotal
        {
            get
            {
                // Drops the sign, so a TipTotal of -5.00 reads as 5.00.
                return Math.Abs(TipTotal);
            }
        }

        public override string ToString()
        {
            string xferstring = XferFromEmployeeId.ToString();

            if (TipEditRecord)
            {
                xferstring = XferFromEmployeeId.ToString();
            }
            // For example TipTotal 12.50, TransEmplDbId 7 and XferFromEmployeeId 3 give "12.50 To
            // 7 From 3".
            return (TipTotal.ToString()
                + " To " + TransEmplDbId.ToString()
                + " From " + xferstring);
        }
    }
}
