/*
 * Holds UTC timestamps for events. DateEvent pairs a time with a DateEventColumnName, and
 * StatusDateEvent pairs one with a ProductionEvent and a reason code id. Both inherit UtcTimeStamp
 * from DateEventBase.
 */
using System;
using System.Xml.Serialization;
using Elmetor.PosCore.Common.Classes;
using System.Data.Common;

namespace Elmetor.PosCore.Common.Classes
{
	/// <summary>
	// For timestamps of unconstrained status changes
	/// </summary>
	public class DateEventBase
	{
		public DateTime UtcTimeStamp
		{
			get;
			set;
		}

	}

	/// <summary>
	// For column updates
	/// </summary>
	public class DateEvent : DateEventBase
	{
		public DateEvent( DateEventColumnName eventType, DateTime utcTime )
		{
			this.UtcTimeStamp = utcTime;
            this.DataEventType = eventType;
		}

		public DateEventColumnName DataEventType 
		{ 
			get;
			set;
		}

		/// <summary>
		/// This constructor is private, so outside code must use the two-argument constructor to
		/// supply the event type and time.
		/// </summary>
		private DateEvent()
		{
		}
	}


	/// <summary>
	// For status change driven dates
	/// </summary>
	public class StatusDateEvent : DateEventBase
	{
		public StatusDateEvent( ProductionEvent eventType, DateTime utcTime, int reasonCodeId )
		{
			this.UtcTimeStamp = utcTime;
			this.ProductionEventType = eventType;
			this.ReasonCodeId = reasonCodeId;
		}

		public ProductionEvent ProductionEventType
		{
			get;
			set;
		}

		public int ReasonCodeId
		{
			get;
			set;
		}

		/// <summary>
		/// This constructor is private, so outside code must supply the event, the time and the
		/// reason code.
		/// </summary>
		private StatusDateEvent()
		{
		}
	}
}
