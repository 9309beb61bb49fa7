/*
 * Looks up rows in the data store by key and wraps them in raw record objects, one table per
 * method. Each single-record finder either puts one typed column condition into a fresh
 * DataStoreFilter or passes a hierarchy structure id as its own argument, then calls ReadOneRecord
 * on m_DbDataStore. It returns null when the result set is null or has no rows, and otherwise
 * builds a record from row 0. The list finders call ReadRecords instead and wrap every row,
 * returning an empty list rather than null. The methods share only the m_DbDataStore field, and
 * each builds its own filter, so they keep no state between calls.
 */
using System;
using System.Collections.Generic;

using Elmetor.DataStore;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.SystemFrameworkLib;

namespace Elmetor.PosCore.DataStore
{
	public partial class DataStoreClient
	{
		/// <summary>
		/// Returns the GMS_ACCEPTANCE_LIMIT row whose AcceptanceLimitID matches, or null when the
		/// store hands back nothing usable.
		/// </summary>
		internal Elmetor.PosCore.DataStore.RawRecords.GMS_ACCEPTANCE_LIMIT Find_GMS_ACCEPTANCE_LIMIT_By_AcceptanceLimitID(Int64 _AcceptanceLimitID)
		{
			// Each call builds a new filter, so conditions from one lookup never carry into the
			// next; here it holds exactly one column condition.
			DataStoreFilter localfilter = new DataStoreFilter();
			// The column name string has to match the table column exactly, and the TypeCode says
			// the value is a 64-bit integer, matching the Int64 parameter.
			localfilter.Add("AcceptanceLimitID", System.TypeCode.Int64, _AcceptanceLimitID);
			BinaryDataSet lds = m_DbDataStore.ReadOneRecord("GMS_ACCEPTANCE_LIMIT", localfilter);
			// A null set and a set whose Rows is 0 both lead to null, so callers cannot tell the
			// two cases apart from the return value.
			if( null == lds || lds.Rows <= 0 )
				return( null );
			else
				return( new Elmetor.PosCore.DataStore.RawRecords.GMS_ACCEPTANCE_LIMIT( lds, 0 ) );
		}

		/// <summary>
		/// Same single-row lookup pattern, keyed on CheckAlertID in GMS_CHECK_ALERT.
		/// </summary>
		internal Elmetor.PosCore.DataStore.RawRecords.GMS_CHECK_ALERT Find_GMS_CHECK_ALERT_By_CheckAlertID(Int64 _CheckAlertID)
		{
			DataStoreFilter localfilter = new DataStoreFilter();
			localfilter.Add("CheckAlertID", System.TypeCode.Int64, _CheckAlertID);
			BinaryDataSet lds = m_DbDataStore.ReadOneRecord("GMS_CHECK_ALERT", localfilter);
			// Only row 0 is ever wrapped: if the set held 2 rows, Rows is 2, the check fails, and
			// the record is built from row 0 while row 1 is dropped.
			if( null == lds || lds.Rows <= 0 )
				return( null );
			else
				return( new Elmetor.PosCore.DataStore.RawRecords.GMS_CHECK_ALERT( lds, 0 ) );
		}

		/// <summary>
		/// Looks up one GMS_OCCUPANCY_LIMIT row by OccupancyLimitID, with null for no match.
		/// </summary>
		internal Elmetor.PosCore.DataStore.RawRecords.GMS_OCCUPANCY_LIMIT Find_GMS_OCCUPANCY_LIMIT_By_OccupancyLimitID(Int64 _OccupancyLimitID)
		{
			DataStoreFilter localfilter = new DataStoreFilter();
			localfilter.Add("OccupancyLimitID", System.TypeCode.Int64, _OccupancyLimitID);
			BinaryDataSet lds = m_DbDataStore.ReadOneRecord("GMS_OCCUPANCY_LIMIT", localfilter);
			if( null == lds || lds.Rows <= 0 )
				return( null );
			else
				return( new Elmetor.PosCore.DataStore.RawRecords.GMS_OCCUPANCY_LIMIT( lds, 0 ) );
		}

		/// <summary>
		/// Unlike the column-keyed finders, no condition is added to the filter; the hierarchy
		/// structure id goes to the ReadOneRecord overload that takes it as a separate argument.
		/// </summary>
		internal Elmetor.PosCore.DataStore.RawRecords.GMS_PARAMETER Find_GMS_PARAMETER_By_HierStrucID(Int64 _HierStrucID)
		{
			DataStoreFilter localfilter = new DataStoreFilter();
			// The filter is passed empty, so _HierStrucID is the only value this call supplies to
			// narrow the read.
			BinaryDataSet lds = m_DbDataStore.ReadOneRecord("GMS_PARAMETER", _HierStrucID, localfilter);
			if( null == lds || lds.Rows <= 0 )
				return( null );
			else
				return( new Elmetor.PosCore.DataStore.RawRecords.GMS_PARAMETER( lds, 0 ) );
		}

