namespace Elmetor.PosCore.Common.Classes
{
    /// <summary>
    /// Defines possible reponses from packets used to communicate with PMS.
    /// Some of the messages contain errors.
    /// </summary>
    public enum PmsResponseType
    {
        /// <summary>
        /// Success is 0. Values 1 to 4 are the error responses.
        /// </summary>
        Success = 0,
        AuthError = 1, //Wrong for security access code;
        ConfigError = 2, //Wrong form PMS_ControlData bin file;
        CommError = 3, //Wrong number of CRLF at the end of received packet, the socket communication se and/or rec functions returned error;
        /// <summary>
        /// WrongRoomInfo is 4.
        /// </summary>
        WrongRoomInfo = 4  //Wrong room information being applied to a Posting transaction.
        //This occurs when applying a GetCheckInfo to the guest check when that guest check was
        //opened using the same guest room number previously.  This is checked for on the PMS side
    }
}
