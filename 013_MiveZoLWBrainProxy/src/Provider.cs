using MiveZo.LWBrainProxy.Models;

namespace MiveZo.LWBrainProxy
{
    /// <summary>
    /// Answers a proxy request or wraps a notification for the registered clients. Only the shape
    /// the callers need is here so far (the request and notification logic is issue 6's): it gives
    /// no answer, which ProxyServer.SendResponse logs as an empty response.
    /// </summary>
    public class Provider
    {
        private readonly IResponse response;

        public Provider(IResponse response)
        {
            this.response = response;
        }

        public string GetResponse()
        {
            return null;
        }
    }
}
