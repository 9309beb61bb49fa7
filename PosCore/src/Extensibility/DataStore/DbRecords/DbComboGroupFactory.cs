namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    using System.Collections.Generic;

    using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

    /// <summary>
    /// Creates DB Records from <see cref="RawRecords.COMBO_GROUP" />s, reading raw data files as necessary.  
    /// </summary>
    internal class DbComboGroupFactory
    {
        /// <summary>
        /// Create the DB Record, with all it's children, from a raw record and database reads as necessary.
        /// </summary>
        /// <param name="ds">
        /// The <see cref="DataStoreClient" /> associated with the current transaction.
        /// </param>
        /// <param name="comboGroupID">
        /// The primary key for the ComboGroup.
        /// </param>
        /// <param name="source">
        /// The raw database record if already read from the database, otherwise null.
        /// </param>
        /// <returns>
        /// An initialized <see cref="DbComboGroup" />, possibly with children.
        /// </returns>
        /// <exception cref="DataStoreFailedException">
        /// The raw recored is missing a required field, or one of the reads failed. 
        /// </exception>
        internal static DbComboGroup Create(DataStoreClient ds, int comboGroupID, object source)
        {
            DbComboGroup dbComboGroup = new DbComboGroup();

            COMBO_GROUP comboGroup = null;

            // A supplied COMBO_GROUP row bypasses the lookup; comboGroupID is still used for the
            // substitution query below.
            if (source is COMBO_GROUP)
            {
                comboGroup = (COMBO_GROUP)source;
            }
            else if ((comboGroup = ds.Find_COMBO_GROUP_By_ComboGroupID(comboGroupID)) == null)
            {
                string errorMessage = "'Find_COMBO_GROUP_By_ComboGroupID( comboGroupID )' called with " + comboGroupID;
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, errorMessage, RawFileType.COMBO_GROUP);
            }

            dbComboGroup.ComboGroupID = new DbKey.ComboGroupID(comboGroup.ComboGroupID);
            dbComboGroup.HierStrucID = new DbKey.HierStrucID(comboGroup.HierStrucID);
            dbComboGroup.ObjectNumber = comboGroup.ObjectNumber;
            dbComboGroup.Name.Initialize(ds, comboGroup.NameID);
            dbComboGroup.OptionBits = new Bits(comboGroup.OptionBits);
            dbComboGroup.SluIndex = comboGroup.SluIndex;
            dbComboGroup.HhtSluIndex = comboGroup.HhtSluIndex;

            // Only substitutions whose ComboGroup matches this group are returned; rows that point
            // at it as the alternate are not included.
            List<COMBO_GROUP_SUBSTITUTIONS> SubstituteGroups = ds.Find_COMBO_GROUP_SUBSTITUTIONS_List_By_ComboGroup(comboGroupID);
            // The list is always created, so a group with no substitutions yields an empty list
            // rather than null.
            dbComboGroup.SubstituteGroups = new List<DbSubstitutionGroup>();
            
            foreach (COMBO_GROUP_SUBSTITUTIONS substituteGroup in SubstituteGroups)
            {
                // This duplicates DbSubstitutionGroupFactory's mapping instead of calling it, so
                // the two must be kept in step.
                DbSubstitutionGroup dbSubstitutionGroup = new DbSubstitutionGroup();
                dbComboGroup.SubstituteGroups.Add(dbSubstitutionGroup);

                dbSubstitutionGroup.ComboGroupSubstitutionId = new DbKey.ComboGroupSubstitutionId(substituteGroup.ComboGroupSubstitutionId);
                dbSubstitutionGroup.ComboGroup = new DbKey.ComboGroupID(substituteGroup.ComboGroup);
                dbSubstitutionGroup.AlternateComboGroup = new DbKey.ComboGroupID(substituteGroup.AlternateComboGroup);
                dbSubstitutionGroup.HierStrucID = new DbKey.HierStrucID(substituteGroup.HierStrucID);
            }

            return dbComboGroup;
        }
    }
}
