/*
 * Represents a deposit line on a check and keeps its deposit data in a CGwDepositInfo record. The
 * line shows on the display, guest check, customer receipt and journal. It can always be voided
 * and supports seats. When it is copied for a void or a negated copy, the deposit and refund
 * amounts both change sign. CompareDeposit ignores that sign, so a voided copy still matches the
 * deposit it came from.
 */
using System;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.Common.Primitives;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.TotalsPosting;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbDepositDetail : CheckDetailItem
    {
        /// <summary>
        /// Holds the deposit id, the amounts and the customer contact fields. CopyFrom fills it
        /// from another detail, and CompareDeposit reads it.
        /// </summary>
        internal CGwDepositInfo Data = new CGwDepositInfo();

        public DbDepositDetail()
        {
            // Marks the detail as a deposit, so code that switches on DetailType handles it as
            // one.
            DetailType = DtlType.DtlDepositType;
        }

        
        public override bool PrintsOnThisDevice(EDevice device)
        {
            // Only these four device types return true. Every other device returns false.
            switch (device)
            {
                case EDevice.PL_DISPLAY:   // ALWAYS prints on displays, they just don't print
                case EDevice.PL_GST_CHK:
                case EDevice.PL_CUST_RCPT:   // Drops through to 'JOURNAL'
                case EDevice.PL_JOURNAL:
                    return true;
            }
            return false;
        }

        public override bool TypeIsVoidable()
        {
            return true;
        }

        /// <summary>
        /// Return if this thing supports the SumToSeat option
        /// </summary>
        public override bool SupportsSeats
        {
            get { return true; }
        }

        public override void CopyFrom(CheckDetailItem sourceIn, CopyItemParameters copyParams)
        {
            var source = sourceIn as DbDepositDetail;
            base.CopyFrom(sourceIn, copyParams);

            // The sign change below runs after the deposit data is brought over, so it acts on the
            // values just taken from the source.
            ConvertCheck.CopyDepositData(Data, source.Data);

            if (copyParams.IsVoid || copyParams.NegateAmounts)
            {
                // A void or negated copy turns a deposit of 25.00 into -25.00 and a refund of
                // 10.00 into -10.00.
                Data.mDepositAmount = -Data.mDepositAmount;
                Data.mRefundAmount = -Data.mRefundAmount;
            }
        }

        public bool CompareDeposit(DbDepositDetail depDtl)
        {
            // Compares the deposit id, the absolute deposit amount, the first and last name, the
            // address and both phone numbers. The refund amount is not compared. Because of
            // Math.Abs, a detail of -25.00 matches one of 25.00 when the id and customer fields
            // are the same.
            if (Data.mDepositId == depDtl.Data.mDepositId && Math.Abs(Data.mDepositAmount) == Math.Abs(depDtl.Data.mDepositAmount) &&
                Data.mFirstname == depDtl.Data.mFirstname && Data.mLastname == depDtl.Data.mLastname && Data.mAddress== depDtl.Data.mAddress 
                && Data.mPhoneNumber1 == depDtl.Data.mPhoneNumber1 && Data.mPhoneNumber2 == depDtl.Data.mPhoneNumber2)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
