using System;
using System.Linq;
using System.Xml.Serialization;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;
using static Elmetor.PosCore.DataStore.DbRecords.DbKey;
using Elmetor.PosCore.Extensibility;
using Elmetor.PosCore.Text;
using Elmetor.PosCore.Interfaces.EventArgs;
using Elmetor.PosCore.Common.Classes.DevicesComm;
using Elmetor.PosCore.Common.Classes.Media;
using Elmetor.PosCore.Common.Classes.ParameterHandling;
using Elmetor.PosCore.Common.Interfaces;
using Elmetor.PosCore.Common.PosAdmin;
using Elmetor.PosCore.Common.WSTypes.MailBoxMsgs;
using Elmetor.PosCore.Common.WSTypes.ServerObjects;
using Elmetor.PosCore.Common.WSTypes.ServerPackets;
using Elmetor.PosCore.Common.WSTypes.SOServer;
using Elmetor.PosCore.Extensibility.SharedApp;
using SimphonyDAL;
using Elmetor.PosCore.Common.Classes;

namespace Elmetor.PosCore.Extensibility.Ops
{
    /// <summary>
    /// Event args class that gets sent out as a result of a Shift Increment hsot event message
    /// </summary>
    [APIIgnoreClass]
    public class OpsShiftIncrementEventArgs : OpsEventMonitorArgs
    {
        int mShiftNumber;
        int mShiftType;
        long mTypeObjectNumber;
        DateTime mDateTimeUtc;

        /// <summary>
        /// Initializes a new instance of the OpsShiftIncrementEventArgs class
        /// </summary>
        /// <param name="shiftNumber">Shift number</param>
        /// <param name="shiftType">Shift type</param>
        /// <param name="typeObjectNumber">Object number ofg type (ie. employee number)</param>
        /// <param name="dateTimeUtc">Date time in UTC</param>
        public OpsShiftIncrementEventArgs(int shiftNumber, int shiftType, long typeObjectNumber, DateTime dateTimeUtc)
          : base(OpsEventType.OpsShiftIncrementEvent, true)
        {
            // The base constructor is given the event type, but EventType is set again here along
            // with the SIM event type the extensibility layer dispatches on.
            mSimEventType = EventTypes.ShiftIncrement;
            EventType = OpsEventType.OpsShiftIncrementEvent;

            // The values are stored unchanged; the event args check no range, so a zero or
            // negative shift number reaches handlers exactly as the host sent it.
            mShiftNumber = shiftNumber;
            mShiftType = shiftType;
            mTypeObjectNumber = typeObjectNumber;
            mDateTimeUtc = dateTimeUtc;
        }

        /// <summary>
        /// Shift number that was just incremented
        /// </summary>
        public int ShiftNumber
        {
            get { return mShiftNumber; }
        }

        /// <summary>
        /// Shift type 
        /// </summary>
        public int ShiftType
        {
            get { return mShiftType; }
        }

        /// <summary>
        /// Type object number (ie. employee number)
        /// </summary>
        public long TypeObjectNumber
        {
            get { return mTypeObjectNumber; }
        }

        /// <summary>
        /// Date time in UTC
        /// </summary>
        public DateTime DateTimeUtc
        {
            get { return mDateTimeUtc; }
        }
    }

    /// <summary>
    /// Event args class that gets sent out as a result of a CheckForOpenChecks host event message
    /// </summary>
    [APIIgnoreClass]
    public class OpsCheckForOpenChecksEventArgs : OpsEventMonitorArgs
    {
        /// <summary>
        /// Initializes a new instance of the OpsCheckForOpenChecksEventArgs class
        /// </summary>
        public OpsCheckForOpenChecksEventArgs()
          : base(OpsEventType.OpsCheckForOpenChecksEvent, false)
        {
            // ET_NONE marks this as a pre-action event with no SIM dispatch, which is also why
            // false is passed to the base constructor where the other event args pass true.
            mSimEventType = EventTypes.None;// It is a pre action event! No action needed by extensibility at the moment.
        }
    }


    /// <summary>
    /// Event args class that gets sent out as a result of the execution of the Events command point (START)
    /// </summary>
    [APIIgnoreClass]
    public class OpsEventsStartEventArgs : OpsEventMonitorArgs
    {
        /// <summary>
        /// Initializes a new instance of the OpsEventsStartEventArgs class
        /// </summary>
        /// <param name="eventID">Event definition ID</param>
        public OpsEventsStartEventArgs(long eventID)
          : base(OpsEventType.OpsEventsStartEvent, true)
        {
            // A new instance starts in preview form, with the Confirm event id, until SetEvent is
            // called to switch it to the real event.
            mSimEventType = EventTypes.StartEvent;
            mSimEventId = StringEnum.GetStringValue(Elmetor.PosCore.Extensibility.SIM.EventIds.Confirm);
            EventDefID = eventID;
        }

