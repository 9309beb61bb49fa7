/*
 * Defines three records for combo groups: a detail row placing a menu item in a group, a per-level
 * price row for that detail, and a per-level price row for a combo side. Each class maps to
 * exactly one table in ReferencesFile. None of them overrides the object number or name members of
 * DbRecordBase.
 */
using System;
using System;
using Elmetor.Data.BusinessEntities;
using System.Data.SqlClient;
using Elmetor.Platform.Cal;
using Elmetor.PosCore.Extensibility.DataStore;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbComboGroupMenuItem : DbRecordBase
    {
        public DbKey.ComboGroupDetailID ComboGroupDetailID = new DbKey.ComboGroupDetailID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public DbKey.ComboGroupID ComboGroupID = new DbKey.ComboGroupID();
        /// <summary>
        /// Four size slots. Each SizeN detail key here has a SizeNMenuLvlIndex counterpart below
        /// with the same N.
        /// </summary>
        public DbKey.ComboGroupDetailID Size1ComboGroupDetailID = new DbKey.ComboGroupDetailID();
        public DbKey.ComboGroupDetailID Size2ComboGroupDetailID = new DbKey.ComboGroupDetailID();
        public DbKey.ComboGroupDetailID Size3ComboGroupDetailID = new DbKey.ComboGroupDetailID();
        public DbKey.ComboGroupDetailID Size4ComboGroupDetailID = new DbKey.ComboGroupDetailID();
        public int Quantity;
        public int Size1MenuLvlIndex;
        public int Size2MenuLvlIndex;
        public int Size3MenuLvlIndex;
        public int Size4MenuLvlIndex;
        public int MenuItemMasterObjNum;
        /// <summary>
        /// Ten flag positions: 1 is the default when there is no order type, 2 through 9 are order
        /// types 1 through 8, and 10 is AutoFill.
        /// </summary>
        public Bits OptionBits = new Bits(10);

        public Boolean DefaultIfNoOrderType
        {
            get { return (OptionBits.CheckBit(1)); }
        }

        /// <summary>
        /// Order type n reads position n + 1, so order type 5 reads position 6 and order type 8
        /// reads position 9.
        /// </summary>
        public Boolean DefaultForOrderType1
        {
            get { return (OptionBits.CheckBit(2)); }
        }

        public Boolean DefaultForOrderType2
        {
            get { return (OptionBits.CheckBit(3)); }
        }

        public Boolean DefaultForOrderType3
        {
            get { return (OptionBits.CheckBit(4)); }
        }

        public Boolean DefaultForOrderType4
        {
            get { return (OptionBits.CheckBit(5)); }
        }

        public Boolean DefaultForOrderType5
        {
            get { return (OptionBits.CheckBit(6)); }
        }

        public Boolean DefaultForOrderType6
        {
            get { return (OptionBits.CheckBit(7)); }
        }

        public Boolean DefaultForOrderType7
        {
            get { return (OptionBits.CheckBit(8)); }
        }

        public Boolean DefaultForOrderType8
        {
            get { return (OptionBits.CheckBit(9)); }
        }

        public Boolean AutoFill
        {
            get { return (OptionBits.CheckBit(10)); }
        }

        public static bool ReferencesFile(String args)
        {
            if (args.ToUpper() == "COMBO_GROUP_DETAIL")
                return true;
            return false;
        }


    }

    /// <summary>
    /// Price row pointing back to its detail through ComboGroupDetailID, with SequenceNum and
    /// MenuLvlIndex alongside. Price and PrepCost are decimal, so values such as 0.10 are held
    /// exactly rather than as binary fractions.
    /// </summary>
    public class DbComboGroupMenuItemPrice : DbRecordBase
    {
        public DbKey.ComboGroupDetailPriceID ComboGroupDetailPriceID = new DbKey.ComboGroupDetailPriceID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public DbKey.ComboGroupDetailID ComboGroupDetailID = new DbKey.ComboGroupDetailID();
        public int SequenceNum;
        public int MenuLvlIndex;
        public decimal Price;
        public int ChangeSetObjNum;
        public decimal PrepCost;

        public static bool ReferencesFile(String args)
        {
            if (args.ToUpper() == "COMBO_GROUP_DETAIL_PRICE")
                return true;
            return false;
        }


    }

    /// <summary>
    /// Same shape as the detail price row, but tied to a combo side through ComboSideID. It matches
    /// COMBO_GROUP_PRICE and has no change-set number.
    /// </summary>
    public class DbComboSidePrice : DbRecordBase
    {
        public DbKey.ComboGroupPriceID ComboGroupPriceID = new DbKey.ComboGroupPriceID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public DbKey.ComboSideID ComboSideID = new DbKey.ComboSideID();
        public int SequenceNum;
        public int MenuLvlIndex;
        public decimal Price;
        public decimal PrepCost;

        public static bool ReferencesFile(String args)
        {
            if (args.ToUpper() == "COMBO_GROUP_PRICE")
                return true;
            return false;
        }


    }
}
