namespace Elmetor.Ops.OpsText
{
    /*
    * OpsText bundle limits the id numbers to one decimal point
    * (highest value must be 99999.9)
    */
    public enum EFingerPrintErrorIds
    {
        /// <summary>
        /// Returned when we have an unknow error message from one of our supported devices since we cannot determine what type of error it was ie gross hardware problem etc
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Unable to register the employee in the scanner. Usually just means need to clean the scanner.
        /// </summary>
        RegistrationFail = 1,

        /// <summary>
        /// Fatal error, most likely restart will correct.
        /// </summary>
        OutOfMemory = 2,

        /// <summary>
        /// Fatal error, API calls are not allowed in the thread / class context.
        /// </summary>
        LibraryUnint = 3,

        /// <summary>
        /// Employee will need to scan again.
        /// </summary>
        ImageQualityLow = 4,

        /// <summary>
        /// Fatal error, we should have checked for this so if it shows up we have a problem.
        /// </summary>
        ReadOnly = 5,

        /// <summary>
        /// Fatal error, this is a possible developer error be it in the db or the code.
        /// </summary>
        InvalidParameter = 6,

        /// <summary>
        /// Fatal error, the function is not implemented by the manufacturer.
        /// </summary>
        NotImplemented = 7,

        /// <summary>
        /// Fatal error, a null was passed to the function.
        /// </summary>
        NullArgument = 8,

        /// <summary>
        /// Returned when we try to enroll an employee that already has a fingerprint assigned in the scanner. This is a programming error down the line since we shouldn't do that
        /// </summary>
        Enrolled = 9,
    }
}