        /// <summary>
        /// Set the preview event
        /// </summary>
        public void SetPreviewEvent()
        {
            // A preview carries the Confirm event id, while the real event clears it, so call
            // SetPreviewEvent or SetEvent last, after any other change to the id.
            EventType = OpsEventType.OpsEventsStartPreviewEvent;
            mSimEventId = StringEnum.GetStringValue(Elmetor.PosCore.Extensibility.SIM.EventIds.Confirm);
        }

        /// <summary>
        /// Sets an event type of real event
        /// </summary>
        public void SetEvent()
        {
            EventType = OpsEventType.OpsEventsStartEvent;
            // The empty id separates the real event from its Confirm preview; the event type alone
            // does not carry that difference in the id.
            mSimEventId = string.Empty; 
        }

        /// <summary>
        /// Event definition ID
        /// </summary>
        public long EventDefID { get; private set; }
    }

    /// <summary>
    /// Event args class that gets sent out as a result of the execution of the Events command point (END ALL)
    /// </summary>
    [APIIgnoreClass]
    public class OpsEventsEndEventArgs : OpsEventMonitorArgs
    {
        /// <summary>
        /// Initializes a new instance of the OpsEventsEndEventArgs class
        /// </summary>
        /// <param name="eventID">Event definition ID</param>
        public OpsEventsEndEventArgs(long eventID)
          : base(OpsEventType.OpsEventsEndEvent, true)
        {
            // Like the start event, this begins as the END preview with the Confirm id, and
            // SetEvent clears the id.
            mSimEventType = EventTypes.EndEvent;
            mSimEventId = StringEnum.GetStringValue(Elmetor.PosCore.Extensibility.SIM.EventIds.Confirm);
            EventDefID = eventID;
        }

        /// <summary>
        /// Set the preview event
        /// </summary>
        public void SetPreviewEvent()
        {
            EventType = OpsEventType.OpsEventsEndPreviewEvent;
            mSimEventId = StringEnum.GetStringValue(Elmetor.PosCore.Extensibility.SIM.EventIds.Confirm);
        }

        /// <summary>
        /// Sets an event type of real event
        /// </summary>
        public void SetEvent()
        {
            EventType = OpsEventType.OpsEventsEndEvent;
            mSimEventId = string.Empty;
        }

        /// <summary>
        /// Event definition ID
        /// </summary>
        public long EventDefID { get; private set; }
    }

    /// <summary>
    /// Event args class that gets sent out as a result of the execution of the Events command point (SELECT BY DATE,OPERATOR)
    /// </summary>
    [APIIgnoreClass]
    public class OpsEventsSelectEventArgs : OpsEventMonitorArgs
    {
        /// <summary>
        /// Initializes a new instance of the OpsEventsSelectEventArgs class
        /// </summary>
        /// <param name="eventID">Event definition ID</param>
        /// <param name="operatorID">Operator ID</param>
        public OpsEventsSelectEventArgs(long eventID, long operatorID)
          : base(OpsEventType.OpsEventsSelectEvent, true)
        {
            // The operator id is carried next to the event definition id because this selection is
            // made by date and operator.
            mSimEventType = EventTypes.SelectEvent;
            mSimEventId = StringEnum.GetStringValue(Elmetor.PosCore.Extensibility.SIM.EventIds.Confirm);
            EventDefID = eventID;
            OperatorID = operatorID;
        }

        /// <summary>
        /// Set the preview event
        /// </summary>
        public void SetPreviewEvent()
        {
            EventType = OpsEventType.OpsEventsSelectPreviewEvent;
            mSimEventId = StringEnum.GetStringValue(Elmetor.PosCore.Extensibility.SIM.EventIds.Confirm);
        }

        /// <summary>
        /// Sets an event type of real event
        /// </summary>
        public void SetEvent()
        {
            EventType = OpsEventType.OpsEventsSelectEvent;
            mSimEventId = string.Empty;
        }

        /// <summary>
        /// Event definition ID
        /// </summary>
        public long EventDefID { get; private set; }

        /// <summary>
        /// Operator ID
        /// </summary>
        public long OperatorID { get; private set; }
    }