		/// <summary>
		/// The reason key is an Int32, so the filter entry below uses TypeCode.Int32 to stay in
		/// step with the parameter type.
		/// </summary>
		internal Elmetor.PosCore.DataStore.RawRecords.GMS_REASON Find_GMS_REASON_By_GMSReasonDescID(Int32 _GMSReasonDescID)
		{
			DataStoreFilter localfilter = new DataStoreFilter();
			// If the parameter type is changed, this TypeCode argument has to be changed with it,
			// because the two are written separately.
			localfilter.Add("GMSReasonDescID", System.TypeCode.Int32, _GMSReasonDescID);
			BinaryDataSet lds = m_DbDataStore.ReadOneRecord("GMS_REASON", localfilter);
			if( null == lds || lds.Rows <= 0 )
				return( null );
			else
				return( new Elmetor.PosCore.DataStore.RawRecords.GMS_REASON( lds, 0 ) );
		}

		/// <summary>
		/// Looks up one GMS_RESERVATION_PERIOD row by ReservationPeriodID.
		/// </summary>
		internal Elmetor.PosCore.DataStore.RawRecords.GMS_RESERVATION_PERIOD Find_GMS_RESERVATION_PERIOD_By_ReservationPeriodID(Int64 _ReservationPeriodID)
		{
			DataStoreFilter localfilter = new DataStoreFilter();
			localfilter.Add("ReservationPeriodID", System.TypeCode.Int64, _ReservationPeriodID);
			BinaryDataSet lds = m_DbDataStore.ReadOneRecord("GMS_RESERVATION_PERIOD", localfilter);
			if( null == lds || lds.Rows <= 0 )
				return( null );
			else
				return( new Elmetor.PosCore.DataStore.RawRecords.GMS_RESERVATION_PERIOD( lds, 0 ) );
		}

		/// <summary>
		/// Looks up one GMS_SEATING_LIMIT row by SeatingLimitID; null when no row comes back.
		/// </summary>
		internal Elmetor.PosCore.DataStore.RawRecords.GMS_SEATING_LIMIT Find_GMS_SEATING_LIMIT_By_SeatingLimitID(Int64 _SeatingLimitID)
		{
			DataStoreFilter localfilter = new DataStoreFilter();
			localfilter.Add("SeatingLimitID", System.TypeCode.Int64, _SeatingLimitID);
			BinaryDataSet lds = m_DbDataStore.ReadOneRecord("GMS_SEATING_LIMIT", localfilter);
			if( null == lds || lds.Rows <= 0 )
				return( null );
			else
				return( new Elmetor.PosCore.DataStore.RawRecords.GMS_SEATING_LIMIT( lds, 0 ) );
		}

		/// <summary>
		/// Looks up one GMS_SECTION row by SectionID.
		/// </summary>
		internal Elmetor.PosCore.DataStore.RawRecords.GMS_SECTION Find_GMS_SECTION_By_SectionID(Int64 _SectionID)
		{
			DataStoreFilter localfilter = new DataStoreFilter();
			localfilter.Add("SectionID", System.TypeCode.Int64, _SectionID);
			BinaryDataSet lds = m_DbDataStore.ReadOneRecord("GMS_SECTION", localfilter);
			if( null == lds || lds.Rows <= 0 )
				return( null );
			else
				return( new Elmetor.PosCore.DataStore.RawRecords.GMS_SECTION( lds, 0 ) );
		}

		/// <summary>
		/// Looks up one GMS_SECTION_TEMPLATE row by TemplateID.
		/// </summary>
		internal Elmetor.PosCore.DataStore.RawRecords.GMS_SECTION_TEMPLATE Find_GMS_SECTION_TEMPLATE_By_TemplateID(Int64 _TemplateID)
		{
			DataStoreFilter localfilter = new DataStoreFilter();
			localfilter.Add("TemplateID", System.TypeCode.Int64, _TemplateID);
			BinaryDataSet lds = m_DbDataStore.ReadOneRecord("GMS_SECTION_TEMPLATE", localfilter);
			if( null == lds || lds.Rows <= 0 )
				return( null );
			else
				return( new Elmetor.PosCore.DataStore.RawRecords.GMS_SECTION_TEMPLATE( lds, 0 ) );
		}

		/// <summary>
		/// Looks up one GMS_SECTION_TEMPLATE_TBL row; its key column is named plainly "ID".
		/// </summary>
		internal Elmetor.PosCore.DataStore.RawRecords.GMS_SECTION_TEMPLATE_TBL Find_GMS_SECTION_TEMPLATE_TBL_By_ID(Int64 _ID)
		{
			DataStoreFilter localfilter = new DataStoreFilter();
			localfilter.Add("ID", System.TypeCode.Int64, _ID);
			BinaryDataSet lds = m_DbDataStore.ReadOneRecord("GMS_SECTION_TEMPLATE_TBL", localfilter);
			if( null == lds || lds.Rows <= 0 )
				return( null );
			else
				return( new Elmetor.PosCore.DataStore.RawRecords.GMS_SECTION_TEMPLATE_TBL( lds, 0 ) );
		}

