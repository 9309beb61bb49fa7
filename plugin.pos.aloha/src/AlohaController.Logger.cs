/*
 * Declares the single NLog logger that the AlohaController class uses for its log output.
 */
using MiveZo.Core.Models;
using Ionic.Zip;
using Newtonsoft.Json;
using Plugins.Aloha;
using System;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace Plugins
{
    public partial class AlohaController : IPosController, IDisposable
    {
        /// <summary>
        /// Static, so every controller instance shares one logger named after this class.
        /// </summary>
        private static readonly NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();
    }
}
