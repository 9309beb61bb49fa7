using System;
using System.Collections.Generic;
using EMC.Data.Constants;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;
using static Elmetor.PosCore.DataStore.DbRecords.DbKey;
using Elmetor.PosCore.Transaction;


namespace Elmetor.PosCore.Common
{
	/// <summary>
	/// The quote interval will be an integer evaluated to be the largest matching value of time across all matching rules, in minutes.
	/// If no quote rules (needed for integer quote value) matches the time of order request, then 0 minutes is returned for the quote value.
	/// </summary>
	internal class OrderPrepQuoting
	{
		#region Public Access Functions

		// DTO Order Preparation Quoting
		internal static DTOQuotingResultCode DTOPrepQuoteTime(DataStoreClient DS,
			TransactionState transactionState,
			DateTime quoteLocalDateTime,
			RvcOrderType orderType,
			BusinessDateTimes currentBusinessDateTime,
			out int orderQuoteMins,
			out DTOPreparationQuoteType orderQuoteType )
		{
			// Both outputs start at zero minutes and QuoteTimeNotFound so every early return or
			// exception leaves them defined.
			orderQuoteMins = 0;
			orderQuoteType = DTOPreparationQuoteType.QuoteTimeNotFound;

			DTOQuotingResultCode ret = DTOQuotingResultCode.QUOTING_RULE_NOT_FOUND;
			try
			{
				DbChangeSet DTOChangeset = new DbChangeSet();

				// For no Preparation Quote case if no rule match
				int maxQuoteMinutes = 0;
				DbOrderMethod requiredOrderMethod = null;

				// Check for valid order type
				if (orderType != null)
				{
					// Check for ordertype override quote time
					if (PeriodValid(quoteLocalDateTime, currentBusinessDateTime.LocalStartTime, currentBusinessDateTime.LocalEndTime, false))
					{
						// The override is consulted only while the quote time lies inside the
						// current business day, both ends inclusive; outside it the rules decide
						// even when an override is set.
						DbOrderTypeParameter ordertypeParam = DS.ReadOrderTypeParameterByHierAndIndex(new HierStrucID(orderType.HierStrucID), orderType.OrdTypeIndex);
						// An override of zero or less counts as unset, so the rules below are
						// evaluated instead.
						if (ordertypeParam != null && ordertypeParam.OverrideQuoteTime > 0)
						{
							orderQuoteType = DTOPreparationQuoteType.Quote_OrderTypeOverrideQuoteTime;

							orderQuoteMins = ordertypeParam.OverrideQuoteTime;
							return DTOQuotingResultCode.SUCCESS;
						}
					}

					// Check for DTO orderType order method
					if (orderType.OrderMethodActive)
					{
						// With no active order method, requiredOrderMethod stays null and the
						// result is QUOTING_RULE_INVALID_ORDERMETHOD, even when quoting rules
						// exist.
						requiredOrderMethod = orderType.OrderMethod;
					}
				}

				// Now check order method matches
				if (requiredOrderMethod != null)
				{
					// Read rules from rule set
					IList<DbDTOQuotingRule> rules = DS.ReadAllDTOQuotingRules((int) transactionState.GetRvcIdSafe());

					if (rules != null && rules.Count > 0)
					{
						foreach (DbDTOQuotingRule rule in rules)
						{
							// Process the enabled rules for ordermethod match
							if (rule.Enabled)
							{
								bool foundOrderMethodMatch = false;
								if (rule.QuotingRuleLinks.Count > 0)
								{
									// A link with order method zero matches any order method; a
									// rule with no links never matches.
									foundOrderMethodMatch = (rule.QuotingRuleLinks.FindAll(c => c.OrderMethodObjNum == 0 || c.OrderMethodObjNum == requiredOrderMethod.ObjectNumber)).Count > 0;
								}

								// Now check valid rule time
								if (foundOrderMethodMatch)
								{
									bool foundTimeMatch = false;

									// Check if there is a ChangeSet that goes with this period
									// Changeset is chosen to be applied first
									// and then fall on 7 Day Rule evaluation
									if (rule.ChangeSetObjNum != 0)
									{
										// A rule naming a change set that cannot be read leaves
										// foundTimeMatch false, so that rule is skipped rather
										// than treated as unrestricted.
										DTOChangeset = DS.ReadChangeSetByNum(rule.ChangeSetObjNum);
										if (DTOChangeset != null)
										{
											DbPropertyParameter propparam = DS.ReadPropertyParameter();
											DbProperty property = null;

											foreach (DbChangeSetTimetable timetable in DTOChangeset.ChangeSetTimetable)
											{
												// Convert time to local time if not local
												DateTime startTime = timetable.StartTime;
												DateTime endTime = timetable.EndTime;
												// Timetable times flagged "0" are converted with the
												// property time zone; when no property can be read,
												// that timetable entry is skipped.
												if (timetable.TimeIsLocal == "0")
												{
													if (propparam != null && propparam.HierUnit != null)
													{
														property = DS.ReadPropertyByID((int) propparam.HierUnit.PropertyID);
													}

													if (property == null)
													{
														continue;
													}

													startTime = TimeZoneInformation.FromUniversalTime(property.TZIndex, timetable.StartTime);
													endTime = TimeZoneInformation.FromUniversalTime(property.TZIndex, timetable.EndTime);
												}

												// Now check valid changeset time
												if (PeriodValid(quoteLocalDateTime, startTime, endTime, false))
												{
													// One matching timetable window is enough, so the
													// search stops at the first hit.
													foundTimeMatch = true;
													break;
												}
											}
										}
									}
									else
									{
										foundTimeMatch = true;
									}

									// Check for 7-Day Rule Period match by Day of Week for Quote Calculation
									if (foundTimeMatch && rule.Period.DaysOfWeek.Contains(quoteLocalDateTime.DayOfWeek) &&
										    TimeRangeValid(quoteLocalDateTime, rule.Period.StartTime, rule.Period.EndTime))
									{
										// Got at least one remote order time quote to use
										orderQuoteType = DTOPreparationQuoteType.Quote_ChangeSet;
										// SUCCESS is set on any rule match, even one whose quote
										// time does not raise the maximum, so a matching rule with
										// zero minutes still returns SUCCESS with 0.
										ret = DTOQuotingResultCode.SUCCESS;

										// Track the maximum quote time
										if (rule.QuoteTime > maxQuoteMinutes)
										{
											// Only a strictly larger quote time replaces the
											// maximum; with rules of 10, 25 and 15 minutes the
											// result is 25 and only 10 and 25 are logged.
											maxQuoteMinutes = rule.QuoteTime;
											DbOrderType orderTypeItem = DS.ReadOrderTypeByID(orderType.OrdTypeID);
											CoreLogging.LogDetailFlow(String.Format("DTO Order Quoting Order Type {0} found rule {1} quote time {2}",
												(orderTypeItem != null ? orderTypeItem.Name.GetText(DS.DefaultLangID) : string.Empty), rule.Name, maxQuoteMinutes));
										}
									}
								}
							}
						}
					}

					// Reached when an order method is set, so with no enabled matching rule this
					// yields 0 minutes and QUOTING_RULE_NOT_FOUND.
					orderQuoteMins = maxQuoteMinutes;
				}
				else
				{
					ret = DTOQuotingResultCode.QUOTING_RULE_INVALID_ORDERMETHOD;
				}
			}
			catch (Exception e)
			{
				ret = DTOQuotingResultCode.FAILURE;
				CoreLogging.LogAlways("Error in DTO Order Quoting retrieval", e);
			}

			return ret;
		}

