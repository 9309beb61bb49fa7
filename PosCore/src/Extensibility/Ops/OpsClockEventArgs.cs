using Elmetor.PosCore;
using Elmetor.PosCore.Common.Classes;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.Extensibility.DataStore;
using static Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey;
using Elmetor.PosCore.Extensibility.SIM;
using Elmetor.PosCore.SIM;

namespace Elmetor.PosCore.Extensibility.Ops
{
    /// <summary>
    /// Event args used for employee clock events.
    /// </summary>
	[APIIgnoreClass()]
    public class OpsClockEventArgs : OpsEventMonitorArgs
    {
        /// <summary>
        /// Kinds of clock events.
        /// </summary>
        [APIIgnoreFields()]
        public enum ClockTypes 
        {
            /// <summary>
            /// ClockIn is 0, the default value, so a field left unset reads as ClockIn.
            /// </summary>
            ClockIn = 0,

            ClockOut = 1,
        }

        /// <summary>
        /// Denotes whether this object is a ClockIn or Clock Out event.
        /// </summary>
        public ClockTypes mClockType;

        /// <summary>
        ///  Event ctor.
        /// </summary>
        public OpsClockEventArgs(long employeeID, int jobID, bool onBreak)
            : base(OpsEventType.OpsClockEvent, false)
        {
            // mClockType is not set here, so it stays ClockIn until one of the Set methods runs.
            EmployeeID = new EmployeeID(employeeID);
            JobID = jobID;
            OnBreak = onBreak;
        }

		/// <summary>
		///  Event ctor.
		/// </summary>
		public OpsClockEventArgs(long employeeID, int jobID, bool onBreak, ClockTypes type)
			: base(OpsEventType.OpsClockEvent, false)
		{
			EmployeeID = new EmployeeID(employeeID);
			JobID = jobID;
			OnBreak = onBreak;
			mClockType = type;
		}

        /// <summary>
        /// Preview events return the Confirm id and others return an empty id. The SIM event type
        /// follows mClockType, not EventType.
        /// </summary>
        public override string GetSimEventInfo(ref EventTypes eventType)
        {
            string orgEventId = IsPreview ? StringEnum.GetStringValue(EventIds.Confirm) : string.Empty;
            eventType = mClockType == ClockTypes.ClockIn 
                ? EventTypes.ClockIn :  EventTypes.ClockOut;
            return orgEventId;
        }

        #region Public Methods

        /// <summary>
        /// Method used to preview clocking in the employee.
        /// </summary>
        public void SetClockInPreview()
        {
            // Each Set method updates EventType and mClockType together so that GetSimEventInfo
            // reports a matching SIM event.
            EventType = OpsEventType.OpsClockInPreviewEvent;
            mClockType = ClockTypes.ClockIn;
        }

        /// <summary>
        /// Method used to clock in the employee.
        /// </summary>
        public void SetClockIn()
        {
            EventType = OpsEventType.OpsClockInEvent;
            mClockType = ClockTypes.ClockIn;
        }

        /// <summary>
        /// Method used to preview clocking out the employee.
        /// </summary>
        public void SetClockOutPreview()
        {
            EventType = OpsEventType.OpsClockOutPreviewEvent;
            mClockType = ClockTypes.ClockOut;
        }


		/// <summary>
		/// Method used to clock out the employee.
		/// </summary>
		public void SetClockOut()
		{
			EventType = OpsEventType.OpsClockOutEvent;
			mClockType = ClockTypes.ClockOut;
		}
        #endregion

        #region Overriden Public Properties

        /// <summary>
        /// Gets Wrappers for VSS data.
        /// </summary>
        public override string VssBasicData
        {
            get { return VssSupport.GetVssEmployeeInformation("Clock In", true); }
        }

        /// <summary>
        /// Gets Wrappers for VSS Extended data.
        /// </summary>
        public override string VssExtendedData
        {
            get { return VssSupport.GetVssEmployeeInformation("Clock In", false); }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// EmployeeID of the preceeding request.
        /// </summary>
        public EmployeeID EmployeeID { get; private set; }

		/// <summary>
		/// The Job Code ID of the clock event.
		/// </summary>
		public int JobID { get; private set; }
		/// <summary>
		/// Whether or not the employee is on break.
		/// </summary>
        public bool OnBreak { get; private set; }

        #endregion
    }
}
