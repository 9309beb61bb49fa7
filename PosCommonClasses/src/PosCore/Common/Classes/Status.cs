using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using Elmetor.PosCore.Common.Classes;
using System.Data.Common;

namespace Elmetor.PosCore.Common.Classes
{
    /// <summary>
    /// Base clase for Status Events (such as production, dispatch, etc)
    /// </summary>
    [Serializable()]
    // these are the types which might be exported for import, so that we can deserialize the object properly
    [XmlInclude(typeof(ProductionStatus))]
    [XmlInclude(typeof(ExportReliabilityStatus))]
    [XmlInclude(typeof(PayloadERStatus))]

    public abstract class StatusEvent
    {
        /// <summary>
        /// Public and writable. _flags takes its length from this value when each instance is
        /// created, so a change affects only later instances.
        /// </summary>
        public static int NUM_FLAGS = 32;
        /// <summary>
        /// Stamped with UtcNow at construction. A serializer that sets UtcTimeStamp replaces the
        /// stamp.
        /// </summary>
        protected DateTime _utcTimeStamp;

        /// <summary>
        /// Empty options (binary enum of length NUM_FLAGS)
        /// </summary>
        protected string _flags = new string('0', NUM_FLAGS);

        public StatusEvent()
        {
            // Flags start as NUM_FLAGS '0' characters. Bits are read and written only through
            // OptionBitUtils.
            this._utcTimeStamp = DateTime.UtcNow;
        }

        /// <summary>
        /// Get/Set the _PK
        /// </summary>
        public long StatusEventId
        { get; set; }

        /// <summary>
        /// Get/Set the event type enum
        /// </summary>
        public StatusEventType EventType
        { get; set; }

        /// <summary>
        /// Gets the name of this event.
        /// </summary>
        ///
        public string StatusEventName
        {
            // Derived from EventType and never stored. XmlSerializer skips get-only properties
            // such as this one and Flags.
            get { return EventType.ToString(); }
        }

        /// <summary>
        /// Get/Set the Vendor
        /// </summary>
        public string Vendor
        { get; set; }

        /// <summary>
        /// Get/Set the CheckGuid
        /// </summary>
        public string CheckGuid
        { get; set; }

        /// <summary>
        /// Get/Set the EmployeeId
        /// </summary>
        public long EmployeeId
        { get; set; }

        /// <summary>
        /// Get/Set the HierStrucID
        /// </summary>
        public long HierStrucID
        { get; set; }

        /// <summary>
        /// Get/Set the CheckID
        /// </summary>
        public long CheckID
        { get; set; }

        /// <summary>
        /// Get/Set the Event Object
        /// </summary>
        public string StatusEventObject
        { get; set; }

        /// <summary>
        /// Get/Set the Event number
        /// </summary>
        public long StatusEventLong
        { get; set; }

        /// <summary>
        /// Get/Set the string representation of the status
        /// </summary>
        public string StatusEventDescriptor
        { get; set; }

        /// <summary>
        /// Get the flags
        /// </summary>
        public string Flags { get { return this._flags; } }

        protected bool CheckStatus(int statusFlag)
        {
            return OptionBitUtils.CheckOptionBit(this._flags, statusFlag);
        }

        protected void SetStatus(int statusFlag, bool value)
        {
            OptionBitUtils.SetOptionBit(ref this._flags, statusFlag, value);
        }

        /// <summary>
        /// Get/Set the TimeStamp
        /// </summary>
        public DateTime UtcTimeStamp
        {
            get
            {
                return this._utcTimeStamp;
            }
            set
            {
                this._utcTimeStamp = value;
            }
        }

    }
    public static class ProductionEventExtensions
    {
        public static bool EventAssignsDeliveryEmployee(this ProductionEvent e)
        {
            // Only these two events assign a delivery employee.
            return e == ProductionEvent.CourierAssignment || e == ProductionEvent.InTransit;
        }