		/// <summary>
		/// Looks up one GMS_SERVICE_ALERT row by ServiceAlertID.
		/// </summary>
		internal Elmetor.PosCore.DataStore.RawRecords.GMS_SERVICE_ALERT Find_GMS_SERVICE_ALERT_By_ServiceAlertID(Int64 _ServiceAlertID)
		{
			DataStoreFilter localfilter = new DataStoreFilter();
			localfilter.Add("ServiceAlertID", System.TypeCode.Int64, _ServiceAlertID);
			BinaryDataSet lds = m_DbDataStore.ReadOneRecord("GMS_SERVICE_ALERT", localfilter);
			if( null == lds || lds.Rows <= 0 )
				return( null );
			else
				return( new Elmetor.PosCore.DataStore.RawRecords.GMS_SERVICE_ALERT( lds, 0 ) );
		}

		/// <summary>
		/// Looks up one GMS_SUGGESTION_FACTOR row by GMSSuggestionFactorID.
		/// </summary>
		internal Elmetor.PosCore.DataStore.RawRecords.GMS_SUGGESTION_FACTOR Find_GMS_SUGGESTION_FACTOR_By_GMSSuggestionFactorID(Int64 _GMSSuggestionFactorID)
		{
			DataStoreFilter localfilter = new DataStoreFilter();
			localfilter.Add("GMSSuggestionFactorID", System.TypeCode.Int64, _GMSSuggestionFactorID);
			BinaryDataSet lds = m_DbDataStore.ReadOneRecord("GMS_SUGGESTION_FACTOR", localfilter);
			if( null == lds || lds.Rows <= 0 )
				return( null );
			else
				return( new Elmetor.PosCore.DataStore.RawRecords.GMS_SUGGESTION_FACTOR( lds, 0 ) );
		}

		/// <summary>
		/// Looks up one GMS_TARGET_TURN_TIME row by TargetTurnTimeID.
		/// </summary>
		internal Elmetor.PosCore.DataStore.RawRecords.GMS_TARGET_TURN_TIME Find_GMS_TARGET_TURN_TIME_By_TargetTurnTimeID(Int64 _TargetTurnTimeID)
		{
			DataStoreFilter localfilter = new DataStoreFilter();
			localfilter.Add("TargetTurnTimeID", System.TypeCode.Int64, _TargetTurnTimeID);
			BinaryDataSet lds = m_DbDataStore.ReadOneRecord("GMS_TARGET_TURN_TIME", localfilter);
			if( null == lds || lds.Rows <= 0 )
				return( null );
			else
				return( new Elmetor.PosCore.DataStore.RawRecords.GMS_TARGET_TURN_TIME( lds, 0 ) );
		}

		/// <summary>
		/// Collects every GMS_TBL_MERGEABLE_ASSIGN row for one dining table, so one table id can
		/// yield many records.
		/// </summary>
		internal List<Elmetor.PosCore.DataStore.RawRecords.GMS_TBL_MERGEABLE_ASSIGN> Find_GMS_TBL_MERGEABLE_ASSIGN_List_By_DiningTableID(Int32 _DiningTableID)
		{
			DataStoreFilter localfilter = new DataStoreFilter();
			localfilter.Add("DiningTableID", System.TypeCode.Int32, _DiningTableID);
			// ReadRecords is used here instead of ReadOneRecord because more than one row may
			// match the DiningTableID condition.
			BinaryDataSet lds = m_DbDataStore.ReadRecords("GMS_TBL_MERGEABLE_ASSIGN", localfilter);
			// The list is created before the null check so that a missing result still produces an
			// empty list and not null.
			List<Elmetor.PosCore.DataStore.RawRecords.GMS_TBL_MERGEABLE_ASSIGN> records = new List<Elmetor.PosCore.DataStore.RawRecords.GMS_TBL_MERGEABLE_ASSIGN>();
			// Only null is tested; a set with Rows of 0 just skips the loop. For example, null
			// gives an empty list, 0 rows give an empty list, and 4 rows give 4 records built from
			// indexes 0 to 3.
			if( null != lds )
			{
				for (int i = 0; i < lds.Rows; i ++)
				{
					// Each record is built from its own row index, so the list keeps the row order
					// of the returned set.
					records.Add( new Elmetor.PosCore.DataStore.RawRecords.GMS_TBL_MERGEABLE_ASSIGN( lds, i ) );
				}
			}
			// The result is never null, so callers can iterate it without a null check.
			return( records );
		}

