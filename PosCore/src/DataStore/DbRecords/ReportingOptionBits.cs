/*
 * Names the reporting option bit positions so that a record's bits can be tested by name instead
 * of by a bare number.
 */
namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Bit positions (1-based), as the extension copy of the record reads them.
    /// </summary>
    public enum ReportingOptionBits
    {
        CmbSummary = 1,
        OmitTmprdSummary = 2,
        /// <summary>
        /// A name that would begin with a digit takes a leading underscore, because a C# identifier
        /// cannot start with a digit.
        /// </summary>
        _1stPrtTmUswChk = 3,
        _1stPrtTmPosChk = 4,
        FrenchVat = 5,
        NoGttl = 6,
        NoTbl = 7,
        NoTgrp = 8,
        NoOrderType = 9,
        NoFrmFdOuter = 10,
        TblIdOnUws = 11,
        Tgrp = 12,
        NoFrmGdEpl = 13,
        /// <summary>
        /// Positions 14 and 15 have no name here, so the numbering jumps from 13 to 16.
        /// </summary>
        WsrAutoCut = 16,
        FinSys = 17,
        FinRvc = 18,
        FinTpr = 19,
        FinEmp = 20,
        LabOd = 21,
        EmpPcnt = 22,
        SaveFinalReceipt = 23,
        HostGrandTtl = 24,
        WrapMenuItemNames = 25,
        DiscBrkDwFinRpt = 26,
        SCBrkDwFinRpt = 27,
        DecrementVoidItemCount = 28,
        /// <summary>
        /// MaxFlags repeats 28, which is also the value of DecrementVoidItemCount.
        /// </summary>
        MaxFlags = 28,
    }
}
