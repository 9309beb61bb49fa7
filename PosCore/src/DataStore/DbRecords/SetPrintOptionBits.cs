using Elmetor.PosCore.DataStore.DbRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Turns the four subtotal, tender and total printing options, plus optional printer
    /// selections, into the bit string stored for printing.
    /// </summary>
    internal class SetPrintOptionBits
    {
        /// <summary>
        /// Builds a bitfield string (e.g., "10101100") for use in PRINTING_OPTIONS_BF or IND_LINE_PRNT_BF output on Subtotals, Tends and Totals
        /// (1) print all subtotals/tends/totals
        /// (3) print if org reached
        /// (4) print if ord min reached 
        /// (8) devices to print on
        ///     The bits after (8) are taken from the order devices.
        /// </summary>
        /// <param name="options"></param>
        /// <param name="orderDevices"></param>
        /// <returns></returns>
        public static string Set(string options, PosCore.DataStore.DbRecords.OrderDevices orderDevices)
        {
            // Forty bits: eight for the options, then bits 9 to 40 for printers 1 to 32.
            PosCore.DataStore.DbRecords.Bits opt = new PosCore.DataStore.DbRecords.Bits(40);
            // The four option characters go to bits 1, 3, 4 and 8; bits 2, 5, 6 and 7 are never
            // set. Strings shorter than four characters throw IndexOutOfRangeException.
            if (options[0] == '1') { opt.SetBit(1); }
            if (options[1] == '1') { opt.SetBit(3); }
            if (options[2] == '1') { opt.SetBit(4); }
            if (options[3] == '1') { opt.SetBit(8); }
            // Printer i lands on bit 8 + i, so printer 1 becomes bit 9 and printer 32 becomes bit
            // 40. Printers beyond 32 are dropped.
            for (int i = 1; i <= 32; i++)	// Only support max of 32 printers on hand held devices
            {
                if (orderDevices.CheckBit(i)) { opt.SetBit(8 + i); }
            }
            return opt.ToString();
        }

        /// <summary>
        /// Options only, no printers, so the result is eight bits long. Input "1011" sets bits 1, 4
        /// and 8.
        /// </summary>
        public static string Set(string options)
        {
            PosCore.DataStore.DbRecords.Bits opt = new PosCore.DataStore.DbRecords.Bits(8);
            if (options[0] == '1') { opt.SetBit(1); }
            if (options[1] == '1') { opt.SetBit(3); }
            if (options[2] == '1') { opt.SetBit(4); }
            if (options[3] == '1') { opt.SetBit(8); }
            return opt.ToString();
        }

        /// <summary>
        /// Same as the string form, but option bits 1 to 4 are read from Bits: 1 to 1, 2 to 3, 3 to
        /// 4, 4 to 8.
        /// </summary>
        public static string Set(PosCore.DataStore.DbRecords.Bits options, PosCore.DataStore.DbRecords.OrderDevices orderDevices)
        {
            PosCore.DataStore.DbRecords.Bits opt = new PosCore.DataStore.DbRecords.Bits(40);
            if (options.CheckBit(1)) { opt.SetBit(1); }
            if (options.CheckBit(2)) { opt.SetBit(3); }
            if (options.CheckBit(3)) { opt.SetBit(4); }
            if (options.CheckBit(4)) { opt.SetBit(8); }
            for (int i = 1; i <= 32; i++)	// Only support max of 32 printers on hand held devices
            {
                if (orderDevices.CheckBit(i)) { opt.SetBit(8 + i); }
            }
            return opt.ToString();
        }

        /// <summary>
        /// Bits form without printers; returns the eight-bit string only.
        /// </summary>
        public static string Set(PosCore.DataStore.DbRecords.Bits options)
        {
            PosCore.DataStore.DbRecords.Bits opt = new PosCore.DataStore.DbRecords.Bits(8);
            if (options.CheckBit(1)) { opt.SetBit(1); }
            if (options.CheckBit(2)) { opt.SetBit(3); }
            if (options.CheckBit(3)) { opt.SetBit(4); }
            if (options.CheckBit(4)) { opt.SetBit(8); }
            return opt.ToString();
        }
    }
}
