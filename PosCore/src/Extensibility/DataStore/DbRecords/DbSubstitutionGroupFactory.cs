namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

    /// <summary>
    /// Creates DB Records from <see cref="RawRecords.SUBSTITUTION_GROUP" />s, reading raw data files as necessary.  
    /// </summary>
    internal class DbSubstitutionGroupFactory
    {
        /// <summary>
        /// Create the DB Record, with all it's children, from a raw record and database reads as necessary.
        /// </summary>
        /// <param name="ds">
        /// The <see cref="DataStoreClient" /> associated with the current transaction.
        /// </param>
        /// <param name="comboGroupSubstitutionId">
        /// The primary key for the SubstitutionGroup.
        /// </param>
        /// <param name="source">
        /// The raw database record if already read from the database, otherwise null.
        /// </param>
        /// <returns>
        /// An initialized <see cref="DbSubstitutionGroup" />, possibly with children.
        /// </returns>
        /// <exception cref="DataStoreFailedException">
        /// The raw recored is missing a required field, or one of the reads failed. 
        /// </exception>
        internal static DbSubstitutionGroup Create(DataStoreClient ds, long comboGroupSubstitutionId, object source)
        {
            DbSubstitutionGroup dbSubstitutionGroup = new DbSubstitutionGroup();

            RawRecords.COMBO_GROUP_SUBSTITUTIONS substitutionGroup = null;

            // A supplied COMBO_GROUP_SUBSTITUTIONS row bypasses the lookup; otherwise a missing
            // row raises PartNotFound.
            if (source is RawRecords.COMBO_GROUP_SUBSTITUTIONS)
            {
                substitutionGroup = (RawRecords.COMBO_GROUP_SUBSTITUTIONS)source;
            }
            else if ((substitutionGroup = ds.Find_COMBO_GROUP_SUBSTITUTIONS_By_ComboGroupSubstitutionId(comboGroupSubstitutionId)) == null)
            {
                string errorMessage = "'Find_COMBO_GROUP_SUBSTITUTIONS_By_ComboGroupSubstitutionId( comboGroupSubstitutionId )' called with " + comboGroupSubstitutionId;
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, errorMessage, RawFileType.COMBO_GROUP_SUBSTITUTIONS);
            }

            dbSubstitutionGroup.ComboGroupSubstitutionId = new DbKey.ComboGroupSubstitutionId(substitutionGroup.ComboGroupSubstitutionId);
            // Both ends of the substitution are stored as combo group keys; neither combo group is
            // loaded here.
            dbSubstitutionGroup.ComboGroup = new DbKey.ComboGroupID(substitutionGroup.ComboGroup);
            dbSubstitutionGroup.AlternateComboGroup = new DbKey.ComboGroupID(substitutionGroup.AlternateComboGroup);
            // DbComboGroupFactory repeats this mapping for each substitution, so a field added
            // here must be added there as well.
            dbSubstitutionGroup.HierStrucID = new DbKey.HierStrucID(substitutionGroup.HierStrucID);
            
            return dbSubstitutionGroup;
        }
    }
}
