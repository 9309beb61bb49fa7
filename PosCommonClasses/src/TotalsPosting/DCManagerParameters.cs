/*
 * Defines plain data carriers for barcode records, group event definitions, and start-of-day
 * requests and responses. These classes have no behaviour apart from the GroupEventDef
 * constructor.
 */
using System;

namespace Elmetor.TotalsPosting
{
    #region Barcode
    public class BarcodeData
	{
        public long BarcodeID { get; set; }
        public long HierStrucID { get; set; }
        public int ObjectNumber { get; set; }
        public long Code { get; set; }
        public decimal Price { get; set; }
        public decimal PrepCost { get; set; }
        public int MiMasterObjNumber { get; set; }
        public int MiDefSeqNum { get; set; }
        public int MiPriceSeqNum { get; set; }
        public bool CreateAuditTrailEntry { get; set; }
        public bool DontNotify { get; set; }
        public int RevenueCenter { get; set; }
        public int WorkstationID { get; set; }
        public long EmployeeId { get; set; }
        public bool IsAddBarcode { get; set; }
        public int LeadingNumZeros { get; set; }
	}

    #endregion

    #region GroupEventDef
    public class GroupEventDef
    {
        #region Constructor

        /// <summary>
        /// Name and short code start as empty strings rather than null, and the window runs from
        /// DateTime.MinValue to DateTime.MaxValue with both auto-triggers off, so a new definition
        /// covers all time until its dates are set.
        /// </summary>
        public GroupEventDef()
        {
            Name = string.Empty;
            EventShortCode = string.Empty;
            StartDateTime = DateTime.MinValue;
            StartAutoTrigger = false;
            EndDateTime = DateTime.MaxValue;
            EndAutoTrigger = false;
        }

        #endregion

        public long GroupEventDefID { get; set; }
        public int ObjectNumber { get; set; }
        public string Name { get; set; }
        public string EventShortCode { get; set; }
        public long GroupEventTypeID { get; set; }
        public long GroupEventSubTypeID { get; set; }
        public int GroupEventTypeObjNum { get; set; }
        public int GroupEventSubTypeObjNum { get; set; }
        public DateTime StartDateTime { get; set; }
        public bool StartAutoTrigger { get; set; }
        public DateTime EndDateTime { get; set; }
        public bool EndAutoTrigger { get; set; }
        public long NextGroupEventDefID { get; set; }
        public long PrevGroupEventDefID { get; set; }
        public int Status { get; set; }
        public long RvcDefDtlID { get; set; }
        public int GroupEventAreaObjNum { get; set; }
    }
    #endregion

    #region StartOfDay

    /// <summary>
    /// A start-of-day request names a hierarchy and a request time; the response carries only a
    /// result type.
    /// </summary>
    public class StartOfDayParam
    {
        public long HierStrucID { get; set; }
        public long Prop { get; set; }
        public DateTime RequestDateTime { get; set; }
    }

    public class StartOfDayResponseParam
    {
        public StartOfDayResponseType Type { get; set; }
    }

    #endregion
}
