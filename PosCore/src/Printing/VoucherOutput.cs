/*
 * Collects the non-empty text lines of a formatted print job into a string array, in their
 * original order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Elmetor.PosCore.Extensibility.Printing;

namespace Elmetor.PosCore.Printing
{
    public class VoucherOutput
    {
        private string[] _voucherDataArray;

        /// <summary>
        /// The constructor is private, so instances come only from GetVoucherOutputData, which
        /// creates one only when it holds at least one line.
        /// </summary>
        private VoucherOutput()
        {
        }

        public static VoucherOutput GetVoucherOutputData(PrintJobData printJobData)
        {
            // Returns null for null data, for zero entries, or when no entry is a non-empty text
            // line, so callers must check for null.
            VoucherOutput voucherOutput = null;

            if (null != printJobData)
            {
                int count = printJobData.Count;
                if (count > 0)
                {
                    IList<string> linesList = new List<string>();
                    for (int dataInd = 0; dataInd < count; dataInd++)
                    {
                        // Entries that are not PrintJobDataLine, such as directives, are skipped,
                        // as are lines that are null or empty.
                        PrintJobDataLine printJobDataLine = printJobData[dataInd] as PrintJobDataLine;
                        if (null != printJobDataLine)
                        {
                            string data = printJobDataLine.mstrLine;
                            if (!String.IsNullOrEmpty(data))
                            {
                                linesList.Add(data);
                            }
                        }
                    }

                    if (linesList.Count > 0)
                    {
                        voucherOutput = new VoucherOutput();
                        voucherOutput.VoucherDataArray = linesList.ToArray<string>();
                    }
                }
            }

            return voucherOutput;
        }

        public string[] VoucherDataArray
        {
            get
            {
                return _voucherDataArray;
            }
            set
            {
                _voucherDataArray = value;
            }
        }
    }
}