		/// <summary>
		/// Finds one row in the same table by its MergeableAssignID, returning at most one record,
		/// unlike the per-table list above.
		/// </summary>
		internal Elmetor.PosCore.DataStore.RawRecords.GMS_TBL_MERGEABLE_ASSIGN Find_GMS_TBL_MERGEABLE_ASSIGN_By_MergeableAssignID(Int64 _MergeableAssignID)
		{
			DataStoreFilter localfilter = new DataStoreFilter();
			localfilter.Add("MergeableAssignID", System.TypeCode.Int64, _MergeableAssignID);
			BinaryDataSet lds = m_DbDataStore.ReadOneRecord("GMS_TBL_MERGEABLE_ASSIGN", localfilter);
			if( null == lds || lds.Rows <= 0 )
				return( null );
			else
				return( new Elmetor.PosCore.DataStore.RawRecords.GMS_TBL_MERGEABLE_ASSIGN( lds, 0 ) );
		}

		/// <summary>
		/// Collects every GMS_TBL_PREF_ASSIGN row for one dining table; the result is empty rather
		/// than null when nothing matches.
		/// </summary>
		internal List<Elmetor.PosCore.DataStore.RawRecords.GMS_TBL_PREF_ASSIGN> Find_GMS_TBL_PREF_ASSIGN_List_By_DiningTableID(Int32 _DiningTableID)
		{
			DataStoreFilter localfilter = new DataStoreFilter();
			localfilter.Add("DiningTableID", System.TypeCode.Int32, _DiningTableID);
			BinaryDataSet lds = m_DbDataStore.ReadRecords("GMS_TBL_PREF_ASSIGN", localfilter);
			List<Elmetor.PosCore.DataStore.RawRecords.GMS_TBL_PREF_ASSIGN> records = new List<Elmetor.PosCore.DataStore.RawRecords.GMS_TBL_PREF_ASSIGN>();
			if( null != lds )
			{
				// Loops over Rows, so a set reporting 0 rows adds nothing.
				for (int i = 0; i < lds.Rows; i ++)
				{
					records.Add( new Elmetor.PosCore.DataStore.RawRecords.GMS_TBL_PREF_ASSIGN( lds, i ) );
				}
			}
			return( records );
		}

		/// <summary>
		/// Finds a single GMS_TBL_PREF_ASSIGN row by PreferenceAssignID, with null for no match.
		/// </summary>
		internal Elmetor.PosCore.DataStore.RawRecords.GMS_TBL_PREF_ASSIGN Find_GMS_TBL_PREF_ASSIGN_By_PreferenceAssignID(Int64 _PreferenceAssignID)
		{
			DataStoreFilter localfilter = new DataStoreFilter();
			localfilter.Add("PreferenceAssignID", System.TypeCode.Int64, _PreferenceAssignID);
			BinaryDataSet lds = m_DbDataStore.ReadOneRecord("GMS_TBL_PREF_ASSIGN", localfilter);
			if( null == lds || lds.Rows <= 0 )
				return( null );
			else
				return( new Elmetor.PosCore.DataStore.RawRecords.GMS_TBL_PREF_ASSIGN( lds, 0 ) );
		}

		/// <summary>
		/// Looks up one GMS_TBL_PREF_ATTR_DEF row by PreferenceAttrDefID.
		/// </summary>
		internal Elmetor.PosCore.DataStore.RawRecords.GMS_TBL_PREF_ATTR_DEF Find_GMS_TBL_PREF_ATTR_DEF_By_PreferenceAttrDefID(Int64 _PreferenceAttrDefID)
		{
			DataStoreFilter localfilter = new DataStoreFilter();
			localfilter.Add("PreferenceAttrDefID", System.TypeCode.Int64, _PreferenceAttrDefID);
			BinaryDataSet lds = m_DbDataStore.ReadOneRecord("GMS_TBL_PREF_ATTR_DEF", localfilter);
			if( null == lds || lds.Rows <= 0 )
				return( null );
			else
				return( new Elmetor.PosCore.DataStore.RawRecords.GMS_TBL_PREF_ATTR_DEF( lds, 0 ) );
		}

		/// <summary>
		/// Looks up one GMS_TBL_PREF_CAT_DEF row by PreferenceCatDefID.
		/// </summary>
		internal Elmetor.PosCore.DataStore.RawRecords.GMS_TBL_PREF_CAT_DEF Find_GMS_TBL_PREF_CAT_DEF_By_PreferenceCatDefID(Int64 _PreferenceCatDefID)
		{
			DataStoreFilter localfilter = new DataStoreFilter();
			localfilter.Add("PreferenceCatDefID", System.TypeCode.Int64, _PreferenceCatDefID);
			BinaryDataSet lds = m_DbDataStore.ReadOneRecord("GMS_TBL_PREF_CAT_DEF", localfilter);
			if( null == lds || lds.Rows <= 0 )
				return( null );
			else
				return( new Elmetor.PosCore.DataStore.RawRecords.GMS_TBL_PREF_CAT_DEF( lds, 0 ) );
		}

