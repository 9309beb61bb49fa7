/*
 * Turns the report parameter row for a hierarchy structure into a typed record of option flags.
 * Create fetches the row through the client by hierarchy structure ID and rebuilds OptionBits from
 * its raw value; with no row, the record keeps default keys and the default set built from
 * MaxFlags. Every property is a read-only test of one ReportingOptionBits flag.
 */
namespace Elmetor.PosCore.DataStore.DbRecords
{
    using System;
    using Elmetor.PosCore.DataStore.RawRecords;

    public class DbPropertyReportingParameter: DbRecordBase
    {
        #region Class Members

        public DbKey.RptParamID RptParamID;
        public DbKey.HierStrucID HierStrucID;
        
        public Bits OptionBits = new Bits((int)ReportingOptionBits.MaxFlags);

        #endregion

        #region Public Property

        /// <summary>
        /// Property and flag names often differ, so trace a setting by the enum member in the
        /// getter: CanadaCmbSummary reads CmbSummary.
        /// </summary>
        public bool CanadaCmbSummary
        {
            get { return this.OptionBits.CheckBit((int)ReportingOptionBits.CmbSummary); }
        }
        public bool OmitTmprdSummary
        {
            get { return this.OptionBits.CheckBit((int)ReportingOptionBits.OmitTmprdSummary); }
        }
        /// <summary>
        /// The leading underscore is needed because C# identifiers cannot start with a digit; this
        /// one reads _1stPrtTmUswChk, whose letters run in a different order from the property
        /// name.
        /// </summary>
        public bool _1stPrtTmUwsClsdChk
        {
            get { return this.OptionBits.CheckBit((int)ReportingOptionBits._1stPrtTmUswChk); }
        }
        /// <summary>
        /// This one reads _1stPrtTmPosChk, though the property name says Pc.
        /// </summary>
        public bool _1stPrtTmPcClsdChk
        {
            get { return this.OptionBits.CheckBit((int)ReportingOptionBits._1stPrtTmPosChk); }
        }
        public bool FrenchVat_OBSOLETE_PER_JOCHEN_DOEFFINGER
        {
            get { return this.OptionBits.CheckBit((int)ReportingOptionBits.FrenchVat); }
        }
        public bool NoGttl
        {
            get { return this.OptionBits.CheckBit((int)ReportingOptionBits.NoGttl); }
        }
        public bool NoTblData
        {
            get { return this.OptionBits.CheckBit((int)ReportingOptionBits.NoTbl); }
        }
        public bool NoTgrpHdr
        {
            get { return this.OptionBits.CheckBit((int)ReportingOptionBits.NoTgrp); }
        }
        public bool NoOrderTypeData
        {
            get { return this.OptionBits.CheckBit((int)ReportingOptionBits.NoOrderType); }
        }
        public bool NoFrmFdOuterLp
        {
            get { return this.OptionBits.CheckBit((int)ReportingOptionBits.NoFrmFdOuter); }
        }
        public bool TblIdOnUwsChks
        {
            get { return this.OptionBits.CheckBit((int)ReportingOptionBits.TblIdOnUws); }
        }
        /// <summary>
        /// NoTgrpSeparator reads the Tgrp flag, not a flag with No in its name.
        /// </summary>
        public bool NoTgrpSeparator
        {
            get { return this.OptionBits.CheckBit((int)ReportingOptionBits.Tgrp); }
        }
        /// <summary>
        /// Reads NoFrmGdEpl, spelled differently from the property.
        /// </summary>
        public bool NoFrmFdEmplFin
        {
            get { return this.OptionBits.CheckBit((int)ReportingOptionBits.NoFrmGdEpl); }
        }
        public bool WsrAutocut
        {
            get { return this.OptionBits.CheckBit((int)ReportingOptionBits.WsrAutoCut); }
        }
        /// <summary>
        /// The four LabOn properties read FinSys, FinRvc, FinTpr and FinEmp, in that order.
        /// </summary>
        public bool LabOnSysFncl
        {
            get { return this.OptionBits.CheckBit((int)ReportingOptionBits.FinSys); }
        }
        public bool LabOnRvcFncl
        {
            get { return this.OptionBits.CheckBit((int)ReportingOptionBits.FinRvc); }
        }
        public bool LabOnTprdFncl
        {
            get { return this.OptionBits.CheckBit((int)ReportingOptionBits.FinTpr); }
        }
        public bool LabOnEmplFncl
        {
            get { return this.OptionBits.CheckBit((int)ReportingOptionBits.FinEmp); }
        }
        public bool LabContOnOhdOpn
        {
            get { return this.OptionBits.CheckBit((int)ReportingOptionBits.LabOd); }
        }
        /// <summary>
        /// SuppressEmplPrcnt reads the EmpPcnt flag.
        /// </summary>
        public bool SuppressEmplPrcnt
        {
            get { return this.OptionBits.CheckBit((int)ReportingOptionBits.EmpPcnt); }
        }
        public bool SaveFinalReceipt
        {
            get { return this.OptionBits.CheckBit((int)ReportingOptionBits.SaveFinalReceipt); }
        }
        public bool HostGrandTtlCalc
        {
            get { return this.OptionBits.CheckBit((int)ReportingOptionBits.HostGrandTtl); }
        }
        public bool WrapMenuItemNames
        {
            get { return this.OptionBits.CheckBit((int)ReportingOptionBits.WrapMenuItemNames); }
        }
        /// <summary>
        /// The two Prnt properties read DiscBrkDwFinRpt and SCBrkDwFinRpt, without the Prnt prefix.
        /// </summary>
        public bool PrntDiscBrkDwFinRpt
        {
            get { return this.OptionBits.CheckBit((int)ReportingOptionBits.DiscBrkDwFinRpt); }
        }
        public bool PrntSCBrkDwFinRpt
        {
            get { return this.OptionBits.CheckBit((int)ReportingOptionBits.SCBrkDwFinRpt); }
        }
        public bool DecrementVoidItemCount
        {
            get { return this.OptionBits.CheckBit((int)ReportingOptionBits.DecrementVoidItemCount); }
        }
        #endregion

        /// <summary>
        /// Matches REPORT_PARAMETER in any letter case, a shorter name than the class.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "REPORT_PARAMETER") return true;
            return false;
        }

        #region Dependency Injection Creation Method

        internal static DbPropertyReportingParameter Create(DataStoreClient ds, long id, object source)
        {
            DbPropertyReportingParameter retObj = new DbPropertyReportingParameter();
            
            // The row is fetched by passing id to the report parameter lookup by hierarchy
            // structure ID.
            var t = ds.Find_REPORT_PARAMETER_By_HierStrucID(id);
            // A missing row still yields a record, not null, so callers need another way to tell
            // that it was absent.
            if (t != null)
            {
                retObj.RptParamID = new DbKey.RptParamID(t.RptParamID);
                retObj.HierStrucID = new DbKey.HierStrucID(t.HierStrucID);
                // Only RptParamID, HierStrucID and OptionBits are copied, since the record has no
                // other fields.
                retObj.OptionBits = new Bits(t.OptionBits);
            }
            return retObj;
        }

        #endregion
    }
}
