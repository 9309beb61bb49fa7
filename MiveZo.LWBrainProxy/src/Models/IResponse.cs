/*
 * Contract for a received message that exposes its parsed JSON and its exchange with the server.
 */
using System;

namespace MiveZo.LWBrainProxy.Models
{
    public interface IResponse
    {
        Guid guid { get; set; }

        dynamic GetJSON();

        string CommunicateWithServer();
    }
}