		/// <summary>
		/// Looks up one GMS_WAIT_QUOTE_TIME row; the key column is named WaitQuoteInvervalId.
		/// </summary>
		internal Elmetor.PosCore.DataStore.RawRecords.GMS_WAIT_QUOTE_TIME Find_GMS_WAIT_QUOTE_TIME_By_WaitQuoteInvervalId(Int64 _WaitQuoteInvervalId)
		{
			DataStoreFilter localfilter = new DataStoreFilter();
			// The column string must match the stored column name character for character,
			// including its spelling and case.
			localfilter.Add("WaitQuoteInvervalId", System.TypeCode.Int64, _WaitQuoteInvervalId);
			BinaryDataSet lds = m_DbDataStore.ReadOneRecord("GMS_WAIT_QUOTE_TIME", localfilter);
			if( null == lds || lds.Rows <= 0 )
				return( null );
			else
				return( new Elmetor.PosCore.DataStore.RawRecords.GMS_WAIT_QUOTE_TIME( lds, 0 ) );
		}

		/// <summary>
		/// Looks up one GROUP_EVENT_AREA row by GroupEventAreaID.
		/// </summary>
		internal Elmetor.PosCore.DataStore.RawRecords.GROUP_EVENT_AREA Find_GROUP_EVENT_AREA_By_GroupEventAreaID(Int64 _GroupEventAreaID)
		{
			DataStoreFilter localfilter = new DataStoreFilter();
			localfilter.Add("GroupEventAreaID", System.TypeCode.Int64, _GroupEventAreaID);
			BinaryDataSet lds = m_DbDataStore.ReadOneRecord("GROUP_EVENT_AREA", localfilter);
			if( null == lds || lds.Rows <= 0 )
				return( null );
			else
				return( new Elmetor.PosCore.DataStore.RawRecords.GROUP_EVENT_AREA( lds, 0 ) );
		}

		/// <summary>
		/// Looks up one GROUP_EVENT_DEF row by GroupEventDefID.
		/// </summary>
		internal Elmetor.PosCore.DataStore.RawRecords.GROUP_EVENT_DEF Find_GROUP_EVENT_DEF_By_GroupEventDefID(Int64 _GroupEventDefID)
		{
			DataStoreFilter localfilter = new DataStoreFilter();
			localfilter.Add("GroupEventDefID", System.TypeCode.Int64, _GroupEventDefID);
			BinaryDataSet lds = m_DbDataStore.ReadOneRecord("GROUP_EVENT_DEF", localfilter);
			if( null == lds || lds.Rows <= 0 )
				return( null );
			else
				return( new Elmetor.PosCore.DataStore.RawRecords.GROUP_EVENT_DEF( lds, 0 ) );
		}

		/// <summary>
		/// Finds a single detail row by its own GroupEventDefDtlID; the list finder below gets all
		/// details sharing one GroupEventDefID.
		/// </summary>
		internal Elmetor.PosCore.DataStore.RawRecords.GROUP_EVENT_DEF_DTL Find_GROUP_EVENT_DEF_DTL_By_GroupEventDefDtlID(Int64 _GroupEventDefDtlID)
		{
			DataStoreFilter localfilter = new DataStoreFilter();
			localfilter.Add("GroupEventDefDtlID", System.TypeCode.Int64, _GroupEventDefDtlID);
			BinaryDataSet lds = m_DbDataStore.ReadOneRecord("GROUP_EVENT_DEF_DTL", localfilter);
			if( null == lds || lds.Rows <= 0 )
				return( null );
			else
				return( new Elmetor.PosCore.DataStore.RawRecords.GROUP_EVENT_DEF_DTL( lds, 0 ) );
		}

		/// <summary>
		/// Gathers all GROUP_EVENT_DEF_DTL rows that carry the given GroupEventDefID, in the order
		/// the returned set holds them.
		/// </summary>
		internal List<Elmetor.PosCore.DataStore.RawRecords.GROUP_EVENT_DEF_DTL> Find_GROUP_EVENT_DEF_DTL_List_By_GroupEventDefID(Int64 _GroupEventDefID)
		{
			DataStoreFilter localfilter = new DataStoreFilter();
			localfilter.Add("GroupEventDefID", System.TypeCode.Int64, _GroupEventDefID);
			BinaryDataSet lds = m_DbDataStore.ReadRecords("GROUP_EVENT_DEF_DTL", localfilter);
			List<Elmetor.PosCore.DataStore.RawRecords.GROUP_EVENT_DEF_DTL> records = new List<Elmetor.PosCore.DataStore.RawRecords.GROUP_EVENT_DEF_DTL>();
			// A null set leaves the list empty, so a definition with no details and a failed read
			// both give an empty list.
			if( null != lds )
			{
				for (int i = 0; i < lds.Rows; i ++)
				{
					records.Add( new Elmetor.PosCore.DataStore.RawRecords.GROUP_EVENT_DEF_DTL( lds, i ) );
				}
			}
			return( records );
		}

