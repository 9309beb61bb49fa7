namespace MiveZo.LWBrainProxy
{
    /// <summary>
    /// Event names of the notifications LWBrain queues for the proxy clients.
    /// </summary>
    public static class ProxyMessages
    {
        public const string PROXY_PATRON_TICKET_SPLIT = "PROXY_PATRON_TICKET_SPLIT";
    }
}
