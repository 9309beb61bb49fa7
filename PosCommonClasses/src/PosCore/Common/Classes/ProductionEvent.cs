/*
 * Production and order-status events: stages step by ten from Open (10) to Complete (110), and
 * CourierAssignment is 200.
 */
namespace Elmetor.PosCore.Common.Classes
{
    public enum ProductionEvent
    {
        Uninitialized = 0,
        Open = 10,
        Queued = 20,
        Submitted = 30,
        Prepared = 40,
        Packaged = 50,
        InTransit = 60,
        FullyDelivered = 70,
        PartiallyDelivered = 80,
        NotDelivered = 90,
        Cancelled = 100,
        Complete = 110,
        CourierAssignment = 200,
        // Automatic order-status transitions of order-type checks (see GetNextDTOOrderStatus).
        UNDEFINED = -1,
        /// <summary>
        /// Automatic transitions run from 300 to 330 in steps of ten; UNDEFINED (-1) lies outside
        /// every range, unlike Uninitialized (0).
        /// </summary>
        ORDER_PUNCHED_SUCCESSFULLY = 300,
        KITCHEN_RECEIVED = 310,
        PRODUCTION_COMPLETED = 320,
        CURBSIDE_CHECK_PAYMENT_COMPLETED = 330
    }
}
