namespace Elmetor.Ops.OpsText
{
    /// <summary>
    ///     Ids for pickup check screen area headers that needs to be translated
    /// </summary>
    public enum EPickupCheckAreaHeaderIds
    {
        /// <summary>
        /// Each value is the number used to look up the translated header text, so renumbering a
        /// member changes which string it shows. Append new headers after CheckId instead of
        /// inserting them.
        /// </summary>
        Check = 0,
        Table = 1,
        Name = 2,
        Time = 3,
        Amount = 4,
        Employee = 5,
        ID = 6,
        Status = 7,
        CheckId = 8,
    }
}
