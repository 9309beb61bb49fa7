/*
 * Maps two raw combo tables into records: COMBO_SIDE rows become DbComboSide and
 * COMBO_GROUP_DETAIL rows become DbComboGroupMenuItem. Each Create checks the source type, copies
 * the columns while wrapping ID columns in typed DbKey values, and throws DataStoreFailedException
 * for any other type. A side points to its combo by key and to a combo group by object number. A
 * group detail row points to its group by key and to a menu item master by object number.
 */
using System;
using Elmetor.PosCore.DataStore.RawRecords; 


namespace Elmetor.PosCore.DataStore.DbRecords
{
	public class DbComboSide:DbRecordBase
    {
		public DbKey.ComboSideID ComboSideID;
		public DbKey.HierStrucID HierStrucID;
		/// <summary>
		/// Key of the parent combo; the group used for this side is held only as ComboGroupObjNum,
		/// an object number rather than a DbKey.
		/// </summary>
		public DbKey.ComboID ComboID;
		public Int16 SideNumber;
		public Int32 ComboGroupObjNum;
		public Int16 SideCount;

		public static bool ReferencesFile (String args)
        {
			if (args.ToUpper () == "COMBO_SIDE") return true;
			return false;
		}

		internal static DbComboSide Create (DataStoreClient ds, Int32 comboSideID, object source)
        {
			DbComboSide record = new DbComboSide ();

			if (source is COMBO_SIDE)
			{
				COMBO_SIDE _tempSource = (COMBO_SIDE)source;
				
				record.ComboSideID =  new DbKey.ComboSideID(_tempSource.ComboSideID);
				record.HierStrucID =  new DbKey.HierStrucID(_tempSource.HierStrucID);
				record.ComboID =  new DbKey.ComboID(_tempSource.ComboID);
				record.SideNumber =  _tempSource.SideNumber;
				record.ComboGroupObjNum =  _tempSource.ComboGroupObjNum;
				record.SideCount =  _tempSource.SideCount;
			}
            else
            {
				throw new DataStoreFailedException (DataStoreStatus.PartNotFound, "COMBO_SIDE", RawFileType.COMBO_SIDE);
			}
			
			return record;
		}
	}

	/// <summary>
	/// Read from COMBO_GROUP_DETAIL rows; the record holds four size slots numbered 1 to 4, each
	/// with its own detail key and menu level index.
	/// </summary>
	public class DbComboGroupMenuItem:DbRecordBase
    {
		public DbKey.ComboGroupDetailID ComboGroupDetailID;
		public DbKey.HierStrucID HierStrucID;
		public DbKey.ComboGroupID ComboGroupID;
		public DbKey.ComboGroupDetailID Size1ComboGroupDetailID;
		public DbKey.ComboGroupDetailID Size2ComboGroupDetailID;
		public DbKey.ComboGroupDetailID Size3ComboGroupDetailID;
		public DbKey.ComboGroupDetailID Size4ComboGroupDetailID;
		public Int32 Quantity;
		public Int32 Size1MenuLvlIndex;
		public Int32 Size2MenuLvlIndex;
		public Int32 Size3MenuLvlIndex;
		public Int32 Size4MenuLvlIndex;
		public Int32 MenuItemMasterObjNum;
		/// <summary>
		/// Ten flags. Bit 1 is the default when there is no order type, and bits 2 to 9 cover order
		/// types 1 to 8: order type n reads bit n + 1, so order type 5 reads bit 6. Bit 10 is
		/// AutoFill.
		/// </summary>
		public Bits OptionBits = new Bits(10);
		public bool DefaultIfNoOrderType { get{ return OptionBits.CheckBit(1);}}
		public bool DefaultForOrderType1 { get{ return OptionBits.CheckBit(2);}}
		public bool DefaultForOrderType2 { get{ return OptionBits.CheckBit(3);}}
		public bool DefaultForOrderType3 { get{ return OptionBits.CheckBit(4);}}
		public bool DefaultForOrderType4 { get{ return OptionBits.CheckBit(5);}}
		public bool DefaultForOrderType5 { get{ return OptionBits.CheckBit(6);}}
		public bool DefaultForOrderType6 { get{ return OptionBits.CheckBit(7);}}
		public bool DefaultForOrderType7 { get{ return OptionBits.CheckBit(8);}}
		public bool DefaultForOrderType8 { get{ return OptionBits.CheckBit(9);}}
		public bool AutoFill { get{ return OptionBits.CheckBit(10);}}

		/// <summary>
		/// Only COMBO_GROUP_DETAIL matches, compared after upper-casing the argument; null throws
		/// on ToUpper.
		/// </summary>
		public static bool ReferencesFile (String args)
        {
			if (args.ToUpper () == "COMBO_GROUP_DETAIL") return true;
			return false;
		}

		internal static DbComboGroupMenuItem Create (DataStoreClient ds, Int32 comboGroupDetailID, object source)
        {
			DbComboGroupMenuItem record = new DbComboGroupMenuItem ();

			if (source is COMBO_GROUP_DETAIL)
			{
				COMBO_GROUP_DETAIL _tempSource = (COMBO_GROUP_DETAIL)source;
				
				record.ComboGroupDetailID =  new DbKey.ComboGroupDetailID(_tempSource.ComboGroupDetailID);
				record.HierStrucID =  new DbKey.HierStrucID(_tempSource.HierStrucID);
				record.ComboGroupID =  new DbKey.ComboGroupID(_tempSource.ComboGroupID);
				record.Size1ComboGroupDetailID =  new DbKey.ComboGroupDetailID(_tempSource.Size1ComboGroupDetailID);
				record.Size2ComboGroupDetailID =  new DbKey.ComboGroupDetailID(_tempSource.Size2ComboGroupDetailID);
				record.Size3ComboGroupDetailID =  new DbKey.ComboGroupDetailID(_tempSource.Size3ComboGroupDetailID);
				record.Size4ComboGroupDetailID =  new DbKey.ComboGroupDetailID(_tempSource.Size4ComboGroupDetailID);
				// The bit set is rebuilt from the raw value here, replacing the ten-bit default,
				// so the flag properties reflect the row only after Create.
				record.OptionBits = new Bits (_tempSource.OptionBits);
				record.Quantity =  _tempSource.Quantity;
				record.Size1MenuLvlIndex =  _tempSource.Size1MenuLvlIndex;
				record.Size2MenuLvlIndex =  _tempSource.Size2MenuLvlIndex;
				record.Size3MenuLvlIndex =  _tempSource.Size3MenuLvlIndex;
				record.Size4MenuLvlIndex =  _tempSource.Size4MenuLvlIndex;
				record.MenuItemMasterObjNum =  _tempSource.MenuItemMasterObjNum;
			}
            else
            {
				throw new DataStoreFailedException (DataStoreStatus.PartNotFound, "COMBO_GROUP_DETAIL", RawFileType.COMBO_GROUP_DETAIL);
			}
			
			return record;
		}
	}
}
