namespace Elmetor.PosCore.Common.Classes
{
    /// <summary>
    /// This is the connection and batch settings shared by payment drivers. IVisaDConfiguration
    /// builds on it.
    /// </summary>
    public interface IDriverConfigurationBase
    {
        #region Connect Properties

        /// <summary>
        /// Sets/Gets the Primary Host name.
        /// </summary>
        string PrimaryHost //VISA-Q Host
        {
            // The primary host is paired with PrimaryHostPort. Both are needed to reach the host.
            get;
            set;
        }

        /// <summary>
        /// Sets/Gets the Primary Host Port.
        /// </summary>
        int PrimaryHostPort //VISA-Q Host
        {
            // The port is an int; its range is not enforced here.
            get;
            set;
        }

        /// <summary>
        /// Sets/Gets the Secondary Host name.
        /// </summary>
        string SecondaryHost //VISA Host
        {
            // The secondary host is separate from the primary and has its own port.
            get;
            set;
        }

        /// <summary>
        /// Sets/Gets the Secondary Host Port.
        /// </summary>
        int SecondaryHostPort //VISA Host
        {
            // The secondary port is set independently of the primary port.
            get;
            set;
        }

        /// <summary>
        /// Sets/Gets the Request URI.
        /// </summary>
        string RequestURI //Request URI
        {
            // The request URI is held as a string, not a Uri.
            get;
            set;
        }

        /// <summary>
        /// Sets/Gets the Host Timeout.
        /// </summary>
        int HostTimeout
        {
            // HostTimeout is a plain int with no unit in its type.
            get;
            set;
        }


        #endregion

        #region Batch Properties

        /// <summary>
        /// Sets/Gets the Batch Number.
        /// </summary>
        int BatchNumber //Batch ID
        {
            // The batch number is an int, while the batch_number field above is 6 characters wide.
            get;
            set;
        }

        /// <summary>
        /// Sets/Gets the Max Batch Records.
        /// </summary>
        int MaxBatchRecords
        {
            // The maximum batch record count is an int; no limit is enforced here.
            get;
            set;
        }
        #endregion


    }
}
