namespace Plugins
{
    using System;
    using System.Collections.Concurrent;
    using System.Data.OleDb;
    using System.Net.Sockets;
    using System.Runtime.ExceptionServices;
    using MiveZo.Core;
    using Newtonsoft.Json.Linq;
    using NLog;

    public partial class AlohaController : IPosController, IDisposable
    {
    }
}
