/*
 * Groups menu item summaries with a list of RvcAncestors IDs; each summary holds the item's
 * database ID, its availability flags, special count, master object number and hierarchy ID.
 */
using System;
using System.Collections.Generic;

namespace Elmetor.TotalsPosting
{
    public class MenuItemAvailabilityStatus
    {
        /// <summary>
        /// Neither list is created by default, so both are null until assigned.
        /// </summary>
        public List<MenuItemSummary> MenuItemSummaryList { get; set; }
        public List<Int64> RvcAncestors { get; set; }
    }

    public class MenuItemSummary
    {
        public Int64 MenuItemDbId { get; set; }
        public bool CheckMenuItemAvailability { get; set; }
        public bool MenuItemUnavailable { get; set; }
        public int SpecialCount { get; set; }
        public int MiMasterObjectNumber { get; set; }
        public Int64 HierStrucID { get; set; }
    }
}
