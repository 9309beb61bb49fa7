/*
 * A plain data holder for a scheduled quoting rule with a quote time in minutes, an enabled flag,
 * schedule text, order-method bits and day and time limits. The copy constructor transfers most
 * fields by assignment.
 */
using System;
using System.Collections.Generic;

namespace Elmetor.PosCore.Common
{
	public class DTOApplicableQuotingRule 
	{
		public DTOApplicableQuotingRule()
		{
		}
		/// <summary>
		/// Copies thirteen fields one by one; periodStartTime, periodEndTime and DaysOfWeek are not
		/// copied, so on the copy they stay null.
		/// </summary>
		public DTOApplicableQuotingRule( DTOApplicableQuotingRule rule )
		{
			this.hierStrucID = rule.hierStrucID;
			this.objectNumber = rule.objectNumber;
			this.quotingRuleID = rule.quotingRuleID;
			this.changeSetID = rule.changeSetID;
			this.scheduleStartDateTime = rule.scheduleStartDateTime;
			this.scheduleEndDateTime = rule.scheduleEndDateTime;
			this.lvl = rule.lvl;
			this.changeSetObjNum = rule.changeSetObjNum;
			this.scheduleData = rule.scheduleData;
			this.orderMethodBits = rule.orderMethodBits;
			this.ruleName = rule.ruleName;
			this.quoteTimeMins = rule.quoteTimeMins;
			this.enabled = rule.enabled;
		}
		public long hierStrucID;
		public long objectNumber;
		public int quotingRuleID;
		public int changeSetID;
		public DateTime scheduleStartDateTime;
		public DateTime scheduleEndDateTime;
		public int lvl;
		public int changeSetObjNum;
		public String scheduleData;
		public String ruleName;
		public short quoteTimeMins;
		public String orderMethodBits;
		public String periodStartTime;
		public String periodEndTime;
		public int enabled;
		/// <summary>
		/// Null until a caller assigns a list, because no constructor creates it.
		/// </summary>
		public List<DayOfWeek> DaysOfWeek;
	}
}
