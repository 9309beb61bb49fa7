/*
 * Serializable request data that LaserPrinterCommunications sends as XML inside a gateway envelope
 * for one laser print job.
 */
using System;
using System.Data;

namespace Elmetor.PosCore.Printing
{
    [Serializable]
    public class LaserPrintRequest
    {
        public int Version;
        public string strGuid;
        public string strPrinterName;
        public string strHostName;
        public string strPort;
        public string strPrintJob;
        public DataSet reportData;
        public string ConfigurationString;
    }
}
