/*
 * Builds combo-group records from raw COMBO_GROUP rows, together with the substitution rows that
 * point at each group. DbSubstitutionGroup.Create maps a single COMBO_GROUP_SUBSTITUTIONS row on
 * its own. DbComboGroup.Create maps the group row, then asks the data store client for the
 * substitution rows found for the requested group ID and copies each one into SubstituteGroups.
 * Both factories throw DataStoreFailedException when the source object is not the expected raw
 * type.
 */
using System;
using System.Collections.Generic;
using Elmetor.PosCore.DataStore.RawRecords; 


namespace Elmetor.PosCore.DataStore.DbRecords
{
	public class DbSubstitutionGroup : DbRecordBase
    {
		/// <summary>
		/// Each substitution row links ComboGroup to AlternateComboGroup, both held as combo-group
		/// keys, alongside its own key and hierarchy key.
		/// </summary>
		public DbKey.ComboGroupSubstitutionId ComboGroupSubstitutionId;
		public DbKey.ComboGroupID ComboGroup;
		public DbKey.ComboGroupID AlternateComboGroup;
		public DbKey.HierStrucID HierStrucID;

		public static bool ReferencesFile (String args) {
			if (args.ToUpper () == "COMBO_GROUP_SUBSTITUTIONS") return true;
			return false;
		}

		internal static DbSubstitutionGroup Create (DataStoreClient ds, long comboGroupSubstitutionId, object source)
		{
			DbSubstitutionGroup record = new DbSubstitutionGroup ();

			if (source is COMBO_GROUP_SUBSTITUTIONS)
			{
				COMBO_GROUP_SUBSTITUTIONS _tempSource = (COMBO_GROUP_SUBSTITUTIONS)source;
				
				record.ComboGroupSubstitutionId =  new DbKey.ComboGroupSubstitutionId(_tempSource.ComboGroupSubstitutionId);
				record.ComboGroup =  new DbKey.ComboGroupID(_tempSource.ComboGroup);
				record.AlternateComboGroup =  new DbKey.ComboGroupID(_tempSource.AlternateComboGroup);
				record.HierStrucID =  new DbKey.HierStrucID(_tempSource.HierStrucID);
			}
            else
            {
				throw new DataStoreFailedException (DataStoreStatus.PartNotFound, "COMBO_GROUP_SUBSTITUTIONS", RawFileType.COMBO_GROUP_SUBSTITUTIONS);
			}
			
			return record;
		}
	}

	public class DbComboGroup : DbRecordBase
    {
		public DbKey.ComboGroupID ComboGroupID;
		public DbKey.HierStrucID HierStrucID;
		public Int32 ObjectNumber;
		public DbStringEntry Name;
		public Int32 SluIndex;
		public Int32 HhtSluIndex;
		public Bits OptionBits = new Bits(2);
		public bool Discountable { get{ return OptionBits.CheckBit(1);}}
		public bool AlternatePriceIsSidePrice { get{ return OptionBits.CheckBit(2);}}
		public List<DbSubstitutionGroup> SubstituteGroups = new List<DbSubstitutionGroup>();

		/// <summary>
		/// Also matches COMBO_GROUP_SUBSTITUTIONS because Create reads rows from that table into
		/// SubstituteGroups, so the built record depends on both tables.
		/// </summary>
		public static bool ReferencesFile (String args)
        {
			if (args.ToUpper () == "COMBO_GROUP") return true;
			if (args.ToUpper () == "COMBO_GROUP_SUBSTITUTIONS") return true;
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

		internal static DbComboGroup Create (DataStoreClient ds, Int32 comboGroupID, object source)
        {
			DbComboGroup record = new DbComboGroup ();

			if (source is COMBO_GROUP)
			{
				COMBO_GROUP _tempSource = (COMBO_GROUP)source;
				
				record.ComboGroupID =  new DbKey.ComboGroupID(_tempSource.ComboGroupID);
				record.HierStrucID =  new DbKey.HierStrucID(_tempSource.HierStrucID);
				record.ObjectNumber =  _tempSource.ObjectNumber;
				record.Name.Initialize(ds, _tempSource.NameID);
				record.OptionBits = new Bits (_tempSource.OptionBits);
				record.SluIndex =  _tempSource.SluIndex;
				record.HhtSluIndex =  _tempSource.HhtSluIndex;
				
				
			}
            else
            {
				throw new DataStoreFailedException (DataStoreStatus.PartNotFound, "COMBO_GROUP", RawFileType.COMBO_GROUP);
			}
			
			// Runs only after the source passed the type check. The lookup uses the comboGroupID
			// argument, not the ComboGroupID read from the row, so the caller must pass the same
			// ID; no matching rows leaves SubstituteGroups empty.
			List<COMBO_GROUP_SUBSTITUTIONS> childListOfSubstitution = ds.Find_COMBO_GROUP_SUBSTITUTIONS_List_By_ComboGroup(comboGroupID);
			record.SubstituteGroups = new List<DbSubstitutionGroup>();
			foreach (COMBO_GROUP_SUBSTITUTIONS childRecOfSubstitution in childListOfSubstitution){
				// Each child is mapped here field by field, the same mapping as
				// DbSubstitutionGroup.Create but without its type check; adding it before filling
				// works because the list holds the object reference.
				DbSubstitutionGroup tempSubstitution = new DbSubstitutionGroup ();
				record.SubstituteGroups.Add(tempSubstitution);
				
				tempSubstitution.ComboGroupSubstitutionId =  new DbKey.ComboGroupSubstitutionId(childRecOfSubstitution.ComboGroupSubstitutionId);
				tempSubstitution.ComboGroup =  new DbKey.ComboGroupID(childRecOfSubstitution.ComboGroup);
				tempSubstitution.AlternateComboGroup =  new DbKey.ComboGroupID(childRecOfSubstitution.AlternateComboGroup);
				tempSubstitution.HierStrucID =  new DbKey.HierStrucID(childRecOfSubstitution.HierStrucID);
			} //end childSubstitution
			
			return record;
		}
	}
}
