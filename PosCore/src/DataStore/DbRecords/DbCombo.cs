/*
 * Turns one raw COMBO row into a DbCombo record that callers read through typed keys, a name entry
 * and named option flags. Create checks that the source object is a COMBO, copies its columns
 * across, and throws a DataStoreFailedException for any other type. Each option property reads one
 * numbered bit of OptionBits, so the flags reflect the row only after Create has replaced the
 * default bit set with the row's bits.
 */
using System;
using Elmetor.PosCore.DataStore.RawRecords; 


namespace Elmetor.PosCore.DataStore.DbRecords
{
	public class DbCombo:DbRecordBase
    {
		public DbKey.ComboID ComboID;
		public DbKey.HierStrucID HierStrucID;
		public Int32 ObjectNumber;
		public DbStringEntry Name;
		public Int32 Priority;
		public Int32 MenuItemMasterObjNum;
		public Int32 MainItemComboGroupObjNum;
		/// <summary>
		/// Sized for eleven flags, matching the highest bit read below; Create replaces this
		/// default with a set built from the raw row's bits.
		/// </summary>
		public Bits OptionBits = new Bits(11);
		public ComboAlgorithm AutoComboAlgorithm;

		/// <summary>
		/// The flags use bits 1 to 11, so NoAutoCombo reads bit 1 and DefinedComboMeal reads bit
		/// 11.
		/// </summary>
		public bool NoAutoCombo { get{ return OptionBits.CheckBit(1);}}

		public bool AllowPrevRoundAutoCombo { get{ return OptionBits.CheckBit(2);}}

		public bool SizedComboMeal { get{ return OptionBits.CheckBit(3);}}

		public bool AddSidePricesToMealPrice { get{ return OptionBits.CheckBit(4);}}

		public bool PrintPricedSidesOnlyOnGuestCheck { get{ return OptionBits.CheckBit(5);}}

		public bool CondimentsFree { get{ return OptionBits.CheckBit(6);}}

		public bool NoBulkWithQuantityOrder { get{ return OptionBits.CheckBit(7);}}

		public bool AllowIndividualSidesToBeResized { get{ return OptionBits.CheckBit(8);}}

		public bool ExcludeFromComboMealChoices { get{ return OptionBits.CheckBit(9);}}

		public bool KeepLastItemSelectedWhenOrderComplete { get{ return OptionBits.CheckBit(10);}}

		public bool DefinedComboMeal { get{ return OptionBits.CheckBit(11);}}

		/// <summary>
		/// The argument is upper-cased before comparing, so "combo" and "COMBO" both return true; a
		/// null argument throws on the ToUpper call.
		/// </summary>
		public static bool ReferencesFile (String args)
        {
			if (args.ToUpper () == "COMBO") return true;
			return false;
		}

		public override Int32 GetObjectNumber()
        {
			return this.ObjectNumber;
		}
		
		public override bool SupportsObjectNumber()
        {
			return true;
		}
        
		public override DbStringEntry GetName ()
        {
			return this.Name;
		}

		public override bool SupportsName ()
        {
			return true;
		}

		internal static DbCombo Create (DataStoreClient ds, Int32 comboID, object source)
        {
			DbCombo record = new DbCombo ();

			if (source is COMBO)
			{
				COMBO _tempSource = (COMBO)source;
				
				record.ComboID =  new DbKey.ComboID(_tempSource.ComboID);
				record.HierStrucID =  new DbKey.HierStrucID(_tempSource.HierStrucID);
				record.ObjectNumber =  _tempSource.ObjectNumber;
				// Name is initialized in place from the raw NameID through the data store client
				// rather than assigned as text.
				record.Name.Initialize(ds, _tempSource.NameID);
				record.OptionBits = new Bits (_tempSource.OptionBits);
				record.Priority =  _tempSource.Priority;
				record.MenuItemMasterObjNum =  _tempSource.MenuItemMasterObjNum;
				record.MainItemComboGroupObjNum =  _tempSource.MainItemComboGroupObjNum;
				// The raw integer is cast straight to the enum, so a value with no named member is
				// kept as-is rather than rejected.
				record.AutoComboAlgorithm = (ComboAlgorithm)_tempSource.AutoComboAlgorithm;
			}
            else
            {
				throw new DataStoreFailedException (DataStoreStatus.PartNotFound, "COMBO", RawFileType.COMBO);
			}
			
			return record;
		}
	}
}
