namespace Elmetor.Ops.OpsText
{
    // Summary:
    //     Defines the possible status names for <see cref="Check"/> entities.
    //     Set the text for these items in the GeneralText MenuLabel table (the entity name
    //     is "checkstatus" or "paymentstatus").
    /// <summary>
    ///     Defines the possible status names for <see cref="Check"/> entities.
    ///     Set the text for these items in the GeneralText MenuLabel table (the entity name
    ///     is "checkstatus" or "paymentstatus").
    /// </summary>
    public enum EOrderStatusNamesIds
    {
        //
        // Summary:
        //     Unitialized.
        Uninitialized = 0,
        //
        // Summary:
        //     Open.
        Open = 1,
        //
        // Summary:
        //     Queued.
        Queued = 2,
        //
        // Summary:
        //     Submitted.
        Submitted = 3,
        //
        // Summary:
        //     Prepared.
        Prepared = 4,
        //
        // Summary:
        //     Packaged.
        Packaged = 5,
        //
        // Summary:
        //     In Transit.
        InTransit = 6,
        //
        // Summary:
        //     Fully Delivered.
        FullyDelivered = 7,
        //
        // Summary:
        //     Partially Delivered.
        PartiallyDelivered = 8,
        //
        // Summary:
        //     Not Delivered.
        NotDelivered = 9,
        //
        // Summary:
        //     Cancelled.
        Cancelled = 10,
        //
        // Summary:
        //     Complete.
        Complete = 11,
        //
        // Summary:
        //     Future.
        Future = 12,
        //
        // Summary:
        //     Late.
        Late = 13,
        //
        // Summary:
        //     Waiting.
        Waiting = 14,
    }
}
