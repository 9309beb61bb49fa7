/*
 * Holds one macro: key, object number, name, a single option flag and a list of DbMacroStep
 * entries in Steps, which starts empty. ReferencesFile claims both the MACRO and MACRO_STEP
 * tables. The overrides expose object number and name to DbRecordBase callers.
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
    public class DbMacro : DbRecordBase
    {
        public DbKey.MacroID MacroID = new DbKey.MacroID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public int ObjectNumber;
        public DbStringEntry Name = new DbStringEntry();
        /// <summary>
        /// One position only, read by TBD below.
        /// </summary>
        public Bits OptionBits = new Bits(1);

        public List<DbMacroStep> Steps = new List<DbMacroStep>();

        public Boolean TBD
        {
            get { return (OptionBits.CheckBit(1)); }
        }

        /// <summary>
        /// "macro_step" upper-cases to MACRO_STEP and matches, as "Macro" does. Any other name
        /// returns false.
        /// </summary>
        public static bool ReferencesFile(String args)
        {
            if (args.ToUpper() == "MACRO")
                return true;
            if (args.ToUpper() == "MACRO_STEP")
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