        public static bool NotFullyDelivered(this ProductionEvent e)
        {
            return (e == ProductionEvent.PartiallyDelivered || e == ProductionEvent.NotDelivered);
        }

        public static bool InTheKitchen(this ProductionEvent e)
        {
            return (e == ProductionEvent.Queued || e == ProductionEvent.Submitted || e == ProductionEvent.Prepared);
        }

        public static bool FinishedState(this ProductionEvent e)
        {
            // Only Complete counts as finished. FullyDelivered does not.
            return (e == ProductionEvent.Complete);
        }

        public static bool EventCanContainReason(this ProductionEvent e)
        {
            // A reason is allowed only for Cancelled, PartiallyDelivered and NotDelivered.
            return (e == ProductionEvent.Cancelled || NotFullyDelivered(e));
        }

        public static bool EventUpdatesCheckStatus(this ProductionEvent e)
        {
            // Events not listed, such as Uninitialized and CourierAssignment, return false.
            return (e == ProductionEvent.Open
                || e == ProductionEvent.Queued
                || e == ProductionEvent.Submitted
                || e == ProductionEvent.Prepared
                || e == ProductionEvent.Packaged
                || e == ProductionEvent.InTransit
                || e == ProductionEvent.FullyDelivered
                || e == ProductionEvent.PartiallyDelivered
                || e == ProductionEvent.NotDelivered
                || e == ProductionEvent.Cancelled
                || e == ProductionEvent.Complete);
        }
    }
}


namespace Elmetor.PosCore.Common.Classes
{
    /// <summary>
    /// Centrally define flags to be stored for production status
    /// </summary>
    [Serializable()]
    public class ProductionStatus : StatusEvent
    {
        /// <summary>
        /// Chains to Uninitialized, so the parameterless form still sets EventType and the
        /// descriptor text.
        /// </summary>
        public ProductionStatus()
            : this(ProductionEvent.Uninitialized)
        {
        }

		public ProductionStatus(ProductionEvent type)
			:base()
        {
            this.EventType = StatusEventType.Production;
            SetStatusEvent(type);
        }

        /// <summary>
        /// Sets and caches the status event type
        /// </summary>
        public void SetStatusEvent(ProductionEvent type)
        {
            // The ProductionEventType setter changes only StatusEventLong. Use this method to keep
            // StatusEventDescriptor in step.
            this.StatusEventLong = (int)type;
            this.StatusEventDescriptor = type.ToString();
        }

        /// <summary>
        /// Get/Set the event number
        /// </summary>
        public ProductionEvent ProductionEventType
        {
            // A stored number outside the enum comes back as an undefined ProductionEvent value,
            // without failing.
            get { return (ProductionEvent)this.StatusEventLong; }
            set { this.StatusEventLong = (int)value; }
        }

        /// <summary>
        /// Get/Set for flag indicating whether or not this item arrived out of order
        /// </summary>
        public bool ProductionStatusOutOfOrder
        {
            // Bit positions 1 and 2 are used here. The bool setters rewrite _flags, so they carry
            // the flag state through XmlSerializer even though Flags itself is not written.
            get { return this.CheckStatus(2); }
            set { this.SetStatus(2, value); }
        }

