/*
 * Carries one menu item's data, combining definition, master and hierarchy IDs with name texts and
 * the string number IDs beside them. It also holds class assignments, availability flags, tare
 * weight and surcharge, KDS prep time, audit and notification flags, and a list of prices.
 * MenuItemPrice gives one price entry. ClearMenuItemAvailStatusParameter carries only a
 * workstation and a notification flag.
 */
using System;
using System.Collections.Generic;

namespace Elmetor.TotalsPosting
{
    public class MenuItemData
    {
        public int WorkstationID { get; set; }
        public Int64 RequestByEmployeeID { get; set; }
        public Int64 MenuItemDefID { get; set; }
        public int MenuItemMasterObjectNumber { get; set; }
        public Int64 MenuItemMasterID { get; set; }
        public Int64 HierStrucID { get; set; }
        /// <summary>
        /// LangId and DefaultLangId sit beside the name text fields, which each have a matching
        /// string number ID.
        /// </summary>
        public int LangId { get; set; }
        public int DefaultLangId { get; set; }
        public int SequenceNumber { get; set; }
        public string FirstName { get; set; }
        public string SecondName { get; set; }
        public string LongDescriptor { get; set; }
        public Int64 FirstNameStringNumberID { get; set; }
        public Int64 SecondNameStringNumberID { get; set; }
        public Int64 LongDescriptorStringNumberID { get; set; }
        public int MenuItemClassObjectNumber { get; set; }
        public int MenuItemPrintClassObjectNumber { get; set; }
        public string MainLevel { get; set; }
        public string SubLevel { get; set; }
        public bool CheckMenuItemAvailability { get; set; }
        public bool MenuItemUnavailable { get; set; }
        public int SpecialCount { get; set; }
        public int SLUIndex { get; set; }
        public int SluSortPriority { get; set; }
        public decimal TareWeight { get; set; }
        public decimal Surcharge { get; set; }
        public decimal KdsPrepMinutes { get; set; }
        public decimal KdsPrepSeconds { get; set; }
        public bool IsKdsPrepTimeNegative { get; set; }
        public bool CreateAuditTrailEntry { get; set; }
        public bool DontNotify { get; set; }
        /// <summary>
        /// Not created by default, so the list is null until assigned; each entry holds a sequence
        /// number, price, prep cost and hierarchy ID.
        /// </summary>
        public List<MenuItemPrice> MenuItemPriceList { get; set; }
        public bool EditOriginalMenuItemDef { get; set; }
    }

    public class MenuItemPrice
    {
        public Int64 MenuItemPriceID { get; set; }
        public int SequenceNum { get; set; }
        public decimal Price { get; set; }
        public decimal PrepCost { get; set; }
        public Int64 HierStrucID { get; set; }
    }

    public class ClearMenuItemAvailStatusParameter
    {
        public int WorkstationID { get; set; }
        public bool DontNotify { get; set; }
    }
}
