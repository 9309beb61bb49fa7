/*
 * Names check status conditions with the numbers 1 to 32, each used once and in unbroken order, so
 * no member has the value 0 that a default-initialized CheckStatus holds.
 */
namespace Elmetor.PosCore.Extensibility.DataStore
{
    /// <summary>
    /// Derived from Part #9160.021
    /// </summary>
    /// 
    public enum CheckStatus
    {
        AutoFireCheck = 1,
        DoNotPostTtl = 2,
        ChkOwnerOverride = 3,
        ChkCreatedOffline = 4,
        ChkClosedOffline = 5,
        ChkPwrCycled = 6,
        ChkLocked = 7,
        PartyChk = 8,
        SvcAuthPending = 9,
        ChkSvcTtled = 10,
        ChkUnassigned = 11,
        ChkVip = 12,
        SplitCheckAdded = 13,
        /// <summary>
        /// Members 14 to 16 carry no condition name but keep the numbering unbroken, so
        /// SumTtlsPrinted stays at 17.
        /// </summary>
        Unused14 = 14,
        Unused15 = 15,
        Unused16 = 16,
        SumTtlsPrinted = 17,
        ChkCancelled = 18,
        ChkSplitXfer = 19,
        ChkAddXfer = 20,
        CaOutstanding = 21,
        Training2 = 22,
        Training = 23,
        OpnOnSysOverride = 24,
        AutoSvcActive = 25,
        TmsNewChk = 26,
        FastTrans = 27,
        ClosedChkAdj = 28,
        JapanThreshActive = 29,
        CoverKey = 30,
        AuthPending = 31,
        AutoSvcOnOff = 32,
    };
}
