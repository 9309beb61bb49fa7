/*
 * Decides whether one check summary belongs in a check list and returns a status naming why it was
 * kept or rejected. The class extends the summary request, so the request fields the caller sets
 * are the criteria, with a table number and a guid to ignore added. Tests run in a fixed order and
 * the first match decides: waste checks, missing criteria, revenue center, then, when no revenue
 * center is set, owning workstation only. After that come unassigned checks, check number, table,
 * guid and employee ownership. If ownership does not match directly, team membership is checked
 * through the data store or an optional lookup callback.
 */
using System;
using System.Collections.Generic;
using Elmetor.LES.EGateway;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.Common.Classes;

namespace Elmetor.TotalsPosting
{
    public class CheckListFilter : CGwGetCheckSummaryReq
    {
        /// <summary>
        /// Zero turns table filtering off; any other value must equal the summary's table object.
        /// </summary>
        internal int mTableNumber = 0;

        /// <summary>
        /// Null turns this test off; a check whose guid equals it is reported as IgnoredCheck.
        /// </summary>
        internal CGwDruid mGuidToIgnore = null;

        /// <summary>
        /// Needed for team lookups; while it is null, team membership is never checked.
        /// </summary>
        private DataStoreClient mDS = null;

        internal DataStoreClient DS
        {
            get { return mDS; }
            set { mDS = value; }
        }

        /// <summary>
        /// Fallback that supplies a team's member ids when the data store has no team for the
        /// check's team id.
        /// </summary>
        internal delegate TeamMemberData PerformLookupTeamByObjectNumberAtCAPPerRvc(int objectNumber);
        internal PerformLookupTeamByObjectNumberAtCAPPerRvc OnPerformLookupTeamByObjectNumberAtCAPPerRvc;

        internal enum CheckFilterStatus {BadParameters, IncludeCheck, BelongsToOtherEmployee, BelongsToDifferentWorkstation, InDifferentRvc, Unassigned, WrongCheckNumber, WrongTable, BelongsToThisEmployee, TmsCheckBelongsToAnotherEmployee, ReplacingOlderVersion, IgnoredCheck };


        internal CheckFilterStatus IncludeCheck(CGwCheckSummary s)
        {
            if (s.mIsWasteCheck) return CheckFilterStatus.IgnoredCheck;
            // With no employee flag set and no requesting workstation, there is nothing to match
            // against.
            if (!mCurrentEmployee && !mNotCurrentEmployee && !mNotCurrentEmployeeAFChk && mRequestingWsDbId == 0)
            {
                return CheckFilterStatus.BadParameters;
            }
            if (mRevCtrDbId != 0 && mRevCtrDbId != s.mRevCtrDbId)
            {
                return CheckFilterStatus.InDifferentRvc;
            }
            // With no revenue center, only the owning workstation counts: a request from
            // workstation 5 keeps every check owned by workstation 5, whatever its employee, table
            // or number.
            if (mRevCtrDbId == 0)
            {
                if (mRequestingWsDbId != s.mChkOwnerWsDbId)
                {
                    return CheckFilterStatus.BelongsToDifferentWorkstation;
                }
                return CheckFilterStatus.IncludeCheck;
            }
            if (s.mCheckIsUnassigned && !mUnassignedChecksAllowed) return CheckFilterStatus.Unassigned;

            if (mCheckNumber != 0 && mCheckNumber != s.mCheckNumber) return CheckFilterStatus.WrongCheckNumber;

            if (mTableNumber != 0 && mTableNumber != s.mTableObj) return CheckFilterStatus.WrongTable;

            if (mGuidToIgnore != null && mGuidToIgnore == s.mGuid) return CheckFilterStatus.IgnoredCheck;

            // Asking for both the current and other employees' checks keeps every non-autofire
            // check; autofire checks still go through the tests below.
            if (mCurrentEmployee && mNotCurrentEmployee && !s.mIsAutofireCheck) return CheckFilterStatus.IncludeCheck;
            // When the TMS employee is the requester, the filter switches to a current-employee
            // request and clears the TMS id, and this change stays on the filter for later calls.
            if (mTmsEmployeeDbId == mEmployeeDbId)
            {
                mCurrentEmployee = true;
                mTmsEmployeeDbId = 0;
            }
            // Kept when it is another employee's regular check or autofire check and that kind was
            // requested, or the requester owns it directly or as its TMS employee.
            if ((mNotCurrentEmployee && !s.mIsAutofireCheck && mEmployeeDbId != s.mEmployeeDbId) ||
                (mNotCurrentEmployeeAFChk && s.mIsAutofireCheck && mEmployeeDbId != s.mEmployeeDbId) ||
                (mCurrentEmployee && ((mEmployeeDbId == s.mEmployeeDbId) || (mEmployeeDbId == s.mTmsEmployeeDbId))))
            {
                return CheckFilterStatus.IncludeCheck;
            }

            // Saved before the team lookup so the rejection reasons below can use it.
            bool bCheckEmpIDMatch = (mEmployeeDbId == s.mEmployeeDbId);
            if (s.mTeamID != 0 && DS != null)
            {
                DbTeamDef currTeam = DS.ReadTeamByObjectNumber(s.mTeamID);
                if (currTeam != null)
                {
                    // The requester's team memberships; sharing the check's team object number
                    // keeps non-autofire checks.
                    List<DbTeamMemberDef> lst = DS.ReadTeamMemberByEmployeeID((int)mEmployeeDbId);
                    foreach (var d in lst)
                    {
                        if (d.ObjectNumber == currTeam.ObjectNumber && !s.mIsAutofireCheck)
                        {
                            return CheckFilterStatus.IncludeCheck;
                        }
                    }
                }
                else
                {
                    if(OnPerformLookupTeamByObjectNumberAtCAPPerRvc != null)
                    {
                        TeamMemberData currTeamMemberData = OnPerformLookupTeamByObjectNumberAtCAPPerRvc(s.mTeamID);
                        if (currTeamMemberData != null)
                        {
                            DbTeamDef team = new DbTeamDef();
                            team.HierStrucID = currTeamMemberData.HierStrucID;
                            team.ObjectNumber = currTeamMemberData.ObjectNumber;
                            team.TeamID = currTeamMemberData.TeamID;
                            team.TeamName = currTeamMemberData.TeamName;
                            team.TeamNumber = currTeamMemberData.TeamNumber;

                            // This fallback compares member ids with the requester and has no
                            // autofire test.
                            foreach (long mbrEmpId in currTeamMemberData.TeamMemberList)
                            {
                                if (mbrEmpId.Equals(mEmployeeDbId))
                                {
                                    return CheckFilterStatus.IncludeCheck;
                                }
                            }
                        }
                    }
                }

            }

            // Rejects a check owned by another employee when that kind of check (regular or
            // autofire) was not requested.
            if (!mNotCurrentEmployee && !s.mIsAutofireCheck && !bCheckEmpIDMatch) return CheckFilterStatus.BelongsToOtherEmployee;
            if (!mNotCurrentEmployeeAFChk && s.mIsAutofireCheck && !bCheckEmpIDMatch) return CheckFilterStatus.BelongsToOtherEmployee;
            // Rejects the requester's own check when only other employees' checks were requested.
            if (!mCurrentEmployee && bCheckEmpIDMatch) return CheckFilterStatus.BelongsToThisEmployee;

            return CheckFilterStatus.TmsCheckBelongsToAnotherEmployee;
        }
    }
}