        /// <summary>
        /// Get/Set for flag indicating whether or not this item was manually overridden
        /// </summary>
        public bool ManualOverride
        {
            get { return this.CheckStatus(1); }
            set { this.SetStatus(1, value); }
        }
        }

    }
    namespace Elmetor.PosCore.Common.Classes
    {
    /// <summary>
    /// Centrally define flags to be stored for export reliability status
    /// </summary>
    [Serializable()]
    public class ExportReliabilityStatus : StatusEvent
    {
        private string m_strVal = string.Empty;
        private int m_workstationid;
        private int m_serviceHostid;
        private int m_transactionQueue;
        private bool m_capsAgg;
        /// <summary>
        /// Starts at 1 Jan 1900, not DateTime.MinValue.
        /// </summary>
        private DateTime m_minUtcTimeStamp = DateTime.Parse("1/1/1900");
        /// <summary>
        /// Created with the object, so PayloadMReq is non-null until it is explicitly set to null.
        /// </summary>
        private SerializableDictionary<string, PayloadERStatus> m_payloadMReq = new SerializableDictionary<string, PayloadERStatus>();

        public int Workstationid
        {
            get { return this.m_workstationid; }
            set { this.m_workstationid = value; }
        }

       public int ServiceHostid
       {
           get { return this.m_serviceHostid; }
           set { this.m_serviceHostid = value; }
       }

       public int TransactionQueue
       {
           get { return this.m_transactionQueue; }
           set { this.m_transactionQueue = value; }
       }

        public string StrVal
        {
            get { return this.m_strVal; }
            set { this.m_strVal = value; }
        }

        public bool CapsAgg
        {
            get { return this.m_capsAgg; }
            set { this.m_capsAgg = value; }
        }

        public DateTime MinUtcTimeStamp
        {
            get { return this.m_minUtcTimeStamp; }
            set { this.m_minUtcTimeStamp = value; }
        }

        public SerializableDictionary<string, PayloadERStatus> PayloadMReq
        {
            get { return this.m_payloadMReq; }
            set { this.m_payloadMReq = value; }
        }

        public ExportReliabilityStatus()
            : this(ERStatus.Uninitialized)
        {
        }

        public ExportReliabilityStatus(ERStatus type) : base()
		{
            // Only ER_WS and ER_CAPS set EventType. Any other ERStatus, including Uninitialized,
            // leaves EventType at its default value.
            if (type == ERStatus.ER_WS)
            {
                this.EventType = StatusEventType.ExportReliability_WS;
            }
            else if (type == ERStatus.ER_CAPS)
            {
                this.EventType = StatusEventType.ExportReliability_CAPS;
            }

            SetERStatus(type);
		}
        /// <summary>
        /// Sets and caches the status event type
        /// </summary>
        public void SetERStatus(ERStatus type)
        {
            // Stored as the full long value of the enum.
            this.StatusEventLong = (long)type;
            this.StatusEventDescriptor = type.ToString();
        }
    }

    /// <summary>
    /// Centrally define flags to be stored for export reliability status
    /// </summary>
    [Serializable()]
    public class PayloadERStatus
    {
        /// <summary>
        /// The ids are held as strings here but as ints on ExportReliabilityStatus.
        /// </summary>
        private string m_hierstrucId = string.Empty;
        private string m_workstationid = string.Empty;
        private string m_svcHstId = string.Empty;
        private int m_transactionQueue;
        /// <summary>
        /// Defaults to DateTime.MinValue, unlike MinUtcTimeStamp, which starts at 1900.
        /// </summary>
        private DateTime  m_lastTimeStamp = DateTime.MinValue;

        public string Workstationid
        {
            get { return this.m_workstationid; }
            set { this.m_workstationid = value; }
        }
        public string SvcHstId
        {
            get { return this.m_svcHstId; }
            set { this.m_svcHstId = value; }
        }
        public int TransQueue
        {
            get { return this.m_transactionQueue; }
            set { this.m_transactionQueue = value; }
        }
        public DateTime TimeStamp
        {
            get { return this.m_lastTimeStamp; }
            set { this.m_lastTimeStamp = value; }
        }

        public string HierstrucId
        {
            get { return this.m_hierstrucId; }
            set { this.m_hierstrucId = value; }
        }

        /// <summary>
        /// A parameterless constructor, so the serializer can create entries inside PayloadMReq.
        /// </summary>
        public PayloadERStatus()
        {
        }
    }

}

namespace Elmetor.PosCore.Common.Classes
{
    public class OrderStatusData
    {
        public static int IGNORE_FIELD = -1;

        public int ReasonCodeId { get; set; }
        public long DeliveryEmployeeId { get; set; }
        /// <summary>
        /// A public field, created non-null with the object.
        /// </summary>
        public List<DateEvent> dateEvents = new List<DateEvent>();
    }
}
