/*
 * Finds, ranks and removes copies of a shared check across workstations and CAPS. PollForCheck and
 * PollForWsCheckLists each build a fresh poll taker. The taker records its arguments, sets a
 * timeout and log context, and hands itself to the inherited PollWSs. Its per-target callback
 * PollWs sends one EGateway request per target, with id 0 meaning CAPS, and stores a reply under a
 * lock only while the poll is still active. CheckPollTaker then groups and ranks the collected
 * copies with ReconcileCheckComparer, which orders them by CAPS round GUID match, check version,
 * service time to the second, then owner workstation id. Losing copies can be removed through
 * DeleteWsChecks, either synchronously or as queued jobs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SimphonyUtilities.Common;
using static SimphonyUtilities.Common.CheckSharingLog;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.LES.EGateway;
using Elmetor.LES.EGateway.EGatewayClient;
using Elmetor.LES.MWS.SystemServices.Jobs;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.Common.Classes;
using Elmetor.PosCore.DataStore.DbRecords;
using static Elmetor.PosCore.DataStore.DbRecords.DbKey;
using Elmetor.PosCore.Posting;
using Elmetor.Ops.PosCoreText;
using Elmetor.TotalsPosting;

namespace Elmetor.PosCore.CheckSharing
{
    //------------------------------------------------------------------------
    // Sharing transaction utilities
    //------------------------------------------------------------------------
    public class Utils
    {
        //------------------------------------------------------------------------
        // Extracted from RvcPlayBacks
        //------------------------------------------------------------------------
        //
        public static void LogRedundantCheckDiscarded(
           string reason,
           int checkNumber,
           CGwDruid druid,
           int rvcDbid,
           long emplDbId,
           decimal checkTotal,
           int wsDbId,
           DateTime checkOpenTime,
           PostingInterface pi,
           out string journalText)
        {
            // The out value is set first, so a caller gets an empty string rather than an
            // unassigned value when the journal call throws.
            journalText = "";
            try
            {
                // The caller's reason is embedded in the journal text; the numeric ids are wrapped
                // into RevCtrID, EmployeeID and WorkstationID values for the formatter.
                string s = string.Format("Redundant check deleted because {0}", reason);
                JournalFormatter.LogCheckDiscardedJournal(
                    EJournalIds.RedundantCkDiscarded,
                    checkNumber,
                    RevCtrID.FromValue(rvcDbid),
                    EmployeeID.FromValue(emplDbId),
                    checkTotal.ToString(),
                    druid,
                    WorkstationID.FromValue(wsDbId),
                    checkOpenTime,
                s,
                pi,
                out journalText);
            }
            catch (Exception e)
            {
                // Any failure in formatting or journaling is logged and swallowed, so a journal
                // problem never stops the caller's discard path.
                CoreLogging.LogAlways("Utils.LogRedundantCheckDiscarded exception", e);
            }
        }
        //

        //------------------------------------------------------------------------
        // Compare two times to find the most recent 
        // Resolution is one second
        // We only care that one is more recent as we won't do more than one
        // check a second
        //------------------------------------------------------------------------
        //
        public static int CompareTimes(DateTime lhs, DateTime rhs)
        {
            // The components are compared from year down to second, and the first difference
            // decides. Only the sign is meaningful: for 10:00:05 against 10:00:02 the result is 3,
            // and for different years it is the year gap. Milliseconds and DateTimeKind are
            // ignored, so two times within the same second compare as 0.
            int diff = lhs.Year - rhs.Year;
            if (diff != 0) return diff;
            diff = lhs.Month - rhs.Month;
            if (diff != 0) return diff;
            diff = lhs.Day - rhs.Day;
            if (diff != 0) return diff;
            diff = lhs.Hour - rhs.Hour;
            if (diff != 0) return diff;
            diff = lhs.Minute - rhs.Minute;
            if (diff != 0) return diff;
            diff = lhs.Second - rhs.Second;
            // When every component down to seconds matches, this returns 0. ReconcileCheckComparer
            // then falls through to its workstation-id tie-break.
            return diff;
        }
        //

        //------------------------------------------------------------------------
        // Create a time that matches the epoch time the offline checks get
        // Used for comparing checks
        //------------------------------------------------------------------------
        //
        public static DateTime CreateCheckPickupTime()
        {
            // This is the time that offline checks get when they travel over the wire.
            return new DateTime(1970, 1, 1, 1, 1, 1, DateTimeKind.Utc);
        }
        //

        //------------------------------------------------------------------------
        // Return true if guid contains something indicating it is valid
        //------------------------------------------------------------------------
        //
        public static bool GuidIsValid(string guid)
        {
            // Null and empty strings are invalid. A non-empty string is valid once any character
            // is neither '0' nor a space, so "12 0" is valid.
            if (!string.IsNullOrEmpty(guid))
            {
                if (guid.Any(x => (x != '0') && (x != ' ')))
                {
                    return true;
                }
            }
            // This is reached for null or empty input, and also when every character is '0' or a
            // space.
            return false;
        }
        //

        //------------------------------------------------------------------------
        // Format a guid to put in logs
        //------------------------------------------------------------------------
        //
        public static string ShortGuidString(string guid)
        {
            // Null or empty input gives an empty string, so log lines keep their layout.
            if (string.IsNullOrEmpty(guid))
            {
                return "";
            }
            // Keeps the first four characters and appends a dot, so "abcd1234" becomes "abcd.".
            // Substring throws for strings shorter than four characters, so callers must pass at
            // least four; the exception is not caught here.
            return string.Format("{0}.", guid.Substring(0, 4));
        }
        //

        //------------------------------------------------------------------------
        // PollForCheck
        //------------------------------------------------------------------------
        //
        public static bool PollForCheck(
          ELogLevel level,
          PostingInterface pi,
          EGatewayClientWS capsClient,
          Int64 wsId,
          bool needCheckData,
          ReadPickupCheckParameters parameters,
          PollForCheckPickupResults pollResults,
          RvcEventNotifyWsSet wsSet,
          List<WorkstationID> wsList,
          int pollTimeoutSec,
          string context)
        {
            // do not poll over a poor wireless connection
            EGatewayClientWS ownClient = wsSet.GetClient(wsId);
            // Polling is skipped only when this workstation has its own client and that client
            // refuses sync requests. A workstation with no client of its own in the set still
            // polls.
            if (ownClient != null && !ownClient.OkToSendSyncRequest())
            {
                CoreLogging.LogAlways("Poor Wireless Quality, do not poll CAPS or other WS.");
                return false;
            }

            // A new CheckPollTaker is created per call, because the taker keeps the check being
            // sought and the replies collected for that one poll in instance fields.
            try
            {
                CheckPollTaker pollTaker = new CheckPollTaker();
                return pollTaker.Poll(level, pi, capsClient, wsId, needCheckData, parameters, pollResults,
                    wsSet, wsList, pollTimeoutSec, context);
            }
            catch (Exception ex)
            {
                CoreLogging.LogAlways("PollForCheck exception", ex);
            }
            // Reached only after an exception in constructing or running the taker. The caller
            // then sees the same false as for a failed poll.
            return false;
        }
        //

        //------------------------------------------------------------------------
        // Results from a poll of CAPS and WSs for a check
        //
        // mWsPollReplyCount         - how many WSs replied to the poll
        // mWsCapsRoundGuidMismatch  - did all the WSs agree on the LRGSTC GUID 
        //
        // mIncompletePoll           - per instructions only poll WSs that have had polls recently
        //                             if we did not then set this flag
        // mMultipleUniqueChecksFound - did we get more than one check that was not a redundant copy of
        //                             the same check
        // 
        // mSingleCopyOfCheckOnAllWSs - was only a single copy of the check found?
        //
        public class PollForCheckPickupResults
        {
            /// <summary>
            /// Filled in by CheckPollTaker.Poll. mIsWsCheck is true as soon as any workstation
            /// returned a copy, even when the copies turn out to be different checks.
            /// </summary>
            public bool                         mIsWsCheck;            
            /// <summary>
            /// The full read-check response of the preferred copy. It is set only when every copy
            /// found shares one check GUID.
            /// </summary>
            public CGwReadCheckP2PRsp           mCheck;
            /// <summary>
            /// Owner workstation id of the preferred copy. Poll resets it to 0 before ranking, so 0
            /// means no single preferred copy was chosen.
            /// </summary>
            public long                         mOwnerId;
            public bool                         mCheckOpenOnWs;
            public bool                         mWsIsOnlineToCaps;
            /// <summary>
            /// Taken from the preferred copy's mLastRoundGuidSentToCaps, as a string.
            /// </summary>
            public string                       mLastRoundGuidSentToCapsByWS;            
            /// <summary>
            /// Poll starts this at true and clears it when a workstation other than CAPS did not
            /// reply, when the poll was incomplete, or when redundant copies were found.
            /// </summary>
            public bool                         mSingleCopyOfCheckOnAllWSs;            
            public bool                         mIncompletePoll;

            /// <summary>
            /// Set when CAPS answered without a communications error, even if it did not have the
            /// check.
            /// </summary>
            public bool                         mCapsReplied;
            /// <summary>
            /// The single check CAPS returned. It stays null when CAPS lacked the check or answered
            /// after the poll closed.
            /// </summary>
            public CGwCheck                     mCapsCheck;
            /// <summary>
            /// String form of the CAPS check's round GUID. When present, this GUID is also used to
            /// rank the workstation copies.
            /// </summary>
            public string                       mCapsRoundGuid;
            /// <summary>
            /// Only set to true when CAPS gave no round GUID and the workstations disagree on their
            /// last known CAPS round GUID.
            /// </summary>
            public bool                         mWsCapsRoundGuidMismatch;
            /// <summary>
            /// Summaries of every ranked copy except the preferred one, for the same check GUID.
            /// These are the copies a caller can pass to DeleteWsChecks.
            /// </summary>
            public List<CGwCheckSummary>        mRedundantWsChecks;
            public bool                         mMultipleUniqueChecksFound;    
            public List<CGwCheckSummary>        mUniqueWsChecks;   // if mMultipleUniqueChecksFound, list of one copy of each check found

            /// <summary>
            /// An empty list and a null list both count as no redundant checks.
            /// </summary>
            public bool RedundantChecksFound()
            {
                if ((mRedundantWsChecks == null) || (mRedundantWsChecks.Count == 0))
                {
                    return false;
                }
                return true;
            }

            public CGwCheck GetWsCheck()
            {
                // Returns the first check inside the preferred response, but only when mIsWsCheck
                // is set and every link down to that check is non-null. Otherwise it returns null,
                // which also covers the multiple-unique-checks case where mCheck is never
                // assigned.
                if (mIsWsCheck && mCheck != null && mCheck.mCheckInfo != null
                    && mCheck.mCheckInfo.mChecks != null && mCheck.mCheckInfo.mChecks.Length > 0 
                    && mCheck.mCheckInfo.mChecks[0] != null &&  mCheck.mCheckInfo.mChecks[0] != null)
                { 
                    return mCheck.mCheckInfo.mChecks[0];
                }
                return null;
            }
        }
        //

        //------------------------------------------------------------------------
        // Information about a check found on a WS
        //------------------------------------------------------------------------
        //
        public class PollCheck : ICheckReconciliationData
        {
            // check found on WS
            public bool                 mCheckOpenOnWs;
            /// <summary>
            /// Copied from the whole reply, so every check a workstation returned carries the same
            /// value.
            /// </summary>
            public bool                 mWsIsOnlineToCaps;
            /// <summary>
            /// Id of the workstation that answered, which can differ from the check's owner id in
            /// mSummary.
            /// </summary>
            public long                 mPolledWsId;
            /// <summary>
            /// The summary is built from the check total and is the source of all the
            /// ICheckReconciliationData values below.
            /// </summary>
            public CGwReadCheckP2PRsp   mCheck;
            public CGwCheckSummary      mSummary;

            /// <summary>
            /// Kept as a string and converted on each read of LastRoundGuidSentToCaps. This is the
            /// value the comparer matches against the CAPS round GUID.
            /// </summary>
            public string               mLastRoundGuidSentToCaps;  // WS last sent this to CAPS, may now be offline
            /// <summary>
            /// Only used to detect whether workstations disagree when CAPS supplied no round GUID
            /// of its own.
            /// </summary>
            public string               mLastKnownCapsRoundGuid;

            public PollCheck(CGwCheckSummary summary)
            {
                mSummary = summary;
            }

            public CGwDruid LastRoundGuidSentToCaps
            {
                get
                {
                    // A null string maps to a null GUID. ReconcileCheckComparer ranks a null GUID
                    // as not matching CAPS.
                    if (mLastRoundGuidSentToCaps == null)
                    {
                        return null;
                    }
                    return ConvertUtils.StringToCGwDruid(mLastRoundGuidSentToCaps);
                }
            }

            /// <summary>
            /// A missing summary yields version 0, so the copy ranks below any copy with a positive
            /// version.
            /// </summary>
            public Int16 CheckVersion
            {
                get
                {
                    if (mSummary == null)
                    {
                        return 0;
                    }
                    return mSummary.mCheckVersion;
                }
            }

            //------------------------------------------------------------------------
            // When the WS serviced the last operation on the check
            //------------------------------------------------------------------------
            //
            public DateTime ServiceTotalTime
            {
                get
                {
                    // A missing summary yields DateTime.MinValue, which ranks it earliest in
                    // CompareTimes.
                    if (mSummary == null)
                    {
                        return DateTime.MinValue;
                    }
                    return mSummary.mServiceTotalTime;
                }
            }

            public long ChkOwnerWsDbId
            {
                get
                {
                    // A missing summary yields owner 0. That is the lowest value in the final
                    // tie-break and is also the id used for CAPS.
                    if (mSummary == null)
                    {
                        return 0;
                    }
                    return mSummary.mChkOwnerWsDbId;
                }
            }

            public string Description
            {
                get
                {
                    // Used only in the poll's log lines about preferred and redundant copies; no
                    // decision reads it.
                    return string.Format(
                "LRGSTC {0} CheckVersion {1} ServiceTotalTime {2} ChkOwnerWsDbId {3}",
                    (LastRoundGuidSentToCaps != null) ? LastRoundGuidSentToCaps.ToString() : "null",
                    (CheckVersion),
                    (ServiceTotalTime),
                    (ChkOwnerWsDbId));
                }
            }

        }

        /// <summary>
        /// One instance serves a single check poll. Poll copies the search keys into fields,
        /// PollWSs calls PollWs back for each target, and replies are collected into mCapsReplied,
        /// mCapsCheck and mWsChecks under a lock on this.
        /// </summary>
        public class CheckPollTaker : WsPollTaker, WsPollTaker.IPollWs
        {
            // our state
            private PostingInterface mPostingInterface;
            /// <summary>
            /// The polling workstation's own id. It is sent in both request types and shown in log
            /// context.
            /// </summary>
            private WorkstationID mWorkstationId;
            private RevCtrID mRvcDbId;
            private string mCheckGuid;
            private int mCheckNumber;
            private DiningTableID mTableDbId;
            private bool mIsOpenCheck;
            private bool mNeedCheckData;

            /// <summary>
            /// Written by PollCaps under the lock and copied into the results once PollWSs returns.
            /// </summary>
            public bool mCapsReplied;
            public CGwCheck mCapsCheck;

            public bool Poll(
              ELogLevel level,
              PostingInterface postingInterface,
              EGatewayClientWS capsClient,
              Int64 wsId,
              bool needCheckData,
              ReadPickupCheckParameters parameters,
              PollForCheckPickupResults pollResults,
              RvcEventNotifyWsSet wsSet,
              List <WorkstationID> wsList,
              int pollTimeoutSec,
              string context)
            {
                // Any exception in the whole sequence is logged and gives false, so a partly
                // written pollResults may be left behind.
                try
                {
                    // who to poll
                    if (wsList == null)
                    {
                        // no one to poll
                        LogAlways(string.Format("Poll for check {0} failed as no WS list provided", parameters));
                        return false;
                    }

                    // get arguments into task
                    mPostingInterface = postingInterface;
                    // These fields must be set before SetLogContext and PollWSs run. SetLogContext
                    // reads them for the context string, and PollCaps and PollWorkstation read
                    // them to build their requests.
                    mCheckGuid = parameters.CheckGuid;
                    mRvcDbId = parameters.RvcDbId;
                    mCheckNumber = parameters.CheckNumber;
                    mTableDbId = parameters.TableDbId;
                    mIsOpenCheck = parameters.IsOpenCheck;
                    // The Int64 id is cast to int here; PollCaps and PollWorkstation send it as
                    // the requesting workstation.
                    mWorkstationId = new WorkstationID((int) wsId);
                    mNeedCheckData = needCheckData;

                    // timeout               
                    MaxWaitTimeMs = pollTimeoutSec * 1000;

                    // log name and context
                    LogLevel = level;
                    // SetLogContext also sets LogContext, which PollWorkstation sends to each
                    // workstation as mInfo, so it has to run before PollWSs.
                    LogZone = "ChkOwner";
                    SetLogContext(context);
                  
                    // poll the WSs to find the check
                    if (!PollWSs("CheckPollTaker", wsSet, wsList, this, capsClient, true))
                    {
                        // When PollWSs reports failure, no field of pollResults is written by this
                        // call.
                        LogAlways(string.Format("Poll for check {0} failed", parameters));
                        return false;
                    }

                    // CAPS reply
                    pollResults.mCapsReplied = mCapsReplied;
                    // The CAPS results are copied before mWsChecks is examined, so they are
                    // available even when no workstation had the check.
                    pollResults.mCapsCheck = mCapsCheck;
                    // Cleared here so that a results object whose owner is not set below reads 0
                    // rather than a stale owner.
                    pollResults.mOwnerId = 0;

                    // find CAPS round guid to help with reconciliation results
                    CGwDruid capsRoundGuid = null;
                    // The GUID is used only when CAPS replied inside the poll window and sent a
                    // total that carries a round GUID. Otherwise capsRoundGuid stays null and
                    // ranking relies on the other keys.
                    if (mCapsReplied && mCapsCheck != null && mCapsCheck.total != null
                        && mCapsCheck.total.RoundGuid != null)
                    {
                        capsRoundGuid = mCapsCheck.total.RoundGuid;
                        pollResults.mCapsRoundGuid = ConvertUtils.CGwDruidToString(mCapsCheck.total.RoundGuid);
                        Log(level, string.Format("CAPS round guid is {0}", capsRoundGuid), ErrorCode.OK);
                    }

                    // no checks found
                    if (mWsChecks.Count == 0)
                    {
                        // With no workstation copies mCheck is cleared. mWsCapsRoundGuidMismatch
                        // and the unique or redundant lists are left as the caller supplied them.
                        pollResults.mIsWsCheck = false;
                        pollResults.mCheck = null;
                        LogAlways(string.Format("Poll found no WS checks", parameters));
                        // if CAPS sent a check, will deal with that
                    }
                    else
                    {                     
                        // This is set whenever at least one copy arrived, whether or not those
                        // copies belong to a single check.
                        pollResults.mIsWsCheck = true;

                        // track if WSs have different copies of CAPS round guid
                        pollResults.mWsCapsRoundGuidMismatch = false;

                        // Assigned in every path below that reaches the block copying the
                        // preferred copy into pollResults, so that block never sees it null.
                        PollCheck foundCheck = null;

                        // are all checks copies of the same check ?
                        bool allChecksAreCopiesOfTheSameCheck = true;
                        // A single copy is trivially a set of copies of one check, so the GUID
                        // scan is only needed for two or more.
                        if (mWsChecks.Count > 1)
                        {
                            // The first copy's GUID is the reference; the scan stops at the first
                            // copy whose GUID differs from it.
                            CGwDruid previousCheckGuid = null;
                            foreach (PollCheck possibleCheck in mWsChecks)
                            {
                                if(previousCheckGuid == null)
                                {
                                    // Assumes mSummary is non-null for every polled copy, which
                                    // holds because PollWorkstation always builds one from the
                                    // check total.
                                    previousCheckGuid = possibleCheck.mSummary.mGuid;
                                }
                                else if (previousCheckGuid != possibleCheck.mSummary.mGuid)
                                {
                                    // One differing GUID is enough to treat the poll as having
                                    // found separate checks rather than redundant copies.
                                    allChecksAreCopiesOfTheSameCheck = false;
                                    break;
                                }
                            }

                            if (!allChecksAreCopiesOfTheSameCheck)
                            {
                                // we have multiple checks [redundant copies of the same check are ok]
                                LogAlways(string.Format("Poll found checks with differing GUIDs {0}", parameters));
                                // In this branch, mCheck, mOwnerId and the redundant list are not
                                // filled. Callers learn what was found only from mUniqueWsChecks.
                                pollResults.mMultipleUniqueChecksFound = true;
                                pollResults.mUniqueWsChecks = new List<CGwCheckSummary>();

                                // we need to recon each set of copies of checks [redundant copies]

                                // collect checks, going to initially assume
                                //    then we'll recon which should win later on.
                                Dictionary<string, List<ICheckReconciliationData>> checksByGuid =
                                    new Dictionary<string, List<ICheckReconciliationData>>();
                                // Copies are grouped by the string form of their check GUID. For
                                // example, copies from workstations 3 and 5 with GUID A and one
                                // from workstation 7 with GUID B make two groups, of sizes 2 and
                                // 1.
                                foreach (PollCheck possibleCheck in mWsChecks)
                                {
                                    // String keys are used because the dictionary needs a key with
                                    // value equality; the GUID is converted once per copy.
                                    string guid = ConvertUtils.CGwDruidToString(possibleCheck.mSummary.mGuid);
                                    List<ICheckReconciliationData> checks;

                                    if (checksByGuid.ContainsKey(guid))
                                    {
                                        checks = checksByGuid[guid];
                                    }
                                    else
                                    {
                                        checks = new List<ICheckReconciliationData>();
                                        checksByGuid[guid] = checks;
                                    }
                                    checks.Add(possibleCheck);
                                }

                                // for each collection
                                foreach (KeyValuePair<string, List<ICheckReconciliationData>> pair in checksByGuid)
                                {
                                    // Every group holds at least one copy, so checksCopies[0]
                                    // below exists after SelectCheck.
                                    List<ICheckReconciliationData> checksCopies = pair.Value;

                                    // select best copy in this set
                                    ReconcileCheckComparer.SelectCheck(ref checksCopies, null);  // don't know which is right now

                                    // this is the summary of the best copy from this set
                                    foundCheck = (PollCheck) checksCopies[0];
                                    // Only the best copy of each group is reported, in dictionary
                                    // enumeration order. That order is not a ranking between the
                                    // different checks.
                                    pollResults.mUniqueWsChecks.Add(foundCheck.mSummary);
                                }
                            }
                        }
  
                        // if not multiple checks
                        if (allChecksAreCopiesOfTheSameCheck)
                        {
                            // if only one check
                            if (mWsChecks.Count == 1)
                            {
                                // got our check
                                foundCheck = mWsChecks[0];
                                // The only copy wins outright, with no ranking, and no redundant
                                // list is created in this case.
                                Log(level, string.Format("Poll found one check {0} {1}", parameters, foundCheck.mSummary.ToShortString()), ErrorCode.OK);
                            }
                            else
                            {
                                // we have multiple checks
                                LogAlways(string.Format("Poll found multiple checks {0} {1}", mWsChecks.Count, parameters));

                                // This path means two or more copies that all share one check
                                // GUID, for example the same check held on several workstations.
                                List<ICheckReconciliationData> sortedChecks;

                                // see if the WSs agree on the CAPS round guid
                                if (capsRoundGuid != null)
                                {
                                    LogAlways(string.Format("Will use CAPS round guid for ranking {0}", capsRoundGuid));
                                }
                                else
                                {
                                    LogAlways("No CAPS round guid available for ranking");
                                    // Each later copy's last known CAPS round GUID is compared
                                    // with the first one using AreEqual, so null and empty count
                                    // as equal. The first disagreement sets the mismatch flag and
                                    // ends the scan.
                                    string previousGuid = mWsChecks[0].mLastKnownCapsRoundGuid;
                                    for (int i = 1; i < mWsChecks.Count; i++)
                                    {
                                        if (!AreEqual(previousGuid, mWsChecks[i].mLastKnownCapsRoundGuid))
                                        {
                                            pollResults.mWsCapsRoundGuidMismatch = true;
                                            LogAlways(string.Format("WS CAPS round GUID mismatch {0} {1}",
                                                ((previousGuid != null) ? previousGuid : ""),
                                                ((mWsChecks[i].mLastKnownCapsRoundGuid != null) ? mWsChecks[i].mLastKnownCapsRoundGuid : "")));
                                            break;
                                        }
                                    }
                                }

                                // sort the list
                                sortedChecks = new List<ICheckReconciliationData>();
                                // The copies go into a new list so that SelectCheck can sort and
                                // reverse it without reordering mWsChecks.
                                foreach (PollCheck check in mWsChecks)
                                {
                                    sortedChecks.Add(check);
                                }
                                // Ranks best first: a copy whose LastRoundGuidSentToCaps matches a
                                // valid CAPS round GUID beats any other, then higher version,
                                // later service time, then higher owner id.
                                ReconcileCheckComparer.SelectCheck(ref sortedChecks, capsRoundGuid);

                                // log details
                                pollResults.mRedundantWsChecks = new List<CGwCheckSummary>();
                                // Index 0 becomes the preferred copy, and every later index is
                                // recorded as a redundant summary.
                                for (int i = 0; i < sortedChecks.Count; i++)
                                {
                                    if (i == 0)
                                    {
                                        foundCheck = (PollCheck)sortedChecks[i];
                                        LogAlways(string.Format("Poll found preferred check - WS id {0} Owner WS id {1} {2} {3}",
                                            foundCheck.mPolledWsId, foundCheck.mSummary.mChkOwnerWsDbId,
                                            sortedChecks[i].Description, foundCheck.mSummary));
                                    }
                                    else
                                    {
                                        // Redundant summaries keep their own owner ids, which
                                        // DeleteWsChecks later uses to pick the workstation to
                                        // delete from.
                                        PollCheck redundantCheck = (PollCheck) sortedChecks[i];
                                        CGwCheckSummary redundantCheckSummary = redundantCheck.mSummary;
                                        pollResults.mRedundantWsChecks.Add(redundantCheckSummary);
                                        LogAlways(string.Format("Poll found redundant check - WS id {0} Owner WS id {1} {2} {3}",
                                            redundantCheck.mPolledWsId, redundantCheck.mSummary.mChkOwnerWsDbId, 
                                            sortedChecks[i].Description, redundantCheck.mSummary));
                                    }
                                }
                            }

                            // case 8196
                            pollResults.mCheck = foundCheck.mCheck;
                            // These values come from the single or preferred copy. They are only
                            // written when all copies share one check GUID.
                            pollResults.mCheckOpenOnWs = foundCheck.mCheckOpenOnWs;
                            pollResults.mWsIsOnlineToCaps = foundCheck.mWsIsOnlineToCaps;
                            // The owner comes from the check summary, not from the workstation
                            // that answered the poll.
                            pollResults.mOwnerId = foundCheck.mSummary.mChkOwnerWsDbId;
                            pollResults.mLastRoundGuidSentToCapsByWS = foundCheck.mLastRoundGuidSentToCaps;
                        }
                    }

                    // single copy of check on all WSs?
                    pollResults.mSingleCopyOfCheckOnAllWSs = true;
                    // Unresponsive workstations are tracked by the inherited poll logic, and id 0
                    // in that list is CAPS.
                    if (mUnresponsiveWSs.Count > 0)
                    {
                        // shouldn't get here as we should have pinged, but computers could be spontaenously on fire, so would not all play
                        foreach (WorkstationID wsNotResponded in mUnresponsiveWSs)
                        {
                            Log(level, string.Format("Poll - WS {0} did not respond to poll", wsNotResponded), ErrorCode.OK);
                            // A silent CAPS, id 0, does not clear the flag; only a silent
                            // workstation does, because an unreached workstation may hold another
                            // copy.
                            if ((int)wsNotResponded != 0)
                            {
                                pollResults.mSingleCopyOfCheckOnAllWSs = false;
                                break;
                            }
                        }
                    }
                    // mIncompletePoll is inherited state set during PollWSs. Both result flags are
                    // set from it.
                    if (mIncompletePoll)
                    {
                        // we need to ping them first so we don't deal with one that is spontaneously on fire
                        // shouldn't get here as we should have pinged, but computers could be spontaenously on fire, so would not all play
                        Log(level, "Poll - Incomplete poll", ErrorCode.OK);
                        // Another copy may exist on a workstation that was not polled, so a single
                        // copy cannot be claimed.
                        pollResults.mSingleCopyOfCheckOnAllWSs = false;
                        pollResults.mIncompletePoll = true;
                    }
                    // if got back redundant checks
                    if(pollResults.RedundantChecksFound())
                    {
                        // means there was more than one copy of the check around
                        pollResults.mSingleCopyOfCheckOnAllWSs = false;
                    }

                    // True means the poll ran, not that a check was found. Callers inspect
                    // mIsWsCheck and mCapsReplied to see what arrived.
                    return true;
                }
                catch (Exception ex)
                {
                    LogAlways("CheckPollTaker.Poll exception", ex, ErrorCode.Err);
                }

                return false;
            }

            //------------------------------------------------------------------------
            // Task routine to poll a workstation (or CAPS)
            //------------------------------------------------------------------------
            //
            public PosCoreResult PollWs(WorkstationID wsId, EGatewayClientWS client, int timeoutSec)
            {
                // Called once for each target in the poll list. Id 0 is routed to CAPS and every
                // other id to the workstation request.
                if ((int)wsId == 0)
                {
                    // the CAPS WS has id 0
                    return PollCaps(client, timeoutSec);
                }
                else
                {
                    return PollWorkstation(wsId, client, timeoutSec);
                }
            }

            //------------------------------------------------------------------------
            // Poll CAPS for a check
            //------------------------------------------------------------------------
            //
            private PosCoreResult PollCaps(EGatewayClientWS capsClient, int timeoutSec)
            {
                // Any exception is logged and reported as Failed, so one bad target does not end
                // the whole poll.
                try
                {
                    // our request
                    CGwReadCheckReq req = new CGwReadCheckReq();
                    // The request names the check by GUID, revenue center and open state. The
                    // polling workstation is sent as the requester.
                    req.mbIsOpenCheck = mIsOpenCheck;
                    req.mRevCtrDbId = (int)mRvcDbId;
                    req.mWorkstationDbId = (int)mWorkstationId;
                    req.mGuid = ConvertUtils.StringToCGwDruid(mCheckGuid);
                    // Asks CAPS to retry with the open flag negated when the first read does not
                    // find the check, so a check that changed between open and closed is still
                    // found.
                    req.mbNegateOpenFlagAndRereadIfChkNotFound = true;

                    // our reply
                    CGwReadCheckRsp rsp = new CGwReadCheckRsp();

                    // send request
                    PosCoreResult result = new PosCoreResult(EPosCoreResultIds.CommunicationsError);
                    bool respWasDeserialized;
                    // 8005 is the EGateway message id for this read; the reply is deserialized
                    // into rsp.
                    mPostingInterface.SendEGatewayRequest(capsClient, 8005, req, rsp, out result, out respWasDeserialized, timeoutSec);
                    // On a communications error CAPS is not marked as replied, so the poll still
                    // treats it as silent.
                    if (PosCoreResult.IsCommuncationError(result))
                    {
                        // failed to communicate with CAPS [this happens if, for example, the connection credentials are invalid]
                        LogMsg("PollCaps - failed to find check on CAPS - CAPS down");
                        return result;
                    }
                    else
                    {
                        // mPollActive is inherited and is checked under this same lock before
                        // shared state is written. A reply that arrives after the poll has closed
                        // must not change the results the waiting thread is reading.
                        lock (this)
                        {
                            // if we were able to get the lock before the other thread set mPollActive = false then we are 
                            //  still active and can signal we are done
                            // otherwise the poll has declared the RPC timed out so we are done
                            if (mPollActive)
                            {
                                // case 9018 signal if CAPS responded (tell even if RPC failed / not a comms error so the thread will wake)
                                mCapsReplied = true;
                            }
                            else
                            {
                                LogAlways("PollCaps - response ignored CAPS as received after poll");
                            }
                        }
                    }

                    // if failure
                    if (result.IsFailed)
                    {
                        // RPC communication failed
                        LogAlways(string.Format("PollCaps - bad result trying to find check on CAPS {0}", result));
                        // CAPS was reachable but the request failed. mCapsReplied has already been
                        // set above, and no check is stored.
                        return result;
                    }
                    else
                    {
                        // if check was not found on CAPS
                        if (rsp == null || rsp.mReturnCode != 0 || rsp.mChecks == null || rsp.mChecks.Length != 1)
                        {
                            // The check counts as found only when the return code is 0 and exactly
                            // one check came back. A reply with several matches is treated as not
                            // found.
                            if (rsp != null)
                            {
                                LogAlways(string.Format("PollCaps - no check on CAPS - mReturnCode {0}", rsp.mReturnCode));
                            }
                            else
                            {
                                LogAlways("PollCaps - no check on CAPS");
                            }
                            return PosCoreResult.Failed;
                        }
                        else
                        {
                            // The flag is captured inside the lock, so the log line below reports
                            // whether the check was actually stored.
                            bool doneIt = false;
                            // found the check, save away what we got from CAPS for comparison with WS checks
                            lock (this)
                            {
                                // if we were able to get the lock before the other thread set mPollActive = false then we are 
                                //  still active and can signal we are done
                                // otherwise the poll has declared the RPC timed out so we are done
                                if (mPollActive)
                                {
                                    // Only the first and only check is kept; PollWorkstation later
                                    // compares workstation copies against its total's round GUID.
                                    mCapsCheck = rsp.mChecks[0];
                                    doneIt = true;
                                }
                            }
                            if (doneIt)
                            {
                                Log(LogLevel, string.Format("PollCaps - found check on CAPS - {0}", rsp.mChecks[0].total), ErrorCode.OK);
                            }
                            else
                            {
                                LogAlways(string.Format("PollCaps - ignored CAPS response as received after poll - {0}", rsp.mChecks[0].total));
                            }
                            // A late reply still returns Success, because the RPC itself worked;
                            // only the stored results ignore it.
                            return PosCoreResult.Success;
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogAlways("PollCaps exception", ex, ErrorCode.Err);                   
                }
                return PosCoreResult.Failed;
            }

            //------------------------------------------------------------------------
            // Poll workstation to find check
            //------------------------------------------------------------------------
            //
            public PosCoreResult PollWorkstation(WorkstationID wsId, EGatewayClientWS client, int timeoutSec)
            {
                // Any exception is logged and gives Failed. Copies already added from this reply
                // stay in mWsChecks.
                try
                {
                    // our request
                    CGwFindCheckP2PReq req = new CGwFindCheckP2PReq();
                    // The workstation request identifies the check by GUID, number, revenue center
                    // and table, and whether it is open. Those values come from the parameters
                    // Poll copied in.
                    req.mParams = new CGwReadCheckTotalsReq();
                    req.mParams.mCheckGuid = mCheckGuid;
                    req.mParams.mCheckNumber = mCheckNumber;
                    req.mParams.mRevCtrDbId = (int)mRvcDbId;
                    req.mParams.mDiningTableDbId = (int)mTableDbId;
                    req.mParams.mWorkstationDbId = (int)mWorkstationId;
                    req.mParams.mIsCheckOpen = mIsOpenCheck;
                    // Full check details are requested only when the caller asked for them. When
                    // asked, a reply without details is rejected below.
                    req.mNeedCheckData = mNeedCheckData;
                    // Carries the log context built by SetLogContext to the polled workstation,
                    // which is why that context must be set before PollWSs.
                    req.mInfo = LogContext;
                    req.mCheckHandlingVersion = 1;
                    
                    // our reply
                    CGwFindCheckP2PRsp rsp = new CGwFindCheckP2PRsp();

                    // send to workstation
                    PosCoreResult result = new PosCoreResult(EPosCoreResultIds.CommunicationsError);
                    bool respWasDeserialized;
                    // 8060 is the EGateway message id for the peer-to-peer find.
                    mPostingInterface.SendEGatewayRequest(client, 8060, req, rsp, out result, out respWasDeserialized, timeoutSec);
                    // The outcomes are checked in order. A communications error, a failure to
                    // pause playbacks and a busy task queue each return their own result id before
                    // the general failure test, so the poll can tell them apart.
                    if (result.Id == EPosCoreResultIds.CommunicationsError)
                    {
                        // failed to communicate with WS [this happens if, for example, the WS has been down for a while or TCP relay is being bad]
                        LogMsg(() => { return string.Format("PollWorkstation - WS ID {0} CommunicationsError", wsId); });
                        return result;
                    }
                    if (result.Id == EPosCoreResultIds.CouldNotPauseAllPlaybacks)
                    {
                        LogAlways(string.Format("PollWorkstation - WS ID {0} could not pause playback", wsId));
                        return result;
                    }
                    // This result is returned as is, and the caller can tell a busy queue apart
                    // from a workstation that is down.
                    if (result.Id == EPosCoreResultIds.PosCoreRetriesExceeded)
                    {
                        // pos core task queue was busy
                        // don't want to treat as if WS is spontaneously on fire
                        LogAlways(string.Format("PollWorkstation - WS ID {0} not fully initialized", wsId));
                        return result;
                    }
                    else if (result.IsFailed || !respWasDeserialized || rsp == null)
                    {
                        // A reply that did not deserialize is treated like a failed call even when
                        // the result says success.
                        LogMsg(() => { return string.Format( "PollWorkstation - WS ID {0} no valid reply {1} {2}", wsId, result, respWasDeserialized); });
                        return result;
                    }
                    else 
                    {
                        // Only the first found entry is checked for a full check structure. An
                        // empty or incomplete first entry means this workstation does not have the
                        // check.
                        if (rsp.mChecksFound == null || rsp.mChecksFound.Length == 0 ||
                            rsp.mChecksFound[0].mReadChkRsp == null ||
                            rsp.mChecksFound[0].mReadChkRsp.mCheckInfo == null ||
                            rsp.mChecksFound[0].mReadChkRsp.mCheckInfo.mChecks == null ||
                            rsp.mChecksFound[0].mReadChkRsp.mCheckInfo.mChecks.Length == 0)
                        {
                            // no luck
                            LogMsg(() => { return string.Format("PollWorkstation - WS ID {0} does not have check", wsId); });
                            return PosCoreResult.Failed;
                        }
                        else
                        {
                            // A workstation may hold more than one copy that matches, and each
                            // becomes its own PollCheck for ranking.
                            if (rsp.mChecksFound.Length > 1)
                            {
                                LogAlways(string.Format("PollWorkstation - WS ID {0} replied with multiple checks {1}", wsId, rsp.mChecksFound.Length));
                            }
                            else
                            {
                                LogMsg(() => { return string.Format("PollWorkstation - WS ID {0} replied with one check", wsId); });
                            }
                            foreach (CGwFindCheckInfo foundCheck in rsp.mChecksFound)
                            {
                                // When details were requested but one entry lacks them, the method
                                // returns Failed. Entries already added from earlier in this loop
                                // are kept.
                                if (req.mNeedCheckData && foundCheck.mReadChkRsp.mCheckInfo.mChecks[0].details == null)
                                {
                                    // should never see this
                                    LogAlways(string.Format("PollWorkstation - WS ID {0} replied with no check detail", wsId));
                                    return PosCoreResult.Failed;
                                }

                                // save away results for this check in the pick up task
                                PollCheck pollCheck = new PollCheck(PostTotals.ConvertCheck(foundCheck.mReadChkRsp.mCheckInfo.mChecks[0].total));

                                // The summary is built from the check total by
                                // PostTotals.ConvertCheck. The round GUIDs and open flag come from
                                // the found entry, and mWsIsOnlineToCaps comes from the whole
                                // reply.
                                pollCheck.mLastRoundGuidSentToCaps = foundCheck.mLastRoundGuidSentToCaps;
                                pollCheck.mLastKnownCapsRoundGuid = foundCheck.mLastKnownCapsRoundGuid;
                                pollCheck.mCheckOpenOnWs = foundCheck.mCheckOpenOnWs;
                                pollCheck.mCheck = foundCheck.mReadChkRsp;
                                pollCheck.mWsIsOnlineToCaps = rsp.mWsIsOnlineToCaps;

                                // Records which workstation answered, as distinct from the owner
                                // id held in the summary.
                                pollCheck.mPolledWsId = (int)wsId;

                                bool doneIt;
                                // save check
                                lock (this)
                                {                                  
                                    // if we were able to get the lock before the other thread set mPollActive = false then we are 
                                    //  still active and can signal we are done
                                    // otherwise the poll has declared the RPC timed out so we are done
                                    if (mPollActive)
                                    {
                                        // mWsChecks is shared with other polling threads and with
                                        // Poll, so it is only appended while holding the lock and
                                        // while the poll is active.
                                        mWsChecks.Add(pollCheck);
                                        doneIt = true;
                                    }
                                    else
                                    {
                                        doneIt = false;
                                    }
                                }

                                // Returns Success either way; a late entry is only logged and not
                                // stored.
                                if (doneIt)
                                {
                                    Log(LogLevel, string.Format("PollWorkstation - received a check from WS ID {0} LRGSTC {1} {2}", 
                                        wsId, 
                                        ((pollCheck.mLastRoundGuidSentToCaps != null) ? pollCheck.mLastKnownCapsRoundGuid : "null"), 
                                        pollCheck.mSummary.ToShortString()), ErrorCode.OK);
                                }
                                else
                                {
                                    LogAlways(string.Format("PollWorkstation - ignored response as received after poll - WS ID {0} LRGSTC {1} {2}", wsId, 
                                        ((pollCheck.mLastRoundGuidSentToCaps != null) ? pollCheck.mLastKnownCapsRoundGuid : "null"), 
                                        pollCheck.mSummary.ToShortString()));
                                }
                            }
                            return PosCoreResult.Success;
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogAlways("PollWorkstation exception", ex, ErrorCode.Err);
                }
                return PosCoreResult.Failed;
            } 

            //------------------------------------------------------------------------
            // Format context string for logging
            //------------------------------------------------------------------------
            //
            private void SetLogContext(string context)
            {
                // Builds text such as "ChkPoll 3: Pickup: RVC:2 ChkNum:105 ChkGuid:abcd." for
                // counter 3, context "Pickup", revenue center 2, check 105, no table, and a GUID
                // starting "abcd".
                StringBuilder sb = new StringBuilder();
                // The static counter is shared by all CheckPollTaker instances, starts at 1, and
                // advances once per poll, so log lines of one poll can be told apart.
                sb.Append(string.Format("ChkPoll {0}:", mPollForChecksCounter++));
                if (!string.IsNullOrEmpty(context))
                {
                    sb.Append(string.Format(" {0}:", context));
                }
                // Zero ids and numbers are left out, so a poll by GUID alone shows only the
                // counter, the context and the GUID.
                if ((int)mRvcDbId != 0)
                {
                    sb.Append(" RVC:");
                    sb.Append((int)mRvcDbId);
                }
                if (mCheckNumber != 0)
                {
                    sb.Append(" ChkNum:");
                    sb.Append(mCheckNumber);
                }
                if ((int)mTableDbId != 0)
                {
                    sb.Append(" Table:");
                    sb.Append((int)mTableDbId);
                }
                if (!string.IsNullOrEmpty(mCheckGuid))
                {
                    sb.Append(" ChkGuid:");
                    // ShortGuidString keeps only the first four characters, which requires the
                    // GUID to have at least four.
                    sb.Append(ShortGuidString(mCheckGuid));
                }
                LogContext = sb.ToString();
            }

            /// <summary>
            /// Null and empty strings are treated as equal, so AreEqual(null, "") is true and
            /// AreEqual("a", null) is false. Non-empty strings use an ordinal, case-sensitive
            /// match.
            /// </summary>
            public static bool AreEqual(string a, string b)
            {
                if (string.IsNullOrEmpty(a))
                {
                    return string.IsNullOrEmpty(b);
                }
                return string.Equals(a, b);
            }



            /// <summary>
            /// Static, so the count runs across every CheckPollTaker in the process.
            /// </summary>
            private static int mPollForChecksCounter = 1;

            /// <summary>
            /// Filled by PollWorkstation under the lock on this, and read by Poll once PollWSs has
            /// returned.
            /// </summary>
            public List<PollCheck> mWsChecks = new List<PollCheck>();
        }
        //

        //------------------------------------------------------------------------
        // Provides data from a summary or a total which the check comparer can use to pick a check
        //------------------------------------------------------------------------
        //
        public class CheckSummaryReconciliationData : ICheckReconciliationData
        {
            /// <summary>
            /// Adapts a check summary to the comparer. It has no round GUID, so it can never win on
            /// the CAPS-match rank.
            /// </summary>
            public CGwCheckSummary mSummary;

            public CheckSummaryReconciliationData(CGwCheckSummary summary)
            {
                mSummary = summary;
            }

            public CGwDruid LastRoundGuidSentToCaps
            {
                get
                {
                    // Always null. In CompareChecks for summaries, both sides rank 0 on CAPS match
                    // and the decision moves to version, time and owner.
                    return null;
                }
            }

            public Int16 CheckVersion
            {
                get
                {
                    if (mSummary == null)
                    {
                        return 0;
                    }
                    return mSummary.mCheckVersion;
                }
            }

            public DateTime ServiceTotalTime
            {
                get
                {
                    if (mSummary == null)
                    {
                        return DateTime.MinValue;
                    }
                    return mSummary.mServiceTotalTime;
                }
            }

            public long ChkOwnerWsDbId
            {
                get
                {
                    if (mSummary == null)
                    {
                        return 0;
                    }
                    return mSummary.mChkOwnerWsDbId;
                }
            }

            public string Description
            {
                get
                {
                    return string.Format(
                "CheckVersion {0} ServiceTotalTime {1} ChkOwnerWsDbId {2}",
                    CheckVersion,
                    ServiceTotalTime,
                    ChkOwnerWsDbId);
                }
            }
        }
        //

        //------------------------------------------------------------------------
        // Provides data from a summary or a total which the check comparer can use to pick a check
        //------------------------------------------------------------------------
        //
        public class CheckTotalReconciliationData : ICheckReconciliationData
        {
            /// <summary>
            /// Adapts a check total, with an optional last round GUID sent to CAPS, so totals can
            /// be ranked by the same comparer as polled copies.
            /// </summary>
            public CGwCheckTotal mTotal;
            /// <summary>
            /// Null unless the two-argument constructor is given one. A null value can never match
            /// the CAPS round GUID.
            /// </summary>
            public CGwDruid mLastRoundGuidSentToCaps;

            public CheckTotalReconciliationData(CGwCheckTotal total)
            {
                mTotal = total;
                mLastRoundGuidSentToCaps = null;
            }

            public CheckTotalReconciliationData(CGwCheckTotal total, 
                CGwDruid lastRoundGuidSentToCaps)
            {
                mTotal = total;
                mLastRoundGuidSentToCaps = lastRoundGuidSentToCaps;
            }

            public CGwDruid LastRoundGuidSentToCaps
            {
                get
                {
                    return mLastRoundGuidSentToCaps;
                }
            }

            public Int16 CheckVersion
            {
                get
                {
                    if (mTotal == null)
                    {
                        return 0;
                    }
                    return mTotal.version;
                }
            }

            public DateTime ServiceTotalTime
            {
                get
                {
                    if (mTotal == null)
                    {
                        return DateTime.MinValue;
                    }
                    return mTotal.ServiceTotalTime;
                }
            }

            public long ChkOwnerWsDbId
            {
                get
                {
                    if (mTotal == null)
                    {
                        return 0;
                    }
                    // For a total, the owner used in the tie-break is the last workstation id
                    // recorded on it.
                    return mTotal.LastWorkstationID;
                }
            }

            public string Description
            {
                get
                {
                    return string.Format(
                "CheckVersion {0} ServiceTotalTime {1} ChkOwnerWsDbId {2} LastRoundGuidSentToCaps {3}",
                (CheckVersion),
                (ServiceTotalTime),
                (ChkOwnerWsDbId),
                (mLastRoundGuidSentToCaps != null) ? mLastRoundGuidSentToCaps.ToString() : "");
                }
            }
        }
        //

        //------------------------------------------------------------------------
        // Comparer to sort checks for reconcilation of multiple copies of a check
        // This comparer requires some control, so don't use .Sort() and .Max()
        // Then .Reverse() to get the desired check at the front.
        // Or use static SelectCheck.
        //
        // *****************************************
        // This comparer is not transitive
        // *****************************************
        // Can have A > B > C > A
        // SDM cases : 69070, 69195, 69338
        //
        //------------------------------------------------------------------------
        //
        public class ReconcileCheckComparer : IComparer<ICheckReconciliationData>
        {
            /// <summary>
            /// Holds the CAPS round GUID only when the constructor found it valid. Otherwise it is
            /// null and the first ranking step has no effect.
            /// </summary>
            private CGwDruid mCapsRoundGuid;

            public ReconcileCheckComparer(CGwDruid capsRoundGuid)
            {
                // A GUID whose string form is empty or made only of '0' and space characters is
                // dropped, so it cannot make copies that carry the same value win.
                if (capsRoundGuid != null)
                {
                    if (GuidIsValid(ConvertUtils.CGwDruidToString(capsRoundGuid)))
                    {
                        mCapsRoundGuid = capsRoundGuid;
                    }
                }
            }

            // rank valid CAPS guid before anything else
            private int ValidCapsRoundGuid(CGwDruid firstUnplayedRoundGuid)
            {
                // Returns 1 only when a valid CAPS GUID is held and the copy's GUID is non-null
                // and matches it, as judged by the != operator. Every other case returns 0.
                if (mCapsRoundGuid == null)
                {
                    return 0;
                }
                if (firstUnplayedRoundGuid == null)
                {
                    return 0;
                }
                if (firstUnplayedRoundGuid != mCapsRoundGuid)
                {
                    return 0;
                }
                return 1;
            }

            /// <summary>
            /// A positive result means lhs is the better copy. For example, if neither copy matches
            /// CAPS and their versions are 5 and 4, the result is 1; with equal versions and
            /// service times, owners 9 and 4 give 5.
            /// </summary>
            public int Compare(ICheckReconciliationData lhs, ICheckReconciliationData rhs)
            {
                // is check based on the last known CAPS round guid?
                int ranking = ValidCapsRoundGuid(lhs.LastRoundGuidSentToCaps);
                // A copy matching the CAPS round GUID beats one that does not, even if the other
                // has a higher version or later time.
                int diff = ranking - ValidCapsRoundGuid(rhs.LastRoundGuidSentToCaps);
                if (diff != 0)
                {
                    return diff;   // best guess is CAPS guid
                }

                // later version 
                diff = lhs.CheckVersion - rhs.CheckVersion;
                // Versions are Int16 values, so their difference fits in an int and keeps its
                // sign.
                if (diff != 0)
                {
                    return diff;
                }

                // later time played
                diff = CompareTimes(lhs.ServiceTotalTime, rhs.ServiceTotalTime);
                // Compares to whole seconds only; copies serviced within the same second fall
                // through to the owner id.
                if (diff != 0)
                {
                    return diff;
                }

                // if absolutely the same number, use the WS number
                diff = (int)lhs.ChkOwnerWsDbId - (int)rhs.ChkOwnerWsDbId;
                // The owner ids are cast from long to int before subtracting, and the higher owner
                // id wins the final tie-break.
                return diff;
            }

            // select best check from a list
            // the top check will be returned after this operation
            //
            // returns best check
            //
            public static ICheckReconciliationData SelectCheck(ref List<ICheckReconciliationData> checks, CGwDruid capsRoundGuid)
            {
                // A null list gives null. An empty list is left as is and also gives null.
                if (checks == null)
                {
                    return null;
                }
                if (checks.Count != 0)
                {
                    // A new comparer is made for each call, so the CAPS GUID check in its
                    // constructor runs again for every selection.
                    ReconcileCheckComparer cmp = new ReconcileCheckComparer(capsRoundGuid);
                    // Sort places the best copy last because better copies compare greater.
                    // Reverse then moves it to index 0, which callers read directly.
                    checks.Sort(cmp);
                    checks.Reverse();
                }
                // The list passed in is reordered in place, so callers can also read the runner-up
                // copies after index 0.
                return (checks.Count != 0) ? checks[0] : null;
            }

            // select best check from a pair
            // returns -1 if lhs is worse, 0 if lhs and rhs are equal, 1 if lhs is better
            //
            public static int CompareChecks(CGwCheckSummary lhs, CGwCheckSummary rhs)
            {
                // A null check ranks below any non-null check, and two nulls are equal. For two
                // non-null summaries only the sign of the result is meaningful: versions 7 and 4
                // give 3, not 1.
                if (lhs == null && rhs == null)
                {
                    return 0;
                }
                if (lhs == null)
                {
                    return -1;
                }
                if (rhs == null)
                {
                    return 1;
                }
                CheckSummaryReconciliationData liftLhs = new CheckSummaryReconciliationData(lhs);
                CheckSummaryReconciliationData ritRhs = new CheckSummaryReconciliationData(rhs);
                // No CAPS GUID is supplied, so summaries are ranked by version, then time, then
                // owner.
                ReconcileCheckComparer cmp = new ReconcileCheckComparer(null);
                return cmp.Compare(liftLhs, ritRhs);
            }

            // select best check from a pair
            // returns -1 if lhs is worse, 0 if lhs and rhs are equal, 1 if lhs is better
            //
            public static int CompareChecks(CGwCheckTotal lhs, CGwCheckTotal rhs)
            {
                // Neither side has a last round GUID and no CAPS GUID is supplied, so the
                // CAPS-match step cannot decide.
                return CompareChecks(lhs, null, rhs, null, null);
            }

            // select best check from a pair
            // returns -1 if lhs is worse, 0 if lhs and rhs are equal, 1 if lhs is better
            //
            public static int CompareChecks(
                CGwCheckTotal lhs, CGwDruid lhsLastRoundGuidSentToCaps,
                CGwCheckTotal rhs, CGwDruid rhsLastRoundGuidSentToCaps,
                CGwDruid capsRoundGuid)
            {
                // The null handling matches the summary overload. With both present, each total is
                // wrapped with its own last round GUID.
                if (lhs == null && rhs == null)
                {
                    return 0;
                }
                if (lhs == null)
                {
                    return -1;
                }
                if (rhs == null)
                {
                    return 1;
                }
                CheckTotalReconciliationData liftLhs = new CheckTotalReconciliationData(lhs, lhsLastRoundGuidSentToCaps);
                CheckTotalReconciliationData ritRhs = new CheckTotalReconciliationData(rhs, rhsLastRoundGuidSentToCaps);
                // A copy wins the first step only if its own last round GUID matches the valid
                // CAPS GUID given here.
                ReconcileCheckComparer cmp = new ReconcileCheckComparer(capsRoundGuid);
                return cmp.Compare(liftLhs, ritRhs);
            }

        }

        // base class for items which can be put into the ReconcileCheckComparer
        public interface ICheckReconciliationData
        {
            /// <summary>
            /// The five members the comparer and the logs read. Implementations return 0, MinValue
            /// or null when their underlying data is missing.
            /// </summary>
            CGwDruid LastRoundGuidSentToCaps { get; }
            Int16 CheckVersion { get; }
            DateTime ServiceTotalTime { get; }
            long ChkOwnerWsDbId { get; }
            string Description { get; }
        }

        //------------------------------------------------------------------------
        // Jobs
        //------------------------------------------------------------------------
        //
        class DeleteCheckJob : Job
        {
            /// <summary>
            /// Holds everything one deferred delete needs, so the job can run later on the job
            /// processor without access to the caller's state.
            /// </summary>
            private EGatewayClientWS mClient;
            private PostingInterface mPi;
            private long mTargetWsId;
            private long mWsId;
            private CGwDruid mDruid;
            private int mRevCtrDbId;
            private string mReason;
            private int mDeleteTimeoutSec;

            /// <summary>
            /// targetWsId is the workstation whose copy is removed and is the one the client
            /// reaches; wsId is the workstation asking for the removal.
            /// </summary>
            public DeleteCheckJob(EGatewayClientWS client, PostingInterface pi,
                CGwDruid druid, int revCtrDbId, long targetWsId, long wsId, string reason, int deleteTimeoutSec)
            {
                mClient = client;
                mPi = pi;
                mTargetWsId = targetWsId;
                mWsId = wsId;
                mDruid = druid;
                mRevCtrDbId = revCtrDbId;
                mReason = reason;
                mDeleteTimeoutSec = deleteTimeoutSec;
            }

            public override void Run()
            {
                // A queued job always sends a non-sync delete, and its boolean result is not used
                // by anyone.
                DeleteCheck(mClient, mPi, mDruid, mRevCtrDbId, mTargetWsId, mWsId, mReason, mDeleteTimeoutSec, false);
            }

            public static bool DeleteCheck(EGatewayClientWS client, PostingInterface pi,
                CGwDruid druid, int revCtrDbId, long targetWsId, long wsId, string reason, int deleteTimeoutSec, bool isSyncDelete)
            {
                bool success = true;

                try
                {
                    // request
                    CGwRemoveCheckReq removeReq = new CGwRemoveCheckReq();
                    // The request always marks the check as open and names the requesting
                    // workstation, not the target, as mWorkstationDbId.
                    removeReq.mCheckHandlingVersion = 1;
                    removeReq.mGuid = druid;
                    removeReq.mRevCtrDbId = revCtrDbId;
                    removeReq.mWorkstationDbId = (int)wsId;
                    removeReq.mbIsOpenCheck = true;
                    removeReq.mReason = reason;
                    // Tells the receiving side whether the delete is part of a synchronous
                    // operation; a queued job passes false.
                    removeReq.mIsSyncDelete = isSyncDelete;

                    // response
                    CGwRemoveCheckRsp rsp = new CGwRemoveCheckRsp();

                    // delete request
                    bool respWasDeserialized;
                    PosCoreResult result;
                    // 8037 is the EGateway message id for removing a check; the call waits at most
                    // deleteTimeoutSec.
                    pi.SendEGatewayRequest(client, 8037, removeReq,
                        rsp, out result, out respWasDeserialized, deleteTimeoutSec);
                    // On failure the log records the check, the target, the client's current URL
                    // when one is known, the initiator and the result.
                    if (result.IsFailed)
                    {
                        string url = "";
                        NetCredentials cred = client.GetCurrentNetCredentials();
                        if (cred != null && !string.IsNullOrEmpty(cred.mstrUrl))
                        {
                            url = cred.mstrUrl;
                        }
                        CoreLogging.LogAlways(string.Format(
                            "DeleteCheckJob failed to delete check {0} on WS {1} URL {2} Initiated by WS id {3} {4}",
                            druid, targetWsId, url, wsId, result));

                        // client may be on a router, so get stats from pinger
                        PingerStats stats = client.GetPingerStats();
                        if (stats != null)
                        {
                            CoreLogging.LogAlways(string.Format(
                                "DeleteCheckJob WS id {0} pinger stats {1}", targetWsId, stats));
                        }
                        // A failed delete returns false. The synchronous path of DeleteWsCheck
                        // passes this back to its caller.
                        return false;
                    }
                    // The success is logged at INFO level and the method returns true.
                    CoreLogging.Log(ELogLevel.INFO, string.Format(
                        "DeleteCheckJob deleted check {0} on WS id {1} Initiated by WS id {2}",
                        druid, targetWsId, wsId));
                }
                catch (Exception ex)
                {
                    CoreLogging.LogAlways("DeleteCheckJob exception", ex);
                }
                return success;
            }

        }

        //------------------------------------------------------------------------
        // Poll workstations and CAPS to find checks to delete because of a 
        // playback immediately after a sync
        //------------------------------------------------------------------------
        //
        public static bool DeleteWsCheck(CGwDruid druid, int revCtrDbId, long oldOwnerId, long newOwnerId,
            RvcEventNotifyWsSet wsSet, bool sync, string reason, PostingInterface pi, int deleteTimeoutSec)
        {
            try
            {
                // The copy is deleted on its old owner, so the client is looked up by oldOwnerId.
                // With no client the delete fails at once.
                EGatewayClientWS targetClient = wsSet.GetClient(oldOwnerId);
                if (targetClient == null)
                {
                    CoreLogging.LogAlways(string.Format(
                        "DeleteWsCheck - no client for {0}", oldOwnerId));
                    return false;
                }
                // In the sync case the caller waits for the remote delete and gets its real
                // outcome.
                if (sync)
                {
                    return DeleteCheckJob.DeleteCheck(targetClient, pi, druid, revCtrDbId, oldOwnerId, newOwnerId,
                        reason, deleteTimeoutSec, true);
                }
                else
                {
                    // queue the job, as not needed for occ
                    // it's running on the task queue so can't block
                    JobProcessor.QueueJob(new DeleteCheckJob(targetClient, pi, druid, revCtrDbId, oldOwnerId, newOwnerId,
                        reason, deleteTimeoutSec));
                    // True here only means the job was queued; a later failure of the queued
                    // delete is only logged by DeleteCheck.
                    return true;
                }
            }
            catch (Exception ex)
            {
                CoreLogging.LogAlways("DeleteWsCheck exception", ex);
            }
            return false;
        }

        //------------------------------------------------------------------------
        // Poll workstations and CAPS to find checks to delete because of a 
        // playback immediately after a sync
        //------------------------------------------------------------------------
        //
        public static bool DeleteWsChecks(List<CGwCheckSummary> mChecksToDelete, long newOwnerId, RvcEventNotifyWsSet rvcEventNotifyWsSet, 
            bool sync, string reason, PostingInterface pi, int deleteTimeoutSec)
        {
            try
            {
                // A null list is treated as nothing to delete and returns true.
                if (mChecksToDelete != null)
                {
                    foreach (CGwCheckSummary summary in mChecksToDelete)
                    {
                        // The reason sent with each delete names the workstation it targets, so
                        // "Pickup" with owner 12 becomes "Pickup - deleting check on 12".
                        string deleteReason = string.Format("{0} - deleting check on {1}", reason, summary.mChkOwnerWsDbId);
                        
                        // Each summary is deleted on its own owner workstation, with newOwnerId
                        // sent as the initiator.
                        if (!DeleteWsCheck(summary.mGuid, summary.mRevCtrDbId, summary.mChkOwnerWsDbId, newOwnerId, 
                            rvcEventNotifyWsSet, sync, deleteReason, pi, deleteTimeoutSec))
                        {
                            CoreLogging.LogAlways(string.Format(
                                "DeleteWsChecks - failed to delete check on {0} {1} {2}", summary.mChkOwnerWsDbId, 
                                reason, summary));
                            // Processing stops at the first failure. Deletes already done, or
                            // already queued, for earlier summaries are not undone.
                            return false;
                        }

                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                CoreLogging.LogAlways("DeleteWsChecks exception", ex);
            }
            return false;
        }
        //

        //------------------------------------------------------------------------
        // Create CSLog for information about all the WSs
        //------------------------------------------------------------------------
        //
        public static void InitCheckSharingLog(List<DbWorkstation> wsList)
        {
            try
            {
                // Keyed by workstation id, so a later workstation with a duplicate id is skipped
                // and the first entry wins.
                Dictionary<long, CheckSharingLogWsInfo> wssInfo = new Dictionary<long, CheckSharingLogWsInfo>();

                // build list of workstations
                foreach (DbWorkstation ws in wsList)
                {
                    CheckSharingLogWsInfo info = new CheckSharingLogWsInfo();
                    info.mWorkstation = ws.WorkstationID.Value;
                    // The display name combines host and id, so host "POS1" with id 7 becomes
                    // "POS1 (7)".
                    info.mName = string.Format("{0} ({1})", ws.ServiceHostName.ToString(), info.mWorkstation);
                    if (!wssInfo.ContainsKey(info.mWorkstation))
                    {
                        wssInfo.Add(info.mWorkstation, info);
                    }
                }

                // set for log
                CheckSharingLog.CSLog.SetWsInfo(wssInfo);
            }
            catch (Exception ex)
            {
                // If any workstation entry throws, SetWsInfo is not reached and the log keeps
                // whatever workstation information it had before.
                CoreLogging.LogAlways("InitCheckSharingLog exception", ex);
            }
        }

        //------------------------------------------------------------------------
        // Poll workstations for their check lists
        //------------------------------------------------------------------------
        //
        public static bool PollForWsCheckLists(
          ELogLevel level,
          PostingInterface pi,
          EGatewayClientWS capsClient,
          Int64 wsId,
          PollForCheckListResults pollResults,
          RvcEventNotifyWsSet wsSet,
          List<WorkstationID> wsList,
          int pollTimeoutSec,
          string context)
        {
            try
            {
                // A fresh taker per call keeps each poll's collected lists separate. Unlike
                // PollForCheck, no wireless-quality check is made first.
                CheckListPollTaker pollTaker = new CheckListPollTaker();
                return pollTaker.Poll(level, pi, capsClient, wsId, pollResults, wsSet, wsList, pollTimeoutSec, context);
            }
            catch (Exception ex)
            {
                CoreLogging.LogAlways("PollForWsCheckLists exception", ex);
            }
            return false;
        }

        //------------------------------------------------------------------------
        // Check list
        //------------------------------------------------------------------------

        public class PollForCheckListResults
        {
            /// <summary>
            /// Set only when CAPS answered the time request inside the poll window.
            /// </summary>
            public bool mCapsReplied;

            /// <summary>
            /// One entry per workstation that replied within the poll. This is the taker's own
            /// list, handed over by reference.
            /// </summary>
            public List<CGwCAPSWsCheckSummary> mWsCheckLists;
        }


        /// <summary>
        /// One instance serves one check-list poll. CAPS is only asked for its time, to see whether
        /// it answers, while each workstation returns its list of check summaries.
        /// </summary>
        public class CheckListPollTaker : WsPollTaker, WsPollTaker.IPollWs
        {

            //------------------------------------------------------------------------
            // Poll the WSs
            //------------------------------------------------------------------------
            //
            public bool Poll(
              ELogLevel level,
              PostingInterface postingInterface,
              EGatewayClientWS capsClient,
              Int64 wsId,
              PollForCheckListResults pollResults,
              RvcEventNotifyWsSet wsSet,
              List <WorkstationID> wsList,
              int pollTimeoutSec,
              string context)
            {
                // Any exception is logged and gives false, and pollResults may then be left unset.
                try
                {
                    // who to poll
                    if (wsList == null)
                    {
                        // no one to poll
                        LogAlways("Poll for check list failed as no WS list provided");
                        return false;
                    }

                    // get arguments into task
                    mPostingInterface = postingInterface;
                    // Recorded so that PollWorkstation can name the requesting workstation in each
                    // request.
                    mWorkstationId = new WorkstationID((int)wsId);

                    // timeout               
                    MaxWaitTimeMs = pollTimeoutSec * 1000;

                    // log name and context
                    LogLevel = level;
                    // The caller's context string is also the name given to PollWSs, and the last
                    // PollWSs argument is false here, unlike the check poll.
                    LogZone = "ChkOwner";
                    SetLogContext(context);

                    // poll the WSs to find the check
                    if (!PollWSs(context, wsSet, wsList, this, capsClient, false))
                    {
                        LogAlways("Poll for check list {0} failed");
                        return false;
                    }

                    // CAPS reply
                    pollResults.mCapsReplied = mCapsReplied;

                    // save checks
                    pollResults.mWsCheckLists = mWsCheckLists;
                    // Zero lists still returns true; an empty result only means no workstation
                    // answered in time.
                    if (mWsCheckLists.Count == 0)
                    {
                        LogAlways("Poll for check list found no WSs");
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    LogAlways("CheckListPollTaker.Poll exception", ex, ErrorCode.Err);
                }

                return false;
            }

            //------------------------------------------------------------------------
            // Task routine to poll a workstation (or CAPS)
            //------------------------------------------------------------------------
            //
            public PosCoreResult PollWs(WorkstationID wsId, EGatewayClientWS client, int timeoutSec)
            {
                // Same routing as the check poll: id 0 is CAPS, anything else is a workstation.
                if ((int)wsId == 0)
                {
                    // the CAPS WS has id 0
                    return PollCaps(client, timeoutSec);
                }
                else
                {
                    return PollWorkstation(wsId, client, timeoutSec);
                }
            }

            //------------------------------------------------------------------------
            // Poll CAPS for a check - poll to see if we are online
            //------------------------------------------------------------------------
            //
            private PosCoreResult PollCaps(EGatewayClientWS capsClient, int timeoutSec)
            {
                try
                {
                    // our request
                    CGwGetDateTimeRsp req = new CGwGetDateTimeRsp();
                  
                    // our reply
                    CGwGetDateTimeRsp rsp = new CGwGetDateTimeRsp();
                    
                    // send request
                    bool respWasDeserialized;
                    PosCoreResult result = new PosCoreResult(EPosCoreResultIds.CommunicationsError);
                    // 9002 is the EGateway message id for this request; only whether it succeeds
                    // matters, and the reply content is not read.
                    mPostingInterface.SendEGatewayRequest(capsClient, 9002, req, rsp, out result, out respWasDeserialized, timeoutSec);
                    // Any failure, including a communications error, leaves mCapsReplied false, so
                    // the caller sees CAPS as not answering.
                    if (result.IsFailed)
                    {
                        // do not go offline
                        // the WS will notice
                        return result;
                    }
                    else
                    {
                        // The flag is set under the same lock and active check used by the other
                        // targets, so a late reply does not change the results.
                        lock (this)
                        {
                            // if we were able to get the lock before the other thread set mPollActive = false then we are 
                            //  still active and can signal we are done
                            // otherwise the poll has declared the RPC timed out so we are done
                            if (mPollActive)
                            {
                                mCapsReplied = true;
                            }
                            else
                            {
                                LogAlways("PollCaps - CAPS time rsp as received after poll");
                            }
                        }
                    }

                    // Success is returned for a late reply as well; only the stored flag ignores
                    // it.
                    return result;
                }
                catch (Exception ex)
                {
                    LogAlways("PollCaps exception", ex, ErrorCode.Err);
                }
                return PosCoreResult.Failed;
            }

            public PosCoreResult PollWorkstation(WorkstationID wsId, EGatewayClientWS client, int timeoutSec)
            {
                try
                {
                    // our request
                    CGwGetWSCheckDataReq req = new CGwGetWSCheckDataReq();
                    // mRequestingWsId is the polling workstation and mWsId is the workstation
                    // being asked for its list.
                    req.mRequestingWsId = (int) mWorkstationId;
                    req.mWsId = (int)wsId;

                    // our reply
                    CGwCAPSWsCheckSummary rsp = new CGwCAPSWsCheckSummary();
                    
                    // send to workstation
                    bool respWasDeserialized;
                    PosCoreResult result = new PosCoreResult(EPosCoreResultIds.CommunicationsError);
                    // 8063 is the EGateway message id for fetching a workstation's check
                    // summaries.
                    mPostingInterface.SendEGatewayRequest(client, 8063, req, rsp, out result, out respWasDeserialized, timeoutSec);
                    // A communications error, a busy task queue and any other failure each return
                    // their own result before the reply is used.
                    if (result.Id == EPosCoreResultIds.CommunicationsError)
                    {
                        // failed to communicate with WS because WS is down
                        LogMsg(() => { return string.Format("PollWorkstation - WS ID {0} no check list - CommunicationsError", wsId); });
                        return result;
                    }
                    else if (result.Id == EPosCoreResultIds.PosCoreRetriesExceeded)
                    {
                        // pos core task queue was busy
                        // don't want to treat as if WS is waiting for sync to complete
                        LogAlways(string.Format("PollWorkstation - WS ID {0} did not send check list - not fully initialized", wsId));
                        return result;
                    }
                    else if (result.IsFailed || !respWasDeserialized || rsp == null)
                    {
                        LogMsg(() => { return string.Format( "PollWorkstation - WS ID {0} no valid check list {1} {2}", wsId, result, respWasDeserialized); });
                        return result;
                    }
                    else 
                    {
                        // A reply missing its list is still accepted. It is filled out as an empty
                        // summary list below, so consumers can read mChecks and mSummaries without
                        // null checks.
                        if (rsp.mChecks == null || rsp.mChecks.mSummaries == null)
                        {
                            // should never see this as we should always have at least one check list
                            LogMsg(() => { return string.Format("PollWorkstation - WS ID {0} sent empty list", wsId); });
                            if (rsp.mChecks == null)
                            {
                                // The placeholder carries the polled workstation's id, so it still
                                // says which workstation reported no checks.
                                rsp.mChecks = new CGwGetCheckSummaryRsp();
                                rsp.mChecks.mWorkstationDbId = (int)wsId;
                            }
                            if (rsp.mChecks.mSummaries == null)
                            {
                                // An empty array with a zero count, matching what a workstation
                                // with no checks would report.
                                rsp.mChecks.mSummaries = new CGwCheckSummary[0];
                                rsp.mChecks.mCheckCount = 0;
                            }
                        }
                        else
                        {
                            LogMsg(() => { return string.Format("PollWorkstation - WS ID {0} replied with {1} checks", wsId, rsp.mChecks.mSummaries.Length); });
                        }

                        bool doneIt;
                        // save the list on the task
                        lock (this)
                        {
                            // if we were able to get the lock before the other thread set mPollActive = false then we are 
                            //  still active and can signal we are done
                            // otherwise the poll has declared the RPC timed out so we are done
                            if (mPollActive)
                            {
                                // Each reply adds one entry, so the count of lists equals the
                                // number of workstations that answered while the poll was active.
                                mWsCheckLists.Add(rsp);
                                doneIt = true;
                            }
                            else
                            {
                                doneIt = false;
                            }
                        }
                        if (!doneIt)
                        {
                            LogAlways(string.Format("PollWorkstation - ignored check list as received after poll - WS ID {0} checks {1}", 
                                wsId, rsp.mChecks.mSummaries.Length));
                        }

                        // A reply that arrived after the poll closed still returns Success; it is
                        // only left out of the stored lists.
                        return PosCoreResult.Success;
                    }
                }
                catch (Exception ex)
                {
                    LogAlways("PollWorkstation exception", ex, ErrorCode.Err);
                }
                return PosCoreResult.Failed;
            }

            //------------------------------------------------------------------------
            // Format context string for logging
            //------------------------------------------------------------------------
            //
            private void SetLogContext(string context)
            {
                StringBuilder sb = new StringBuilder();
                // Gives text such as "ChkListPoll 0: Sync:" for context "Sync"; this counter
                // starts at 0 and is separate from the check-poll counter.
                sb.Append(string.Format("ChkListPoll {0}:", mPollForCheckListCounter++));
                if (!string.IsNullOrEmpty(context))
                {
                    sb.Append(string.Format(" {0}:", context));
                }

                LogContext = sb.ToString();
            }

            /// <summary>
            /// Static and shared by every CheckListPollTaker, advanced once per poll.
            /// </summary>
            private static int mPollForCheckListCounter = 0;

            /// <summary>
            /// Written only by PollWorkstation under the lock while the poll is active, and passed
            /// to the results by reference once the poll returns.
            /// </summary>
            public List<CGwCAPSWsCheckSummary> mWsCheckLists = new List<CGwCAPSWsCheckSummary>();

            // our state
            private PostingInterface mPostingInterface;
            /// <summary>
            /// Set by Poll from its wsId argument and sent as the requester in each workstation
            /// request.
            /// </summary>
            private WorkstationID mWorkstationId;

            /// <summary>
            /// Written under the lock by PollCaps and copied into pollResults after PollWSs
            /// returns.
            /// </summary>
            public bool mCapsReplied;
        }
    }
}
