/*
 * Wraps one raw client request: the constructor parses the text as JSON, keeps the caller's id and
 * socket, and reads the action field into an ActionType. CommunicateWithServer passes the whole
 * request to Provider only when that action is not NONE, and returns null otherwise.
 */
using MiveZo.LWBrainProxy.Utilities;
using Newtonsoft.Json;
using System;
using System.Net.Sockets;

namespace MiveZo.LWBrainProxy.Models
{
    public class Request : IResponse
    {
        internal static readonly NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();

        private ProxyUtilities.ActionType action = ProxyUtilities.ActionType.NONE;
        private dynamic json = null;
        private Socket client = null;
        public Guid guid { get; set; }


        public Request()
        {

        }

        public Request(string request, Guid guid, Socket client)
        {
            // Parsing happens here in the constructor, so malformed text throws from the
            // constructor rather than later.
            json = JsonConvert.DeserializeObject(request);
            this.guid = guid;
            this.client = client;
            SetAction(json);
        }

        public ProxyUtilities.ActionType GetAction()
        {
            return action;
        }

        public string GetActionAsString()
        {
            return Enum.GetName(typeof(ProxyUtilities.ActionType), action);
        }

        public Socket GetClient()
        {
            return client;
        }

        public dynamic GetJSON()
        {
            return json;
        }

        public string CommunicateWithServer()
        {
            if (GetAction() != ProxyUtilities.ActionType.NONE)
            {
                return new Provider(this).GetResponse();
            }
            else
            {
                Log.Debug("Action isn't valid");
                return null;
            }
        }

        private void SetAction(dynamic json)
        {
            try
            {
                // When the parse fails, TryParse writes the enum's default value into action. If
                // json is null, indexing it throws; the exception is logged and action keeps NONE.
                Enum.TryParse(Convert.ToString(json[FieldName.action]), out action);
            }
            catch (Exception ex)
            {
                Log.Error(string.Format("Caught exception when get action from JSON: {0}", ex));
            }
        }
    }
}
