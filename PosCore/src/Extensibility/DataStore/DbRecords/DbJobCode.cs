namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    using Ms.Utilities.Object;
    using Ms.Utilities.Primitives;
    using static DbKey;

    /// <summary>
    /// Job code record, read from the JOB_CODE table. It holds five option flags and keys for role,
    /// employee class and availability.
    /// </summary>
    public class DbJobCode : DbRecordBase
    {
        //SEMANTIC: compliant(2013-11-22)
        public DbKey.JobCodeID JobCodeID = new DbKey.JobCodeID();
        //SEMANTIC: compliant(2013-11-22)
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        //SEMANTIC: compliant(2013-12-01)
        public DbStringEntry Name = new DbStringEntry();

        /// <summary>
        /// Returned by GetObjectNumber. This field has no column comment.
        /// </summary>
        public int ObjectNumber;

        //OptionBits smallint CONSTRAINT ND_JOB_CODE_OPTIONBITS NOT NULL,
        //OptionBit[1]    PromptForDirTip -- JOB_CODE_DIR_TIP
        //OptionBit[2]    PromptIndirTip -- JOB_CODE_INDIR_TIP    
        //OptionBit[3]    NoClkOutWOpnChk -- JOB_CODE_CLKOUT_AT_SYSOUT
        //OptionBit[4]    UseSchedForEarlyClkin -- JOB_CODE_REQ_SCHED_CLKIN
        //OptionBit[5]    PromptForRvc -- JOB_CODE_PROMPT_FOR_RVC
        public Bits OptionBits = new Bits(5);
        //ReportGroup int,
        public int ReportGroup;
        //ClkInPrivLevel int CONSTRAINT ND_JOB_CODE_PRIVILEGE_LEVEL NOT NULL DEFAULT 0
        public int ClkInPrivLevel;

        //AvailableHierStrucID HierStrucID NOT NULL,
        public DbKey.HierStrucID AvailableHierStrucID = new DbKey.HierStrucID();
        //RoleID RoleID NOT NULL
        public DbKey.RoleID RoleID = new DbKey.RoleID();
        //EmpClassID EmpClassID NOT NULL,
        public DbKey.EmpClassID EmpClassID = new DbKey.EmpClassID();

        #region Regenerated: 2013-11-22
        /// <summary>
        /// Bit 1 holds the direct tip prompt.
        /// </summary>
        public bool PromptForDirTip { get { return OptionBits.CheckBit(1); } }
        /// <summary>
        /// The property name PromptForIndirTip differs from PromptIndirTip in the column comment,
        /// but it reads bit 2.
        /// </summary>
        public bool PromptForIndirTip { get { return OptionBits.CheckBit(2); } }
        public bool NoClkOutWOpnChk { get { return OptionBits.CheckBit(3); } }
        public bool UseSchedForEarlyClkin { get { return OptionBits.CheckBit(4); } }
        /// <summary>
        /// Bit 5 is the last of the five positions in OptionBits.
        /// </summary>
        public bool PromptForRvc { get { return OptionBits.CheckBit(5); } }
        #endregion

        #region Regenerated: 2014-11-26 
        /// <summary>
        /// Returns the ObjectNumber field as it was last set.
        /// </summary>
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
        #endregion

        #region Regenerated: 2013-12-05
        //Due to Elmetor.PosCore.Data.Interfaces.EDb.IDbTypeRecords.ReferencesFile(String args)
        public static bool ReferencesFile(string args)
        {
            // Only JOB_CODE maps here. Matching ignores case, and a null argument throws.
            switch (args.ToUpper())
            {
                default:
                    return false;
                case "JOB_CODE":
                    return true;
            }
        }
        #endregion
    }
}
