#region Namespaces

using Elmetor.PosCore.Common.Classes;
using Elmetor.PosCore.DataStore.DbRecords;
using static Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey;
using Elmetor.PosCore.Extensibility.SIM;
using Elmetor.PosCore.SIM;

#endregion

namespace Elmetor.PosCore.Extensibility.Ops
{
    /// <summary>
    /// Event args used for Ops sign out preview event.
    /// </summary>
    [APIIgnoreClass()]
    public class OpsSignOutPreviewEventArgs : OpsEventMonitorArgs
    {
        /// <summary>
        /// Where the sign out was raised from.
        /// </summary>
        [APIIgnoreFields()]
        public enum SignOutEventRaisedFrom
        {
            /// <summary>
            /// Raised when regular sign out happens. (If user clicks on the sign out button out of some screen)
            /// </summary>
            RegularSignOut = 0,

            /// <summary>
            /// Sign out raised from Cancel Check.
            /// </summary>
            CancelOrder = 1,

            /// <summary>
            /// Sign out raised from a no-sale operation.
            /// </summary>
            NoSale = 2,

            /// <summary>
            /// Sign out raised from a tender media. TenderMediaObjectNumber carries the tender's
            /// object number.
            /// </summary>
            TenderMedia = 3, 

            /// <summary>
            /// Raised when reprint closed check screen is closed.
            /// </summary>
            ReprintClosedCheck = 4,

            /// <summary>
            /// Raise when reopen order confirm button is clicked.
            /// </summary>
            TransactionCancel = 5,

            /// <summary>
            /// Raise when void closed check conirm button is clicked.
            /// </summary>
            VoidClosedCheck = 6,

            /// <summary>
            /// Raise when tip support confirm button is clicked.
            /// </summary>
            TipSupport = 7,

            /// <summary>
            /// Raised when the transaction ends.
            /// </summary>
            TransactionEnd = 8,

            /// <summary>
            /// Raised when an employee submits a deposit refund transaction.
            /// </summary>
            RefundDeposit = 9
        }

        /// <summary>
        ///  Event ctor.
        /// </summary>
        public OpsSignOutPreviewEventArgs(long employeeID, int tenderMediaObjectNumber, SignOutEventRaisedFrom opsSignOutEventRaisedFrom)
            : base(OpsEventType.OpsSignOutPreviewEvent, false)
        {
            // Starts as a preview with the Confirm SIM event id. SetEvent converts it to the
            // actual sign-out.
            mSimEventType = EventTypes.ClockOutPreview;
            mSimEventId = StringEnum.GetStringValue(EventIds.Confirm);
            EmployeeID = new EmployeeID(employeeID);
            TenderMediaObjectNumber = tenderMediaObjectNumber;
            OpsSignOutEventRaisedFrom = opsSignOutEventRaisedFrom;
        }

        #region Public Methods

        /// <summary>
        /// Method used to set the event to sign out.
        /// </summary>
        public void SetEvent()
        {
            // The event type and the SIM event id change together, and the empty id marks the
            // non-preview event.
            EventType = OpsEventType.OpsSignOutEvent;
            mSimEventId = string.Empty;
        }
        #endregion

        #region Overriden Public Properties

        /// <summary>
        /// Gets Wrappers for VSS data.
        /// </summary>
        public override string VssBasicData
        {
            // true asks for basic data, false for extended data, under the "Sign out" label.
            get { return VssSupport.GetVssEmployeeInformation("Sign out", true); }
        }

        /// <summary>
        /// Gets Wrappers for VSS Extended data.
        /// </summary>
        public override string VssExtendedData
        {
            get { return VssSupport.GetVssEmployeeInformation("Sign out", false); }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// EmployeeID of the preceeding request.
        /// </summary>
        public EmployeeID EmployeeID { get; private set; }

        /// <summary>
        /// Object number of the tender media passed at construction. It is stored even when the
        /// sign-out did not come from a tender.
        /// </summary>
        public int TenderMediaObjectNumber { get; private set; }

        /// <summary>
        /// Source of the sign-out, fixed at construction.
        /// </summary>
        public SignOutEventRaisedFrom OpsSignOutEventRaisedFrom { get; private set; }

        #endregion
    }
}
