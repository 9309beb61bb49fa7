/*
 * Plain field bag with no methods: callers set only the fields they need and leave the rest at
 * their initializers, so the string fields start empty rather than null and EmployeeIdList is an
 * empty list ready for Add.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using static Elmetor.PosCore.DataStore.DbRecords.DbKey;

namespace Elmetor.PosCore.Posting
{
    /// <summary>
    /// Parameters for ReadCheck interface method
    /// </summary>
    public class ReadCheckParameters
    {
        public WorkstationID WorkstationId;

        public RevCtrID RvcDbId;

        public DiningTableID TableDbId;

        /// <summary>
        /// Both close-time bounds start at DateTime.MinValue, the smallest value DateTime can hold.
        /// </summary>
        public DateTime StartingCheckCloseTime = DateTime.MinValue;

        public DateTime EndingCheckCloseTime = DateTime.MinValue;

        public short ClosedCheckDays;

        public string CheckName = String.Empty;

        public int CheckNumber;

        public int GroupNumber;

        public bool IsOpenCheck;

        public string SortColumnName = "";

        public int ChecksPerPage;

        /// <summary>
        /// Starts at -1, unlike the other numeric fields, which start at zero.
        /// </summary>
        public int LastPageChecks = -1;

        public bool IncludeVoidedChecks;

        public int LangId = 1;

        public ListSortDirection SortDirection;

        public List<Int64> EmployeeIdList = new List<Int64>();

        public bool GetExtendedInfo = false;

        public Int32 PageNum = 0;

        public bool bLastPage = false;

        public bool LocalOnly = false;

        public bool IgnoreRVCFilter = false;
    }
}
