/*
 * Defines two records. One is a combo group with its name, SLU indexes and two flags; the other is
 * a substitution row linking a group to an alternate group. The group holds its substitutions in
 * SubstituteGroups, which starts empty, and both classes claim the COMBO_GROUP_SUBSTITUTIONS table
 * in ReferencesFile.
 */
using System;
using System.Collections.Generic;
using System;
using System.Collections.Generic;
using Elmetor.Data.BusinessEntities;
using System.Data.SqlClient;
using Elmetor.Platform.Cal;
using Elmetor.PosCore.Extensibility.DataStore;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    /// <summary>
    /// Links ComboGroup to AlternateComboGroup. It has no object number or name overrides, so those
    /// members stay with DbRecordBase.
    /// </summary>
    public class DbSubstitutionGroup : DbRecordBase
    {
        public DbKey.ComboGroupSubstitutionId ComboGroupSubstitutionId = new DbKey.ComboGroupSubstitutionId();
        public DbKey.ComboGroupID ComboGroup = new DbKey.ComboGroupID();
        public DbKey.ComboGroupID AlternateComboGroup = new DbKey.ComboGroupID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();

        public static bool ReferencesFile(String args)
        {
            if (args.ToUpper() == "COMBO_GROUP_SUBSTITUTIONS")
                return true;
            return false;
        }


    }

    public class DbComboGroup : DbRecordBase
    {
        public DbKey.ComboGroupID ComboGroupID = new DbKey.ComboGroupID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public int ObjectNumber;
        public DbStringEntry Name = new DbStringEntry();
        public int SluIndex;
        public int HhtSluIndex;
        public Bits OptionBits = new Bits(2);
        /// <summary>
        /// Created empty along with the group, so code can iterate over it or add to it without a
        /// null check.
        /// </summary>
        public List<DbSubstitutionGroup> SubstituteGroups = new List<DbSubstitutionGroup>();

        public Boolean Discountable
        {
            get { return (OptionBits.CheckBit(1)); }
        }

        public Boolean AlternatePriceIsSidePrice
        {
            get { return (OptionBits.CheckBit(2)); }
        }

        /// <summary>
        /// True for COMBO_GROUP and also for COMBO_GROUP_SUBSTITUTIONS, the table
        /// DbSubstitutionGroup matches, since a group carries those rows in SubstituteGroups. Any
        /// other name, such as COMBO_GROUP_DETAIL, returns false.
        /// </summary>
        public static bool ReferencesFile(String args)
        {
            if (args.ToUpper() == "COMBO_GROUP")
                return true;
            if (args.ToUpper() == "COMBO_GROUP_SUBSTITUTIONS")
                return true;
            return false;
        }


        public override int GetObjectNumber()
        {
            return ObjectNumber;
        }

        public override bool SupportsObjectNumber()
        {
            return true;
        }

        public override DbStringEntry GetName()
        {
            return Name;
        }

        public override bool SupportsName()
        {
            return true;
        }
    }
}
