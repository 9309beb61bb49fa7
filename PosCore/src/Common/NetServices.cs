/*
 * Defines serializable event-notification messages for network services. EventNotifyBase writes a
 * fixed header (ID, version, options, source) and then calls the virtual SerializeData hook, so
 * derived events can add their own payload; Deserialize reads the same fields in the same order.
 * EventNotifyRequest pairs an event with a destination address, which it can look up for a service
 * or a workstation through DataStoreClient; it supports sending only, not deserializing.
 * EventNotifyResponse carries a status as an int.
 */
using System;
using System.IO;
using System.Text;
using Elmetor.LES.EGateway;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;
using static Elmetor.PosCore.DataStore.DbRecords.DbKey;


namespace Elmetor.PosCore.Common
{
	/// <summary>
	/// The EventNotifyBase class defines an event that has no data.
	/// To define an event with data, define a class that derives from this class.
	/// </summary>
	public class EventNotifyBase : ISerializable
	{
		public string EventID = string.Empty;
		public int Version = 1;
		public int Options = 0;
		public long SourceID = 0;

		public EventNotifyBase(string eventID)
		{
			// A null ID is stored as an empty string, so ToString and Serialize always work with a
			// non-null string.
			this.EventID = (eventID==null) ? string.Empty : eventID;
		}

		/// <summary>
		/// Derived events override this to write their payload after the header; their
		/// DeserializeData must read the same fields in the same order.
		/// </summary>
		public virtual void	SerializeData(Stream s)
		{
		}

		public virtual void	DeserializeData(Stream s)
		{
		}

		/// <summary>
		/// ToString method is used to output the event name when sent to received event handlers.
		/// </summary>
		public override string ToString()
		{
			try
			{
				StringBuilder b = new StringBuilder(100);
				return b.Append(this.EventID).Append(" Src:").Append(this.SourceID).ToString();
			}
			catch (Exception ex)
			{
				// Returns the exception text instead of throwing, so callers that log events
				// always get a string.
				return ex.Message;
			}
		}

		#region ISerializable Members

		/// <summary>
		/// Reads are positional, so this order must match Deserialize exactly; reordering breaks
		/// every reader.
		/// </summary>
		public void	Serialize(Stream s)
		{
			MemoryStreamSerializer.Serialize(s, this.EventID);

			MemoryStreamSerializer.Serialize(s, this.Version);
			MemoryStreamSerializer.Serialize(s, this.Options);
			MemoryStreamSerializer.Serialize(s, this.SourceID);

			this.SerializeData(s);
		}

		public void	Deserialize(Stream s)
		{
			MemoryStreamSerializer.Deserialize(s, ref this.EventID);

			MemoryStreamSerializer.Deserialize(s, out this.Version);
			MemoryStreamSerializer.Deserialize(s, out this.Options);
			MemoryStreamSerializer.Deserialize(s, ref this.SourceID);

			this.DeserializeData(s);
		}

		#endregion
	}


	public class EventNotifyResponse : ISerializable
	{
		public EventNotifyStatus Status;

		public EventNotifyResponse(EventNotifyStatus s)
		{
			this.Status = s;
		}

		#region ISerializable Members

		public void	Serialize(Stream s)
		{
			// The enum goes on the wire as its int value and is cast back in Deserialize.
			MemoryStreamSerializer.Serialize(s, (int)this.Status);
		}

		public void	Deserialize(Stream s)
		{
			int status;
			MemoryStreamSerializer.Deserialize(s, out status);

			this.Status = (EventNotifyStatus)status;
		}

		#endregion
	}


	/// <summary>
	/// An EventNotifyRequest represents a request to send an event notification.
	/// </summary>
	public class EventNotifyRequest : ISerializable
	{
		public EventNotifyBase Event;
		public NetCredentials SendToAddress;

		public EventNotifyRequest(EventNotifyBase evt, NetCredentials sendTo)
		{
			this.Event = evt;
			this.SendToAddress = sendTo;
		}

		public EventNotifyRequest(EventNotifyBase evt, ServiceID serviceID, DataStoreClient dsClient)
		{
			this.Event = evt;
			// The URL is looked up with a default-constructed ServiceHostID.
			string url = dsClient.GetServiceUrl(serviceID, new ServiceHostID());

			this.SendToAddress = new NetCredentials(null, null, url, false);
			this.SendToAddress.mServiceId = serviceID.Value;
		}

		public EventNotifyRequest(EventNotifyBase evt, WorkstationID wsID, DataStoreClient dsClient)
		{
			this.Event = evt;

			string	url = dsClient.GetWSServiceUrl(wsID, new ServiceHostID());
			DbWorkstation	wsEntry = dsClient.ReadWorkstationByID(wsID);

			this.SendToAddress = new NetCredentials(null, null, url, false);
			// If no workstation record is found, the URL is still used and mServiceId keeps
			// whatever NetCredentials set.
			if (wsEntry != null)
				this.SendToAddress.mServiceId = wsEntry.ServiceID.Value;
		}

		#region ISerializable Members

		public void	Serialize(Stream s)
		{
			// The ID is written here and again inside the event's own header, so it appears twice
			// in the stream.
			MemoryStreamSerializer.Serialize(s, this.Event.EventID);
			this.Event.Serialize(s);
		}

		public void	Deserialize(Stream s)
		{
			// Server should not be deserialized.
			throw new NotSupportedException();
		}

		#endregion
	}
}