		/// <summary>
		/// Reads GROUP_EVENT_STATUS by GroupEventDefID rather than by GroupEventStatusID as the
		/// next method does; if several status rows share one def id, only the first returned row
		/// becomes the record.
		/// </summary>
		internal Elmetor.PosCore.DataStore.RawRecords.GROUP_EVENT_STATUS Find_GROUP_EVENT_STATUS_By_GroupEventDefID(Int64 _GroupEventDefID)
		{
			DataStoreFilter localfilter = new DataStoreFilter();
			localfilter.Add("GroupEventDefID", System.TypeCode.Int64, _GroupEventDefID);
			BinaryDataSet lds = m_DbDataStore.ReadOneRecord("GROUP_EVENT_STATUS", localfilter);
			if( null == lds || lds.Rows <= 0 )
				return( null );
			else
				return( new Elmetor.PosCore.DataStore.RawRecords.GROUP_EVENT_STATUS( lds, 0 ) );
		}

		/// <summary>
		/// Looks up one GROUP_EVENT_STATUS row by GroupEventStatusID.
		/// </summary>
		internal Elmetor.PosCore.DataStore.RawRecords.GROUP_EVENT_STATUS Find_GROUP_EVENT_STATUS_By_GroupEventStatusID(Int64 _GroupEventStatusID)
		{
			DataStoreFilter localfilter = new DataStoreFilter();
			localfilter.Add("GroupEventStatusID", System.TypeCode.Int64, _GroupEventStatusID);
			BinaryDataSet lds = m_DbDataStore.ReadOneRecord("GROUP_EVENT_STATUS", localfilter);
			if( null == lds || lds.Rows <= 0 )
				return( null );
			else
				return( new Elmetor.PosCore.DataStore.RawRecords.GROUP_EVENT_STATUS( lds, 0 ) );
		}

		/// <summary>
		/// Looks up one GROUP_EVENT_SUB_TYPE row by GroupEventSubTypeID.
		/// </summary>
		internal Elmetor.PosCore.DataStore.RawRecords.GROUP_EVENT_SUB_TYPE Find_GROUP_EVENT_SUB_TYPE_By_GroupEventSubTypeID(Int64 _GroupEventSubTypeID)
		{
			DataStoreFilter localfilter = new DataStoreFilter();
			localfilter.Add("GroupEventSubTypeID", System.TypeCode.Int64, _GroupEventSubTypeID);
			BinaryDataSet lds = m_DbDataStore.ReadOneRecord("GROUP_EVENT_SUB_TYPE", localfilter);
			if( null == lds || lds.Rows <= 0 )
				return( null );
			else
				return( new Elmetor.PosCore.DataStore.RawRecords.GROUP_EVENT_SUB_TYPE( lds, 0 ) );
		}

		/// <summary>
		/// Looks up one GROUP_EVENT_TYPE row by GroupEventTypeID.
		/// </summary>
		internal Elmetor.PosCore.DataStore.RawRecords.GROUP_EVENT_TYPE Find_GROUP_EVENT_TYPE_By_GroupEventTypeID(Int64 _GroupEventTypeID)
		{
			DataStoreFilter localfilter = new DataStoreFilter();
			localfilter.Add("GroupEventTypeID", System.TypeCode.Int64, _GroupEventTypeID);
			BinaryDataSet lds = m_DbDataStore.ReadOneRecord("GROUP_EVENT_TYPE", localfilter);
			if( null == lds || lds.Rows <= 0 )
				return( null );
			else
				return( new Elmetor.PosCore.DataStore.RawRecords.GROUP_EVENT_TYPE( lds, 0 ) );
		}

		/// <summary>
		/// Looks up one GUEST_INFORMATION_DETAIL row by GuestInfoDtlID.
		/// </summary>
		internal Elmetor.PosCore.DataStore.RawRecords.GUEST_INFORMATION_DETAIL Find_GUEST_INFORMATION_DETAIL_By_GuestInfoDtlID(Int64 _GuestInfoDtlID)
		{
			DataStoreFilter localfilter = new DataStoreFilter();
			localfilter.Add("GuestInfoDtlID", System.TypeCode.Int64, _GuestInfoDtlID);
			BinaryDataSet lds = m_DbDataStore.ReadOneRecord("GUEST_INFORMATION_DETAIL", localfilter);
			if( null == lds || lds.Rows <= 0 )
				return( null );
			else
				return( new Elmetor.PosCore.DataStore.RawRecords.GUEST_INFORMATION_DETAIL( lds, 0 ) );
		}

		/// <summary>
		/// Looks up one HELP_SCREEN row by the Int32 key HlpScrnID.
		/// </summary>
		internal Elmetor.PosCore.DataStore.RawRecords.HELP_SCREEN Find_HELP_SCREEN_By_HlpScrnID(Int32 _HlpScrnID)
		{
			DataStoreFilter localfilter = new DataStoreFilter();
			localfilter.Add("HlpScrnID", System.TypeCode.Int32, _HlpScrnID);
			BinaryDataSet lds = m_DbDataStore.ReadOneRecord("HELP_SCREEN", localfilter);
			if( null == lds || lds.Rows <= 0 )
				return( null );
			else
				return( new Elmetor.PosCore.DataStore.RawRecords.HELP_SCREEN( lds, 0 ) );
		}

