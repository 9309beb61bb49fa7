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
    /// Event args used for Ops sign in preview event.
    /// </summary>
    [APIIgnoreClass()]
    public class OpsSignInPreviewEventArgs : OpsEventMonitorArgs
    {
        /// <summary>
        ///  Event ctor.
        /// </summary>
        public OpsSignInPreviewEventArgs(long employeeID)
            : base(OpsEventType.OpsSignInPreviewEvent, false)
        {
            // Starts as a preview with the Confirm SIM event id. SetEvent turns it into the actual
            // sign-in.
            mSimEventType = EventTypes.ClockInPreview;
            mSimEventId = StringEnum.GetStringValue(EventIds.Confirm);
            // The raw long is wrapped in an EmployeeID key, and the property is read-only
            // afterwards.
            EmployeeID = new EmployeeID(employeeID);
        }

        #region Public Methods

        /// <summary>
        /// Method used to set the event to sign in
        /// </summary>
        public void SetEvent()
        {
            // Both the event type and the SIM event id change together. Calling this twice gives
            // the same result.
            EventType = OpsEventType.OpsSignInEvent;
            // Clearing the id separates the real sign-in from the preview, which carries Confirm.
            mSimEventId = string.Empty;
        }

        #endregion

        #region Overriden Properties

        /// <summary>
        /// Gets Wrappers for VSS data.
        /// </summary>
        public override string VssBasicData
        {
            // true asks for basic data, false for extended data, under the same "Sign in" label.
            get { return VssSupport.GetVssEmployeeInformation("Sign in", true); }
        }

        /// <summary>
        /// Gets Wrappers for VSS Extended data.
        /// </summary>
        public override string VssExtendedData
        {
            get { return VssSupport.GetVssEmployeeInformation("Sign in", false); }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// EmployeeID of the preceeding request.
        /// </summary>
        public EmployeeID EmployeeID { get; private set; }

        #endregion
    }
}
