using System;
using System.Collections.Generic;
using System.Linq;

namespace Elmetor.PosCore.Common.Classes
{
    /// <summary>
    /// A tip-pool team. TeamID is the primary key.
    /// </summary>
    public class DbTeamDef
    {
        public Int32 TeamID;            // = Primary Key value
        public Int64 HierStrucID;
        public Int32 TeamNumber;
        public String TeamName;
        public Int32 ObjectNumber; 
    }
    /// <summary>
    /// One employee's share of a team's tips. TeamName, HierStrucID and TeamNumber repeat fields of
    /// the team.
    /// </summary>
    public class DbTeamMemberDef
    {
		public Int32 TeamID;
		public Int64 EmployeeID;
		public Decimal TipPercentage;
		public Int32 TeamMemberDefID;
		public Int32 ObjectNumber;
        public String TeamName;
        public Int64 HierStrucID;
        public Int32 TeamNumber;

        /// <summary>
        /// Serializes the whole list as List&lt;DbTeamMemberDef&gt;; XmlToTeamMemberDefs must read
        /// it back with the same type.
        /// </summary>
        public static String TeamMemberDefsToXml(List<DbTeamMemberDef> defs)
        {
            return Serializer.ObjectToXml(defs, typeof(List<DbTeamMemberDef>));
        }

        public static List<DbTeamMemberDef> XmlToTeamMemberDefs(String xmlData)
        {
            Object o = Serializer.XmlToObject(xmlData, typeof(List<DbTeamMemberDef>));
            // If the result is not that list type, "as" returns null rather than throwing.
            return o as List<DbTeamMemberDef>;
        }
    }
    public class TipRelatedTotals : DbTeamMemberDef
    {
        public TipRelatedTotals()
        {
        }

        /// <summary>
        /// Copies only five fields. TeamName, HierStrucID and TeamNumber are left null or 0, and
        /// all totals start empty.
        /// </summary>
        public TipRelatedTotals(DbTeamMemberDef def)
        {
            TeamID = def.TeamID;
            EmployeeID = def.EmployeeID;
            TipPercentage = def.TipPercentage;
            TeamMemberDefID = def.TeamMemberDefID;
            ObjectNumber = def.ObjectNumber;
        }
        /// <summary>
        /// Gross Receipts are computed from the Checks that apply to this
        /// Employee contribution to the tip pool.  When Gross receipts is 
        /// used to compute tips, we use all checks because this method
        /// will require that all tender method are to be used in computing
        /// the tip.
        /// </summary>
        public Decimal GrossReceipts;

        /// <summary>
        /// Charge Receipts are computed from the checks that apply to this 
        /// Employee contribution to the tip pool.  However, when Charge Receipts
        /// are used to compute tips, we only use the checks where the tender
        /// method is not "Cash".  Cash type tenders may be a result of a credit
        /// card refund or undo and shouldn't be used when computing the tip.
        /// </summary>
        public Decimal ChgReceipts;
        /// <summary>
        /// This is a list of totals where there is an overlapping period between
        /// the check open to close time and the tip pool accounting period.
        /// </summary>
       
        public List<Decimal> TipCashOrCharge = new List<decimal>();
        public List<Decimal> TipServiceCharges = new List<decimal>();
        public List<Decimal> TipsPaid = new List<decimal>();

     



        /// <summary>
        /// Uses List&lt;TipRelatedTotals&gt; as the type; the reading method below must match it.
        /// </summary>
        public static String TipRelatedTotalsToXml(List<TipRelatedTotals> defs)
        {
            return Serializer.ObjectToXml(defs, typeof(List<TipRelatedTotals>));
        }

        public static List<TipRelatedTotals> XmlToTipRelatedTotals(String xmlData)
        {
            Object o = Serializer.XmlToObject(xmlData, typeof(List<TipRelatedTotals>));
            return o as List<TipRelatedTotals>;
        }
    }

}