		/// <summary>
		/// Like the GMS_PARAMETER finder, this passes the hierarchy structure id straight to
		/// ReadOneRecord and leaves the filter empty.
		/// </summary>
		internal Elmetor.PosCore.DataStore.RawRecords.HIERARCHY_PARAMETER Find_HIERARCHY_PARAMETER_By_HierStrucID(Int64 _HierStrucID)
		{
			DataStoreFilter localfilter = new DataStoreFilter();
			BinaryDataSet lds = m_DbDataStore.ReadOneRecord("HIERARCHY_PARAMETER", _HierStrucID, localfilter);
			if( null == lds || lds.Rows <= 0 )
				return( null );
			else
				return( new Elmetor.PosCore.DataStore.RawRecords.HIERARCHY_PARAMETER( lds, 0 ) );
		}

		/// <summary>
		/// Same hierarchy-id read as above, against HIERARCHY_STRUCTURE; null when the set is null
		/// or empty.
		/// </summary>
		internal Elmetor.PosCore.DataStore.RawRecords.HIERARCHY_STRUCTURE Find_HIERARCHY_STRUCTURE_By_HierStrucID(Int64 _HierStrucID)
		{
			DataStoreFilter localfilter = new DataStoreFilter();
			BinaryDataSet lds = m_DbDataStore.ReadOneRecord("HIERARCHY_STRUCTURE", _HierStrucID, localfilter);
			if( null == lds || lds.Rows <= 0 )
				return( null );
			else
				return( new Elmetor.PosCore.DataStore.RawRecords.HIERARCHY_STRUCTURE( lds, 0 ) );
		}

		/// <summary>
		/// Looks up one HIERARCHY_UNIT row by its Int32 HierUnitID.
		/// </summary>
		internal Elmetor.PosCore.DataStore.RawRecords.HIERARCHY_UNIT Find_HIERARCHY_UNIT_By_HierUnitID(Int32 _HierUnitID)
		{
			DataStoreFilter localfilter = new DataStoreFilter();
			localfilter.Add("HierUnitID", System.TypeCode.Int32, _HierUnitID);
			BinaryDataSet lds = m_DbDataStore.ReadOneRecord("HIERARCHY_UNIT", localfilter);
			if( null == lds || lds.Rows <= 0 )
				return( null );
			else
				return( new Elmetor.PosCore.DataStore.RawRecords.HIERARCHY_UNIT( lds, 0 ) );
		}

		/// <summary>
		/// Reads the same table by RevCtrID; if more than one unit carries that value, only row 0
		/// of the result is returned.
		/// </summary>
		internal Elmetor.PosCore.DataStore.RawRecords.HIERARCHY_UNIT Find_HIERARCHY_UNIT_By_RevCtrID(Int32 _RevCtrID)
		{
			DataStoreFilter localfilter = new DataStoreFilter();
			localfilter.Add("RevCtrID", System.TypeCode.Int32, _RevCtrID);
			BinaryDataSet lds = m_DbDataStore.ReadOneRecord("HIERARCHY_UNIT", localfilter);
			if( null == lds || lds.Rows <= 0 )
				return( null );
			else
				return( new Elmetor.PosCore.DataStore.RawRecords.HIERARCHY_UNIT( lds, 0 ) );
		}

		/// <summary>
		/// Looks up one INTERFACE row by the Int32 InterfaceID.
		/// </summary>
		internal Elmetor.PosCore.DataStore.RawRecords.INTERFACE Find_INTERFACE_By_InterfaceID(Int32 _InterfaceID)
		{
			DataStoreFilter localfilter = new DataStoreFilter();
			localfilter.Add("InterfaceID", System.TypeCode.Int32, _InterfaceID);
			BinaryDataSet lds = m_DbDataStore.ReadOneRecord("INTERFACE", localfilter);
			if( null == lds || lds.Rows <= 0 )
				return( null );
			else
				return( new Elmetor.PosCore.DataStore.RawRecords.INTERFACE( lds, 0 ) );
		}

		/// <summary>
		/// Collects every INTERFACE_LINK row for one interface id, returning an empty list when
		/// nothing is found.
		/// </summary>
		internal List<Elmetor.PosCore.DataStore.RawRecords.INTERFACE_LINK> Find_INTERFACE_LINK_List_By_InterfaceID(Int32 _InterfaceID)
		{
			DataStoreFilter localfilter = new DataStoreFilter();
			localfilter.Add("InterfaceID", System.TypeCode.Int32, _InterfaceID);
			BinaryDataSet lds = m_DbDataStore.ReadRecords("INTERFACE_LINK", localfilter);
			List<Elmetor.PosCore.DataStore.RawRecords.INTERFACE_LINK> records = new List<Elmetor.PosCore.DataStore.RawRecords.INTERFACE_LINK>();
			if( null != lds )
			{
				for (int i = 0; i < lds.Rows; i ++)
				{
					records.Add( new Elmetor.PosCore.DataStore.RawRecords.INTERFACE_LINK( lds, i ) );
				}
			}
			return( records );
		}

