/*
 * Wraps an event type, a guid and a JSON-like payload as one server request, optionally passing
 * the payload through ProxyUtilities.CheckPhotoUrl first so patron thumbnails are downloaded
 * locally. CommunicateWithServer then hands the whole object to a Provider and returns its
 * response.
 */
using System;
using MiveZo.LWBrainProxy.Utilities;
using NLog;

namespace MiveZo.LWBrainProxy.Models
{
    public class Notification : IResponse
    {
        internal static readonly Logger Log = LogManager.GetCurrentClassLogger();

        public Guid guid { get; set; }
        private object json = null;
        private string eventType;

        public Notification()
        {

        }

        public Notification(string eventType, Guid guid, object json = null, bool download = false)
        {
            this.json = json;
            this.eventType = eventType;
            this.guid = guid;

            if (download)
            {
                // CheckPhotoUrl returns null when the payload has neither property it looks for,
                // so json becomes null in that case.
                this.json = ProxyUtilities.CheckPhotoUrl(json);
            }
        }

        public string GetEventType()
        {
            return eventType;
        }

        public object GetJSON()
        {
            return json;
        }

        public string CommunicateWithServer()
        {
            // With no event type, no Provider is created and the caller gets null.
            if (GetEventType() != null)
            {
                return new Provider(this).GetResponse();
            }
            else
            {
                Log.Debug("Action isn't valid");
                return null;
            }

        }

    }
}
