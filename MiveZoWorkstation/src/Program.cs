/*
 * Sends a fixed launch option, serialized as an XML string array, to a named-pipe server on the
 * local machine, and exits quietly if no server accepts within three seconds.
 */
using System;
using System.IO.Pipes;
using System.Xml.Serialization;

namespace MiveZo.Workstation
{
    public class Program
    {

        #region Private Members
        private const string PipeName = "{69E9D65A-3A78-42C2-9B18-ADEC7D5B128C}";
        #endregion

        #region Methods
        [STAThread]
        static void Main(string[] args)
        {
            NamedPipeClientSendOptions(new[] { "--Launch=1" });
        }
        private static void NamedPipeClientSendOptions(string[] args)
        {
            try
            {
                using (var namedPipeClient = new NamedPipeClientStream(".", PipeName, PipeDirection.Out))
                {
                    // Waits at most 3000 ms for the server; a timeout or any later failure is
                    // caught below and ignored.
                    namedPipeClient.Connect(3000);
                    var xmlSerializer = new XmlSerializer(typeof(string[]));
                    // The server must read this with a string[] XmlSerializer.
                    xmlSerializer.Serialize(namedPipeClient, args);
                }
            }
            catch (Exception) { }
        }
        #endregion
    }
}