		/// <summary>
		/// Collects INTERFACE_LINK rows for one hierarchy structure, using the ReadRecords overload
		/// that takes the hierarchy id, the column filter and a list of instance filter strings.
		/// </summary>
		internal List<Elmetor.PosCore.DataStore.RawRecords.INTERFACE_LINK> Find_INTERFACE_LINK_List_By_HierStrucID(Int64 _HierStrucID)
		{
				// The instance filter list is passed to ReadRecords next to the column filter, so
				// it must be non-null even when it holds no entries.
				List<string> instancefilter = new List<string>();
				if( "".Length > 0 )
					instancefilter.Add( "" );
				if( "".Length > 0 )
					instancefilter.Add( "" );
				// No column condition is added; narrowing comes only from _HierStrucID and the
				// instance filter list.
				DataStoreFilter localfilter = new DataStoreFilter();
				BinaryDataSet lds = m_DbDataStore.ReadRecords("INTERFACE_LINK", _HierStrucID, localfilter, instancefilter);
			List<Elmetor.PosCore.DataStore.RawRecords.INTERFACE_LINK> records = new List<Elmetor.PosCore.DataStore.RawRecords.INTERFACE_LINK>();
			// As in the other list finders, a null set gives an empty list, and each returned row
			// becomes one record.
			if( null != lds )
			{
				for (int i = 0; i < lds.Rows; i ++)
				{
					records.Add( new Elmetor.PosCore.DataStore.RawRecords.INTERFACE_LINK( lds, i ) );
				}
			}
			return( records );
		}

		/// <summary>
		/// Looks up one JOB_CODE row by the Int32 JobCodeID.
		/// </summary>
		internal Elmetor.PosCore.DataStore.RawRecords.JOB_CODE Find_JOB_CODE_By_JobCodeID(Int32 _JobCodeID)
		{
			DataStoreFilter localfilter = new DataStoreFilter();
			localfilter.Add("JobCodeID", System.TypeCode.Int32, _JobCodeID);
			BinaryDataSet lds = m_DbDataStore.ReadOneRecord("JOB_CODE", localfilter);
			if( null == lds || lds.Rows <= 0 )
				return( null );
			else
				return( new Elmetor.PosCore.DataStore.RawRecords.JOB_CODE( lds, 0 ) );
		}

		/// <summary>
		/// Looks up one KDS_BUMPBAR_BUTTON row by KdsBumpbarButtonID.
		/// </summary>
		internal Elmetor.PosCore.DataStore.RawRecords.KDS_BUMPBAR_BUTTON Find_KDS_BUMPBAR_BUTTON_By_KdsBumpbarButtonID(Int64 _KdsBumpbarButtonID)
		{
			DataStoreFilter localfilter = new DataStoreFilter();
			localfilter.Add("KdsBumpbarButtonID", System.TypeCode.Int64, _KdsBumpbarButtonID);
			BinaryDataSet lds = m_DbDataStore.ReadOneRecord("KDS_BUMPBAR_BUTTON", localfilter);
			if( null == lds || lds.Rows <= 0 )
				return( null );
			else
				return( new Elmetor.PosCore.DataStore.RawRecords.KDS_BUMPBAR_BUTTON( lds, 0 ) );
		}

		/// <summary>
		/// Collects every KDS_BUMPBAR_BUTTON row sharing one KdsBumpbarStyleID, so one style id can
		/// yield many button records.
		/// </summary>
		internal List<Elmetor.PosCore.DataStore.RawRecords.KDS_BUMPBAR_BUTTON> Find_KDS_BUMPBAR_BUTTON_List_By_KdsBumpbarStyleID(Int64 _KdsBumpbarStyleID)
		{
			DataStoreFilter localfilter = new DataStoreFilter();
			localfilter.Add("KdsBumpbarStyleID", System.TypeCode.Int64, _KdsBumpbarStyleID);
			BinaryDataSet lds = m_DbDataStore.ReadRecords("KDS_BUMPBAR_BUTTON", localfilter);
			List<Elmetor.PosCore.DataStore.RawRecords.KDS_BUMPBAR_BUTTON> records = new List<Elmetor.PosCore.DataStore.RawRecords.KDS_BUMPBAR_BUTTON>();
			if( null != lds )
			{
				// For a set of 3 rows this builds records from indexes 0, 1 and 2; a set of 0 rows
				// leaves the list empty.
				for (int i = 0; i < lds.Rows; i ++)
				{
					records.Add( new Elmetor.PosCore.DataStore.RawRecords.KDS_BUMPBAR_BUTTON( lds, i ) );
				}
			}
			return( records );
		}

	}
}