    /// <summary>
    /// Event args class that is sent as a result of cash management requesting that the ops manager ask the user for a reference such as a bank slip.
    /// </summary>
    [APIIgnoreClass]
    public class OpsCMBankDepositReferenceEntryEventArgs : OpsEventMonitorArgs
    {
        /// <summary>
        /// Initializes a new instance of the OpsCMBankDepositReferenceEntryEventArgs class
        /// </summary>
        /// <param name="reference">reference that the setup wants displayed as a default</param>
        /// <param name="businessDate">business date of the reference</param>
        public OpsCMBankDepositReferenceEntryEventArgs(string reference, DateTime businessDate)
            : base(OpsEventType.OpsCMBankDepositReferenceEntryEvent, true)
        {
            // EventType is set again after the base constructor, as in the shift increment event
            // args.
            mSimEventType = EventTypes.ReferenceEntry;
            EventType = OpsEventType.OpsCMBankDepositReferenceEntryEvent;
            Reference = reference;
            // The business date is read-only once built, while Reference keeps a public setter so
            // a handler can replace the default reference before it goes back.
            mRefBusinessDate = businessDate;
        }

        /// <summary>
        /// A variable used to hold the business date, which the argument required from CMService__SCM_SHIFT_COUNT_CALC host event.
        /// </summary>
        DateTime mRefBusinessDate;
        public DateTime BusinessDate { get { return mRefBusinessDate; } }

        /// <summary>
        /// A default reference setup may want.
        /// </summary>
        public string Reference { get; set; }
    }

    /// <summary>
    /// Thrown when a required context state is null
    /// </summary>
    [APIIgnoreClass]
    public class StateDoesntExistException : System.Exception
    {
        /// <summary>
        /// The field name is only formatted into the message, so a null name gives "Context  is
        /// null" and does not throw here.
        /// </summary>
        public StateDoesntExistException(string strFieldName) : base(string.Format("Context {0} is null", strFieldName)) { }
    }

    /// <summary>
    /// Hosts supply the session state; RaiseExceptions is the switch an implementation reads to
    /// decide whether a getter throws StateDoesntExistException or returns null when its context is
    /// absent.
    /// </summary>
    [APIIgnoreClass]
    public abstract class SessionState
    {
        /// <summary>
        /// This just stores whether we raise exceptions in getters 
        /// </summary>
        public bool RaiseExceptions;

        /// <summary>
        /// This accessor gets the current employee session
        /// </summary>
        public abstract EmployeeSession EmplSession { get; }

        /// <summary>
        /// This accessor gets the current check structure
        /// </summary>
        public abstract CheckHeader Check { get; }

        /// <summary>
        /// If the check is open, this will be true
        /// </summary>
        public abstract bool CheckIsOpen { get; }

        /// <summary>
        /// This accessor gets the current check detail structure
        /// </summary>
        public abstract ArrayAccessorEncapsulator<Elmetor.PosCore.DataStore.DbRecords.CheckDetailItem, CheckDetailItem, Elmetor.PosCore.DataStore.DbRecords.GuestCheck> CheckDetail { get; }

        /// <summary>
        /// This accessor gets the language that should be used 
        /// for text transation for reports and receipts.
        ///</summary>
        public abstract int CurrentLangID { get; }

        /// <summary>
        /// This accessor gets the current workstation id.
        ///</summary>
        public abstract Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey.WorkstationID WorkstationID { get; }

        /// <summary>
        /// This accessor gets the current parent detail item
        ///</summary>
        public abstract CheckDetailItem CurrentParentDetailItem { get; }

        /// <summary>
        /// This accessor gets the current child detail item
        ///</summary>
        public abstract CheckDetailItem CurrentChildDetailItem { get; }


    }

}

namespace Elmetor.PosCore.Extensibility.Ops
{
    /// <summary>
    /// The host supplies the employee session; each id is one of the extensibility key types and
    /// not a raw number.
    /// </summary>
    [APIIgnoreClass]
    public abstract class EmployeeSession
    {
        /// <summary>
        /// This accessor gets the current employee id.
        /// </summary>
        public abstract Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey.EmployeeID EmployeeID { get; }

        /// <summary>
        /// This accessor gets the current emp class id.
        /// </summary>
        public abstract Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey.EmpClassID EmpClassID { get; }

        /// <summary>
        /// This accessor gets the current cashier id.
        /// </summary>
        public abstract Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey.CashierID CashierID { get; }

        /// <summary>
        /// This accessor gets the current operator id.
        /// </summary>
        public abstract Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey.OperatorID OperatorID { get; }

    }
}
