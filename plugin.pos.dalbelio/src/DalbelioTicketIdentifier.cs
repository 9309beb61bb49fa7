/*
 * Holds a point-of-sale ticket identity built from either a bare string or a dynamic object, and
 * gives value equality over its four fields. A string sets checkId and derives seatName from it
 * through SeatItem with ':'. An object has each field copied only when the matching property
 * exists. Equals and GetHashCode use the same fields, so equal tickets hash alike.
 */
using MiveZo.Core;
using MiveZo.Core.Models;
using Microsoft.CSharp.RuntimeBinder;
using Newtonsoft.Json.Linq;
using NLog;
using System;
using System.Collections.Generic;

namespace Plugins
{
	internal class DalbelioTicketIdentifier : IPosTicket, IEquatable<IPosTicket>
	{
		private static readonly Logger Log = LogManager.GetCurrentClassLogger();

		public String checkId { get; set; }
		public DateTime createdTime { get; set; }
		public String tableName { get; set; }
		public String seatName { get; set; }

		public String displayCheckId => GetDisplayCheckID();

		public String displayTableName => GetDisplayTableName();

		public DalbelioTicketIdentifier()
		{
		}

		/// <summary>
		/// Any exception thrown while reading the dynamic input is logged at debug level and
		/// swallowed, so fields set before the failure keep their values and the rest stay at
		/// defaults.
		/// </summary>
		public DalbelioTicketIdentifier(dynamic ticket)
		{
			try
			{
				if (ticket is String)
				{
					if (!String.IsNullOrWhiteSpace(ticket))
					{
						checkId = ticket;
						seatName = checkId.SeatItem(':');
					}
					else
					{
						Log.Debug("DalbelioTicketIdentifier: Failed initialization, posTicket is null");
						// An empty or whitespace-only string leaves every field at its default.
						return;
					}
				}
				else
				{
					if (Utilities.HasProperty(ticket, "checkId"))
					{
						checkId = ticket.checkId;
					}

					if (Utilities.HasProperty(ticket, "tableName"))
					{
						tableName = ticket.tableName;
					}

					if (Utilities.HasProperty(ticket, "seatName"))
					{
						seatName = ticket.seatName;
					}

					if (Utilities.HasProperty(ticket, "CreateTime") && ticket.CreateTime != null)
					{
						// The value is cast to Int64 as Unix milliseconds, so a CreateTime of 1500
						// becomes 1.5 seconds past the epoch in UTC, and a non-numeric value
						// throws into the catch below.
						createdTime = DateTimeOffset.FromUnixTimeMilliseconds((Int64)(ticket.CreateTime)).UtcDateTime;
					}
				}
			}
			catch (Exception e)
			{
				Log.Debug(e, "DalbelioTicketIdentifier: Something went wrong during initialization IPosTicket: ");
			}
		}
		
		public String GetDisplayCheckID()
		{
			return checkId;
		}

		public String GetDisplayTableName()
		{
			var tmpTableName = tableName;

			if (!String.IsNullOrWhiteSpace(seatName))
			{
				// With a null tableName, the concatenation yields just the separator followed by
				// seatName.
				tmpTableName += PluginConstants.ID_SEPERATOR + seatName;
			}
			
			return tmpTableName;
		}

		public Boolean Equals(IPosTicket other)
		{
			if (other is null)
			{
				return false;
			}

			// Other IPosTicket implementations never compare equal, even when their fields match.
			var idObject = other as DalbelioTicketIdentifier;
			if (idObject is null)
			{
				return false;
			}

			return String.Equals(checkId, idObject.checkId) &&
				String.Equals(tableName, idObject.tableName) &&
				String.Equals(seatName, idObject.seatName) &&
				DateTime.Equals(createdTime, idObject.createdTime);
		}

		public override String ToString()
		{
			return String.Format("checkId: {0}, tableName: {1}, displayTableName: {2}, seatName: {3}, createdTime: {4}, displayCheckId: {5}", checkId, tableName, displayTableName, seatName, createdTime, displayCheckId);
		}
		public override Int32 GetHashCode()
		{
			var hashCode = 951204302;
			hashCode = hashCode * -1521134295 + EqualityComparer<String>.Default.GetHashCode(checkId);
			hashCode = hashCode * -1521134295 + EqualityComparer<String>.Default.GetHashCode(tableName);
			hashCode = hashCode * -1521134295 + EqualityComparer<String>.Default.GetHashCode(seatName);
			hashCode = hashCode * -1521134295 + EqualityComparer<DateTime>.Default.GetHashCode(createdTime);
			return hashCode;
		}

		public override Boolean Equals(Object obj)
		{
			// A non-Dalbelio object becomes null here and so compares unequal.
			return Equals(obj as DalbelioTicketIdentifier);
		}
	}
}
