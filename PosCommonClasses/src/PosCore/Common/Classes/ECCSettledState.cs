namespace Elmetor.PosCore.Common.Classes
{
    /// <summary>
    /// The numbers are explicit, so appending a state does not move the existing values. Only
    /// NotSettled is 0, so an unset payment reads as unsettled. Values 2 to 5 are outcomes other
    /// than success, and Settled (1) is the only one that marks completion.
    /// </summary>
    public enum ECCSettledState
    {
        /// <summary>
        /// Represents an unsettled ECC Payment.
        /// </summary>
        NotSettled = 0,

        /// <summary>
        /// Represents a successfully settled payment.
        /// </summary>
        Settled = 1,

        /// <summary>
        /// Represents a payment that has been sent to the processor for settle,
        /// but had been prevented from completing normally.
        /// </summary>
        InProcess = 2,

        /// <summary>
        /// Represents a paymentment settlement that has been rejected by the processor
        /// </summary>
        ProcessorRejected = 3,

        /// <summary>
        /// Represents a payment settlement that failed to sent to the processor.
        /// </summary>
        ProcessorConnectionFailure = 4,

        /// <summary>
        /// Represents a payment settlement that failed to sent to the interface.
        /// </summary>
        InterfaceConnectionFailure = 5
    }
}
