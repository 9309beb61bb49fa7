/*
 * Exposes a deposit as a read-only check detail item: each member here is an abstract getter, so a
 * derived class supplies every value.
 */
using System;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;

namespace Elmetor.PosCore.Extensibility.Ops
{
    /// <summary>
    /// This class represents a Deposit detail.
    /// </summary>
    [APIIgnoreClass()]
    public abstract class DepositDetail : CheckDetailItem
    {
        public abstract string Address { get; }

        public abstract DateTime DateTimeUtc { get; }

        public abstract decimal DepositAmount { get; }

        public abstract long DepositId { get; }

        public abstract string DepositNotes { get; }

        public abstract string Description { get; }

        public abstract string mFirstname { get; }

        public abstract string mLastname { get; }

        public abstract string PaymentIdentifier { get; }
        
        public abstract string PhoneNumber1 { get; }

        public abstract string PhoneNumber2 { get; }

        /// <summary>
        /// RefundAmount is kept apart from DepositAmount, and nothing in this type links the two or
        /// limits the refund to the deposit.
        /// </summary>
        public abstract decimal RefundAmount { get; }

        public abstract DateTime ReturnDateTimeUtc { get; }

        public abstract string ReturnNotes { get; }

        /// <summary>
        /// DepositStatus is a plain int with no enum here.
        /// </summary>
        public abstract int DepositStatus { get; }
    }
}
