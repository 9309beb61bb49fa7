using System;
using Elmetor.PosCore.DataStore;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// IDbServiceCharge
    /// 
    /// Description:
    /// Describes the interface of all service charges known to POS Core
    /// </summary>
    /// <remarks> This interface is used as part of the Simulator as a means of making all of the various service charge
    /// records private.</remarks>
    /// <seealso cref="IDbServiceCharge"/>
    public interface IDbServiceCharge
    {
        /// <summary>
        /// These members are all read-only, so implementations can keep their service charge
        /// records private.
        /// </summary>
        Boolean Open { get; }
        Boolean Amt { get; }
        Boolean ChgTip { get; }
        Boolean AddToTipSvc { get; }
        Boolean RefReqd { get; }
        Boolean ValdReqd { get; }
        Boolean CrdtCardPosting { get; }
        Boolean TaiwanPaidOut { get; }
        Boolean ResetItmzr { get; }
        Boolean PostToCovers { get; }
        Boolean NoAddGrossRcpt { get; }
        Boolean ItemShareable { get; }
        Boolean CashTips { get; }
        Boolean StoredValue { get; }
        Boolean MaskAcctNum { get; }
        Boolean EncryptRef { get; }
        Boolean UseFloor { get; }
        Boolean GiftCert { get; }
        Boolean Truncate { get; }
        Boolean CanadianDebit { get; }
        Boolean RentalDeposit { get; }
        Int32 ObjectNum { get; }
        Decimal Percent { get; }
        Decimal SvcChgAmount { get; }
        /// <summary>
        /// This is a privilege group number held as an Int32, not a value from any of the privilege
        /// enums.
        /// </summary>
        Int32 PrivGrp { get; }
        Decimal HighAmtLockout { get; }
        DbStringEntry SvcChgName { get; }
		Boolean AllowProrate { get; }
    }
}
