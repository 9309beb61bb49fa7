/*
 * Holds a revenue center's delivery, takeout and curbside order type indexes under DTO_PARAMETER,
 * with one flag from a single-position bit set.
 */
#region

using CommonUtilities;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

#endregion

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbRvcDTOParameter : DbRecordBase
    {
        public DbKey.DTOParamID DTOParamID = new DbKey.DTOParamID(); // Link
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID(); // Link

        public Bits /* 1 */ OptionBits = new Bits(1);

        /// <summary>
        /// Option1 reads position 1, the only position the bit set holds.
        /// </summary>
        public bool Option1
        {
            get { return OptionBits.CheckBit(1); }
        }

        /// <summary>
        /// The indexes are independent ints starting at 0. DbDTOQuotingRule flags the same three
        /// order kinds.
        /// </summary>
        public int DeliveryOrdTypeIndex = 0; // Key
        public int TakeoutOrdTypeIndex = 0; // Inquiry
        public int CurbsideOrdTypeIndex = 0; // Inquiry

        // ReSharper disable once RedundantAssignment
        public static bool ReferencesFile(string args)
        {
            // Database files referenced by this record...
            if (args.ToUpper() == "DTO_PARAMETER")
            {
                return true;
            }

            return false;
        }
    }
}
