/*
 * Builds a cash-management receptacle template from a CM_RECEPTACLE_TEMPLATE raw record and
 * attaches its three child lists: template classes, PAR level links and class exclusions. Create
 * first checks and copies the header, then queries each child table by the template ID it was
 * given, converting every raw row into its typed record. Derived properties read option bits or
 * object numbers. The start-amount counting rule is fixed in code rather than read from the
 * record.
 */
using System;
using System.Collections.Generic;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords {
    public class DbCmReceptacleTemplate : DbRecordBase {
        public DbKey.CmReceptacleTemplateID CmReceptacleTemplateID;
        public DbKey.HierStrucID HierStrucID;
        public int ObjectNumber;
        public DbStringEntry Name;
        public DbStringEntry Description;
        public byte TemplateType;
        public decimal StartAmount;
        /// <summary>
        /// This is a three-option default that Create replaces with the raw record's bits.
        /// </summary>
        public Bits OptionBits = new Bits(3);
        public decimal Minimum;
        public decimal Maximum;
        public int CmCountSheetObjNum;
        public int CmParLevelObjNum;
        public int CmCashPullThresholdObjNum;
        public int StartAmtSourceReceptacleObjNum;
        public int DesignatedCashPullReceptObjNum;
        public int CashCountThresholdObjNum;
        public int CashDepositRoutingObjNum;

        /// <summary>
        /// Create assigns new lists to all three, so these initializers only matter for templates
        /// built with new. A template with no child rows still gets empty, non-null lists.
        /// </summary>
        public List<DbCmTemplateClass> TemplateClasses = new List<DbCmTemplateClass>();
        public List<DbCmTemplatePARLevel> TemplatePARLevels = new List<DbCmTemplatePARLevel>();
        public List<DbCmTemplateClassExclusion> TemplateClassExclusions = new List<DbCmTemplateClassExclusion>();

        /// <summary>
        /// This returns true regardless of the record, which makes MustHaveZeroBalanceToClose false
        /// for every template.
        /// </summary>
        internal bool IncludeStartAmountInCount {
            get {
                return true;
            }
        }
        internal bool MustHaveZeroBalanceToClose {
            get {
                return !this.IncludeStartAmountInCount;
            }
        }
        /// <summary>
        /// Any nonzero object number counts, negative values included; 0 means no receptacle is
        /// designated.
        /// </summary>
        internal bool HasDesignatedCashPullReceptacle {
            get {
                return DesignatedCashPullReceptObjNum != 0;
            }
        }
        public bool CloseOnCountCompletion {
            get {
                return OptionBits.CheckBit(2);
            }
        }
        public bool PromptForStartingAmount {
            get {
                return OptionBits.CheckBit(3);
            }
        }

        /// <summary>
        /// Returns true for the header table and for each of the three child tables that Create
        /// reads, compared case-insensitively; a null args throws.
        /// </summary>
        public static bool ReferencesFile(string args) {
            if ( args.ToUpper()=="CM_RECEPTACLE_TEMPLATE" )
                return true;
            if ( args.ToUpper()=="CM_TEMPLATE_CLASS" )
                return true;
            if ( args.ToUpper()=="CM_TEMPLATE_PAR_LEVEL" )
                return true;
            if ( args.ToUpper()=="CM_TEMPLATE_CLASS_EXCLUDE" )
                return true;
            return false;
        }

        public override int GetObjectNumber() {
            return ObjectNumber;
        }

        public override bool SupportsObjectNumber() {
            return true;
        }

        public override DbStringEntry GetName() {
            return Name;
        }

        public override bool SupportsName() {
            return true;
        }

        internal static DbCmReceptacleTemplate Create(DataStoreClient ds, long cmReceptacleTemplateID, object source) {
            DbCmReceptacleTemplate retVal = new DbCmReceptacleTemplate();
            // A null or wrongly typed source throws before any child table is queried.
            if ( source is CM_RECEPTACLE_TEMPLATE ) {
                CM_RECEPTACLE_TEMPLATE raw = (CM_RECEPTACLE_TEMPLATE)source;
                retVal.CmReceptacleTemplateID = new DbKey.CmReceptacleTemplateID(raw.CmReceptacleTemplateID);
                retVal.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                retVal.ObjectNumber = raw.ObjectNumber;
                retVal.Name.Initialize(ds, raw.NameID);
                retVal.Description.Initialize(ds, raw.DescriptionID);
                retVal.TemplateType = raw.TemplateType;
                retVal.StartAmount = raw.StartAmount;
                retVal.OptionBits = new Bits(raw.OptionBits);
                retVal.Minimum = raw.Minimum;
                retVal.Maximum = raw.Maximum;
                retVal.CmCountSheetObjNum = raw.CmCountSheetObjNum;
                retVal.CmParLevelObjNum = raw.CmParLevelObjNum;
                retVal.CmCashPullThresholdObjNum = raw.CmCashPullThresholdObjNum;
                retVal.StartAmtSourceReceptacleObjNum = raw.StartAmtSourceReceptacleObjNum;
                retVal.DesignatedCashPullReceptObjNum = raw.DesignatedCashPullReceptObjNum;
                retVal.CashCountThresholdObjNum = raw.CashCountThresholdObjNum;
                retVal.CashDepositRoutingObjNum = raw.CashDepositRoutingObjNum;
            } else {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "CM_RECEPTACLE_TEMPLATE", RawFileType.CM_RECEPTACLE_TEMPLATE);
            }

            // Child rows are found by the cmReceptacleTemplateID argument, not by
            // raw.CmReceptacleTemplateID. The caller must therefore pass the ID of the same record
            // given as source, or the lists will belong to a different template.
            List<CM_TEMPLATE_CLASS> templateClassRawEntries = ds.Find_CM_TEMPLATE_CLASS_List_By_CmReceptacleTemplateID(cmReceptacleTemplateID);
            retVal.TemplateClasses = new List<DbCmTemplateClass>();
            // Each raw class row maps one-to-one into a DbCmTemplateClass, in the order the find
            // call returns them. Its own start amount, thresholds, limits and routing are copied
            // as-is, with no fallback to the template-level values.
            foreach ( CM_TEMPLATE_CLASS raw in templateClassRawEntries ) {
                DbCmTemplateClass dbRec = new DbCmTemplateClass();
                retVal.TemplateClasses.Add(dbRec);
                dbRec.CmTemplateClassID = new DbKey.CmTemplateClassID(raw.CmTemplateClassID);
                dbRec.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                dbRec.ObjectNumber = raw.ObjectNumber;
                dbRec.CmReceptacleTemplateID = new DbKey.CmReceptacleTemplateID(raw.CmReceptacleTemplateID);
                dbRec.CmItemObjNum = raw.CmItemObjNum;
                dbRec.StartAmount = raw.StartAmount;
                dbRec.StartAmtSourceReceptacleObjNum = raw.StartAmtSourceReceptacleObjNum;
                dbRec.OptionBits = new Bits(raw.OptionBits);
                dbRec.CmCashPullThresholdObjNum = raw.CmCashPullThresholdObjNum;
                dbRec.DesignatedCashPullReceptObjNum = raw.DesignatedCashPullReceptObjNum;
                dbRec.Minimum = raw.Minimum;
                dbRec.Maximum = raw.Maximum;
                dbRec.CashDepositRoutingObjNum = raw.CashDepositRoutingObjNum;
            }

            List<CM_TEMPLATE_PAR_LEVEL> templateParLevelEntries = ds.Find_CM_TEMPLATE_PAR_LEVEL_List_By_CmReceptacleTemplateID(cmReceptacleTemplateID);
            retVal.TemplatePARLevels = new List<DbCmTemplatePARLevel>();
            // PAR level rows carry only their keys and the PAR level object number they link to.
            foreach ( CM_TEMPLATE_PAR_LEVEL raw in templateParLevelEntries ) {
                DbCmTemplatePARLevel dbRec = new DbCmTemplatePARLevel();
                retVal.TemplatePARLevels.Add(dbRec);
                dbRec.CmTemplatePARLevelID = new DbKey.CmTemplatePARLevelID(raw.CmTemplatePARLevelID);
                dbRec.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                dbRec.ObjectNumber = raw.ObjectNumber;
                dbRec.CmReceptacleTemplateID = new DbKey.CmReceptacleTemplateID(raw.CmReceptacleTemplateID);
                dbRec.CmParLevelObjNum = raw.CmParLevelObjNum;
            }

            List<CM_TEMPLATE_CLASS_EXCLUDE> templateExcludeEntries = ds.Find_CM_TEMPLATE_CLASS_EXCLUDE_List_By_CmReceptacleTemplateID(cmReceptacleTemplateID);
            retVal.TemplateClassExclusions = new List<DbCmTemplateClassExclusion>();
            // Exclusions are kept as a separate list keyed by CM item object number; they are not
            // applied to TemplateClasses here.
            foreach ( CM_TEMPLATE_CLASS_EXCLUDE raw in templateExcludeEntries ) {
                DbCmTemplateClassExclusion dbRec = new DbCmTemplateClassExclusion();
                retVal.TemplateClassExclusions.Add(dbRec);
                dbRec.CmTemplateClassExclusionID = new DbKey.CmTemplateClassExclusionID(raw.CmTemplateClassExclusionID);
                dbRec.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                dbRec.ObjectNumber = raw.ObjectNumber;
                dbRec.CmReceptacleTemplateID = new DbKey.CmReceptacleTemplateID(raw.CmReceptacleTemplateID);
                dbRec.CmItemObjNum = raw.CmItemObjNum;
            }

            return retVal;
        }
    }
}
