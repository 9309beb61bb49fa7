/*
 * Builds a macro record from a raw MACRO row plus its MACRO_STEP rows. Create type-checks and maps
 * the macro row, throwing DataStoreFailedException for any other source. It then fetches steps
 * through the data store client by the macroID argument and appends one DbMacroStep per returned
 * row to Steps.
 */
using System;
using System.Collections.Generic;
using Elmetor.PosCore.DataStore.RawRecords; 


namespace Elmetor.PosCore.DataStore.DbRecords
{
	public class DbMacro:DbRecordBase
    {
		public DbKey.MacroID MacroID;
		public DbKey.HierStrucID HierStrucID;
		public Int32 ObjectNumber;
		public DbStringEntry Name;
		public Bits OptionBits = new Bits(1);
		/// <summary>
		/// Reads bit 1, the only bit in the one-bit default set that Create replaces with the row's
		/// bits.
		/// </summary>
		public bool TBD { get { return OptionBits.CheckBit(1); } }
		public List<DbMacroStep> Steps = new List<DbMacroStep>();

		/// <summary>
		/// Also matches MACRO_STEP because Create reads that table into Steps.
		/// </summary>
		public static bool ReferencesFile (String args)
        {
			if (args.ToUpper () == "MACRO") return true;
			if (args.ToUpper () == "MACRO_STEP") return true;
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

		internal static DbMacro Create (DataStoreClient ds, Int32 macroID, object source)
        {
			DbMacro record = new DbMacro ();

			if (source is MACRO)
			{
				MACRO _tempSource = (MACRO)source;
				
				record.MacroID =  new DbKey.MacroID(_tempSource.MacroID);
				record.HierStrucID =  new DbKey.HierStrucID(_tempSource.HierStrucID);
				record.ObjectNumber =  _tempSource.ObjectNumber;
				record.Name.Initialize(ds, _tempSource.NameID);
				record.OptionBits = new Bits (_tempSource.OptionBits);
				
			}
            else
            {
				throw new DataStoreFailedException (DataStoreStatus.PartNotFound, "MACRO", RawFileType.MACRO);
			}
			
			// Steps are appended in the order this lookup returns them; nothing here sorts by
			// StepNumber. The macroID argument, not the row's MacroID, selects the steps, and no
			// rows leaves Steps empty.
			List<MACRO_STEP> childListOfMacroStep = ds.Find_MACRO_STEP_List_By_MacroID(macroID);
			record.Steps = new List<DbMacroStep>();
			foreach (MACRO_STEP childRecOfMacroStep in childListOfMacroStep){
				DbMacroStep tempMacroStep = new DbMacroStep();
				record.Steps.Add(tempMacroStep);
				
				tempMacroStep.MacroStepID =  new DbKey.MacroStepID(childRecOfMacroStep.MacroStepID);
				tempMacroStep.HierStrucID =  new DbKey.HierStrucID(childRecOfMacroStep.HierStrucID);
				tempMacroStep.MacroID =  new DbKey.MacroID(childRecOfMacroStep.MacroID);
				tempMacroStep.StepNumber =  childRecOfMacroStep.StepNumber;
				tempMacroStep.KeyType =  childRecOfMacroStep.KeyType;
				tempMacroStep.KeyNumber =  childRecOfMacroStep.KeyNumber;
				tempMacroStep.MainLevelIndex =  childRecOfMacroStep.MainLevelIndex;
				tempMacroStep.SubLevelIndex =  childRecOfMacroStep.SubLevelIndex;
			} //end childMacroStep
			
			return record;
		}
	}
}
