/*
 * Holds the flags and authorization data that steer how an item record is copied, with condiments,
 * fees and extra detail copied by default. The SetFor methods preset flag combinations for a void
 * or for a copy of a void.
 */
using Elmetor.PosCore.DataStore.DbEnums;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class CopyItemParameters
    {
        public bool IsVoid;
        public bool CopyCondiments = true;
        public bool CopyFees = true;
        public bool CopyKdsLink;
        public bool NegateAmounts;
        public bool KeepDetailLink;
        public long VoidReasonIndex;
        public DbKey.VoidReasonID VoidReasonId;
        public DbKey.EmployeeID AuthEmplId;
        public long AuthEmplObjectNumber;
        public bool KeepRoundInformation;
        public bool KeepHoldAndFireState;
        public bool keepOriginalInclusiveTaxes;

        internal bool IncludeExtraDetail = true;
        internal bool KeepPostingTime;

        /// <summary>
        /// Sets the basic void flags first, then the authorizing employee; the void reason fields
        /// keep their earlier values when the reason is null.
        /// </summary>
        internal void SetForVoid(DbKey.EmployeeID authEmplId, long authEmployeeObjNum, DbVoidReason voidReason)
        {
            SetForVoid();
            AuthEmplId = authEmplId;
            AuthEmplObjectNumber = authEmployeeObjNum;

            if (voidReason != null)
            {
                VoidReasonIndex = voidReason.VoidReasonIndex;
                VoidReasonId = voidReason.VoidReasonID;
            }
        }

        internal void SetForVoid()
        {
            IsVoid = true;
            CopyKdsLink = true;
        }

        /// <summary>
        /// Clears IsVoid and sets NegateAmounts, leaving CopyKdsLink and all other flags as they
        /// were.
        /// </summary>
        internal void SetForCopyOfVoid()
        {
            IsVoid = false;
            NegateAmounts = true;
        }
    }
}
