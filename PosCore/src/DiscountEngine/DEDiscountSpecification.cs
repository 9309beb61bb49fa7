/*
 * Records one discount outcome: its definition, where it came from, a detail ID, a total starting
 * at zero, per-item entries and runtime data.
 */
using System.Collections.Generic;
using Elmetor.PosCore.DataStore.DbRecords;

namespace Elmetor.PosCore.DiscountEngine
{
    public class DEDiscountSpecification
    {
        /// <summary>
        /// Controls where the discount came from
        /// </summary>
        public enum EOrigin
        {
            From_Database,
            From_Detail
        }

        public EOrigin Origin;

        public DbDiscount DiscountDef;
        public int DetailID;
        public decimal DiscountTotal = 0;

        public List<DEMenuItemSpecification> MenuItems;
        public DEDscRunTimeData RunTimeData;

        /// <summary>
        /// Both collections exist from construction, so callers can add to them without null
        /// checks.
        /// </summary>
        public DEDiscountSpecification()
        {
            MenuItems = new List<DEMenuItemSpecification>();
            RunTimeData = new DEDscRunTimeData();
        }
    }	
}
