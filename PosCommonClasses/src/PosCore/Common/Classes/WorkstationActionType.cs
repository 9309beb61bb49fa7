namespace Elmetor.PosCore.Common.Classes
{
    /// <summary>
    /// Even though this looks like a business rule, these are simply the commands
    /// being passed around.  The actions as applied in the example scenarios are 
    /// business rules in the WindowsApplication.
    /// </summary>
    public enum WorkstationActionType
    {
        /// <summary>
        /// None is 0 and so is the default for an unset field; append new commands at the end to
        /// keep existing values.
        /// </summary>
        None
        , LockWorkstation
        , LockTransactions
        , LockRevenueCenter
        , Unlock
        , UnlockTransactions
        , UnlockRevenueCenter
        , UpdateWorkstationDatabase
        , ReloadWorkstationDatabase
    }
}
