/*
 * Numeric text ids 0 through 18 for dialog messages. Each value is set explicitly, so moving a
 * member within the list does not change its number.
 */
namespace Elmetor.Ops.OpsText
{
    public enum EGMSDialogIds
    {
        CRMLookup = 0,
        CRMSelect = 1,
        CRMClearLookup = 2,
        SetCoverCount = 3,
        SetCoverCountZero = 4,
        SetGuestName = 5,
        SetDateFuture = 6,
        SetTimeFuture = 7,
        ReservationTimeError = 8,
        ReservationDateError = 9,
        QSCoverCountTooLow = 10,
        QSCoverCountTooHigh = 11,
        QSCoverCountContinue = 12,
        QSMultipleTablesSelected = 13,
        QSCannotSeatOnChild = 14,
        /// <summary>
        /// Service total failures get two ids: one for tenders in general and one for GMS tenders.
        /// </summary>
        ServiceTotalFailForTender = 15,
        ServiceTotalFailForGMSTender = 16,
        MissingGMSServiceTotalItem = 17,
        InvalidEmail = 18,
    }
}