		#endregion

		#region Private/Protected Services

		/// <summary>
		/// Checks if a quoted order date/time matches the start and end dates.
		/// </summary>
		internal static bool PeriodValid(DateTime quoteDateTime, DateTime startDateTime, DateTime endDateTime, bool timeOnly)
		{
			bool ret = true;
			if (timeOnly == false)
			{
				// Include both end points as valid
				ret = ((startDateTime <= quoteDateTime) && (endDateTime >= quoteDateTime));
			}
			else
			{
				int start_hour = startDateTime.Hour;
				int start_mins = startDateTime.Minute;
				int stop_hour = endDateTime.Hour;
				int stop_mins = endDateTime.Minute;
				
				bool nextDayFlag = false;
				// The day-rollover flag from TimeUtils is not used by this method.
				ret = TimeUtils.PeriodValid(quoteDateTime, start_hour, start_mins, stop_hour, stop_mins, out nextDayFlag);
			}

			return ret;
		}

		/// <summary>
		/// Checks time values only and ignores the date portion for
		/// ranges from 00:00 to 23:59 no matter what the date is.
		///
		/// Time values represented in minutes from zero to 1440 per day.
		/// </summary>
		internal static bool TimeRangeValid(DateTime quoteDateTime, int startDateMins, int endDateMins)
		{
			// Include both end points as valid
			// Assumption is that the Hour is 24-Hour format.

			int currentTimeMins = quoteDateTime.Hour*60 + quoteDateTime.Minute;
			
			// Both ends are inclusive, so 08:00 to 17:30 is 480 to 1050 and quotes at 8:00 and
			// 17:30 both match; a range with start after end never matches here.
			return (startDateMins <= currentTimeMins && endDateMins >= currentTimeMins);
		}

		#endregion
	}
}
