namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    using System.Collections.Generic;

    using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

    /// <summary>
    /// Creates DB Records from <see cref="RawRecords.MACRO" />s, reading raw data files as necessary.  
    /// </summary>
    internal class DbMacroFactory
    {
        /// <summary>
        /// Create the DB Record, with all it's children, from a raw record and database reads as necessary.
        /// </summary>
        /// <param name="ds">
        /// The <see cref="DataStoreClient" /> associated with the current transaction.
        /// </param>
        /// <param name="macroID">
        /// The primary key for the Macro.
        /// </param>
        /// <param name="source">
        /// The raw database record if already read from the database, otherwise null.
        /// </param>
        /// <returns>
        /// An initialized <see cref="DbMacro" />, possibly with children.
        /// </returns>
        /// <exception cref="DataStoreFailedException">
        /// The raw recored is missing a required field, or one of the reads failed. 
        /// </exception>
        internal static DbMacro Create(DataStoreClient ds, int macroID, object source)
        {
            DbMacro dbMacro = new DbMacro();

            MACRO macro = null;

            // A supplied MACRO row bypasses the lookup; macroID is still used for the step query
            // below.
            if (source is MACRO)
            {
                macro = (MACRO)source;
            }
            else if ((macro = ds.Find_MACRO_By_MacroID(macroID)) == null)
            {
                string errorMessage = "'Find_MACRO_By_MacroID( macroID )' called with " + macroID;
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, errorMessage, RawFileType.MACRO);
            }

            dbMacro.MacroID = new DbKey.MacroID(macro.MacroID);
            dbMacro.HierStrucID = new DbKey.HierStrucID(macro.HierStrucID);
            dbMacro.ObjectNumber = macro.ObjectNumber;
            dbMacro.Name.Initialize(ds, macro.NameID);
            dbMacro.OptionBits = new Bits(macro.OptionBits);

            // Steps are kept in the order the data store returns them; StepNumber is copied, but
            // the list is not sorted by it here.
            List<MACRO_STEP> MACRO_STEPs = ds.Find_MACRO_STEP_List_By_MacroID(macroID);
            // The list is always created, so a macro with no steps yields an empty list rather
            // than null.
            dbMacro.Steps = new List<DbMacroStep>();
            foreach (MACRO_STEP macroStep in MACRO_STEPs)
            {
                DbMacroStep dbMacroStep = new DbMacroStep();
                dbMacro.Steps.Add(dbMacroStep);

                dbMacroStep.MacroStepID = new DbKey.MacroStepID(macroStep.MacroStepID);
                dbMacroStep.HierStrucID = new DbKey.HierStrucID(macroStep.HierStrucID);
                dbMacroStep.MacroID = new DbKey.MacroID(macroStep.MacroID);
                dbMacroStep.StepNumber = macroStep.StepNumber;
                dbMacroStep.KeyType = macroStep.KeyType;
                dbMacroStep.KeyNumber = macroStep.KeyNumber;
                dbMacroStep.MainLevelIndex = macroStep.MainLevelIndex;
                dbMacroStep.SubLevelIndex = macroStep.SubLevelIndex;
            }

            return dbMacro;
        }
    }
}
