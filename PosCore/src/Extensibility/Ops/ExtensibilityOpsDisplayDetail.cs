/*
 * Holds the display fields of one menu item line, namely name, count, major group, condiments and
 * print options, on top of the sorted detail base, and decides from the print option bits which
 * devices print it.
 */
using System.Collections.Generic;
using System.Globalization;
using Elmetor.PosCore.Checks;

namespace Elmetor.PosCore.Extensibility.Ops
{
    public class ExtensibilityOpsDisplayDetail : SortedDetailBase
    {
        public string MiName;
        public int MiCnt;
        public int MiMajorGrpID;
        public string PrintOptionBits;
        public List<string> MiCondiments = new List<string>();

        public ExtensibilityOpsDisplayDetail(NumberFormatInfo numFmtInfo) : base(numFmtInfo)
        {
        }

        /// <summary>
        /// Devices are numbered from 1 and map to bit position device minus one; with bits "0101",
        /// device 2 reads index 1, a '1', so it prints. Device 0 never prints, and a null bit
        /// string prints everywhere.
        /// </summary>
        public bool PrintsOnThisDevice(int device)
        {
            if (device == 0)
            {
                return false;
            }

            if (PrintOptionBits == null)
            {
                return true;
            }

            return PrintOptionBits[device - 1] == '1';
        }
    }
}
