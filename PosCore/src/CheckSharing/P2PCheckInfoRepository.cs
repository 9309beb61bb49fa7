/*
 * Keeps this service host's view of shared checks by merging check summaries read from the local
 * database with the per-workstation check lists the CAPS server sends, and decides where a check
 * is read from when a user picks it up. Initialize reads the local summaries, reconciles them with
 * CAPS, clears stale open-on-system marks, builds the merged list and queues a timer job. After
 * that, CAPS polls, CAPS change events and local updates all rebuild the list through one queued
 * SLU job under mDataLock, and then raise a "Checks" property change. Checks known only locally or
 * only to CAPS go on watch lists and become zombies once both a time limit and a count of CAPS
 * updates have passed. ReadCheck picks a check up through CAPS when connected and through peer
 * polling when not, switching between the two once if the offline manager agrees. A pickup may
 * copy the check into the local database, mark it open on system and delete it from its previous
 * owner.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Threading;
using System.Diagnostics;
using System.ComponentModel;
using System.IO;
using System.Text;
using SimphonyUtilities.Common;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.Posting;
using Elmetor.PosCore.Common.Classes;
using Elmetor.PosCore.EventNotifications;
using Elmetor.LES.MWS.SystemServices.Jobs;
using Elmetor.LES.EGateway;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.TotalsPosting;
using Elmetor.Ops.PosCoreText;
using Elmetor.PosCore.DataStore.DbRecords;
using static Elmetor.PosCore.DataStore.DbRecords.DbKey;

namespace Elmetor.PosCore.CheckSharing
{
	/// <summary>
	/// Process-wide singleton reached through Instance; the private constructor does nothing, so
	/// the object holds no data until Initialize runs. Most fields below are read and written under
	/// mDataLock, and the published copy of the list is guarded by mAllChecksLock.
	/// </summary>
	public class P2PCheckInfoRepository
	{
        /// <summary>
        /// Tuning values for check sharing. Each Init call reads them from the gateway environment
        /// and then from the POS client registry, and the data store's property parameters get the
        /// final say on DegradedModePeerToPeerAllowed.
        /// </summary>
        public class Config
        {
            // Intervals are in seconds
            public int CapsUpPollInterval = 120;                // Caps has not sent a change for ages, poll less frequently
			public int CapsDownPollInterval = 15;               // Caps down, poll frequently to detect it's back
			public int P2PDeleteTimeoutSec = 10;                // User has to wait for delete complete
			/// <summary>
			/// Passed to RefreshWsCheckDataJob as its first-run argument when Initialize queues the
			/// timer job.
			/// </summary>
			public int RefreshSLUJobIntervalSec = 5;
			public int PollTimeoutSec = 10;                     // User has to wait for poll results in UI timeout value
            public bool AllowOfflineSluUpdate = false;          // Allow update of open check SLU in offline mode
            public bool DegradedModePeerToPeerAllowed = true;   // Override the ENV param as we read it from DS
            public int WsCheckListPollTimeoutSec = 10;          // We try and gather check lists not fully synced, give up relatively quickly so used does not have to wait

            /// <summary>
            /// Only replaced when Init receives a non-null client, so the parameterless constructor
            /// and ReInit reuse whichever client was stored last, or skip the data store read if
            /// none was ever given.
            /// </summary>
            private DataStoreClient mDsClient = null;

            /// <summary>
            /// Runs Init without a data store client, so a new Config only has the environment and
            /// registry values until Initialize calls Init again with the client.
            /// </summary>
            public Config()
			{
				Init();
			}

			/// <summary>
			/// Rereads the settings using the data store client stored by an earlier Init call, if
			/// there was one.
			/// </summary>
			public void ReInit()
			{
				Init();
			}

			/// <summary>
			/// Order matters: the environment and registry values are read first, and then the data
			/// store property overrides DegradedModePeerToPeerAllowed, so a registry value for that
			/// key is replaced whenever the property can be read.
			/// </summary>
			public void Init(DataStoreClient dsClient = null)
			{
				try
				{
                    if (dsClient != null)
                    {
                        mDsClient = dsClient;
                    }

                    // Each lookup passes the field's current value as the default, so a key
                    // missing from both sources keeps what the field already holds rather than
                    // going back to the initializer. AllowOfflineSluUpdate is the only one that
                    // falls back to a fixed false.
                    CapsUpPollInterval = GetConfigIntValue("CapsUpPollInterval", CapsUpPollInterval);
					CapsDownPollInterval = GetConfigIntValue("CapsDownPollInterval", CapsDownPollInterval);
					P2PDeleteTimeoutSec = GetConfigIntValue("P2PDeleteTimeoutSec", P2PDeleteTimeoutSec);
					RefreshSLUJobIntervalSec = GetConfigIntValue("RefreshSLUJobIntervalSec", RefreshSLUJobIntervalSec);
					PollTimeoutSec = GetConfigIntValue("PollTimeoutSec", PollTimeoutSec);
					WsCheckListPollTimeoutSec = GetConfigIntValue("WsCheckListPollTimeoutSec", WsCheckListPollTimeoutSec);
                    AllowOfflineSluUpdate = GetConfigBoolValue("AllowOfflineSluUpdate", false);
					DegradedModePeerToPeerAllowed = GetConfigBoolValue("DegradedModePeerToPeerAllowed", DegradedModePeerToPeerAllowed);

                    // Example: if DisablePeerCheckSharingWhenCAPSDown is true in the data store,
                    // DegradedModePeerToPeerAllowed becomes false, whatever the environment or
                    // registry said.
                    if (mDsClient != null)
                    {
                        DbPropertyParameter propsParam = mDsClient.ReadPropertyParameter();
                        if (propsParam != null && propsParam.General != null)
                        {
                            DegradedModePeerToPeerAllowed = !propsParam.General.DisablePeerCheckSharingWhenCAPSDown;
                        }
                    }

                    LogAlways($"Check sharing config is: {ToString()}");
				}
				catch (Exception e)
				{
					// An exception part way through leaves the fields that were already read in
					// place, so the logged values are a mix of new and earlier values.
					LogAlways($"Exception parsing Check sharing config {e} Will use {ToString()}");
				}
			}

			public override string ToString()
			{
				return $"P2PDeleteTimeoutSec {P2PDeleteTimeoutSec} DegradedModePeerToPeerAllowed {DegradedModePeerToPeerAllowed} RefreshSLUJobIntervalSec {RefreshSLUJobIntervalSec} PollTimeoutSec {PollTimeoutSec} CapsUpPollInterval {CapsUpPollInterval} CapsDownPollInterval {CapsDownPollInterval} WsCheckListPollTimeoutSec {WsCheckListPollTimeoutSec} AllowOfflineSluUpdate{AllowOfflineSluUpdate}";
			}
		}

		/// <summary>
		/// Pairs the local summary and the CAPS summary that share one check guid. BuildMergeList
		/// fills these, and CreateCheckListFromCapsAndLocalChecks uses GetStatus to choose which
		/// copy, if any, goes into the merged list.
		/// </summary>
		class MergeCheckInfo
		{
			public CGwCheckSummary mLocalSummary;
			public CGwCheckSummary mCapsSummary;

			public enum Status { None, LocalOnly, CapsOnly, LocalAndCaps }

			/// <summary>
			/// Reports which sides have a summary. BuildMergeList only creates an entry when it is
			/// about to set one side, so None only comes back for an object built some other way.
			/// </summary>
			public Status GetStatus()
			{
				// None should not happen
				if (mLocalSummary != null && mCapsSummary == null)
				{
					return Status.LocalOnly;
				}
				else if (mLocalSummary == null && mCapsSummary != null)
				{
					return Status.CapsOnly;
				}
				else if (mLocalSummary != null && mCapsSummary != null)
				{
					return Status.LocalAndCaps;
				}
				return Status.None;
			}

			public override string ToString()
			{
				StringBuilder sb = new StringBuilder(100);

				sb.Append($"Status {GetStatus().ToString()}");

				if (mLocalSummary != null)
				{
					sb.AppendLine();
					sb.Append("Local " + mLocalSummary.ToShortString());
				}

				if (mCapsSummary != null)
				{
					sb.AppendLine();
					sb.Append("Caps  " + mCapsSummary.ToShortString());
				}

				return sb.ToString();
			}
		}

		/// <summary>
		/// Watch-list entry for a check seen on only one side of the merge. It starts out as not a
		/// zombie and latches into zombie state through Test, or straight away when
		/// MakeCheckALocalZombieNow forces it.
		/// </summary>
		class ZombieCheckInfo
		{
			public enum ZombieType { Local, Caps }
			public string mGuid;
			public bool mIsZombie;
			public ZombieType mZombieType;
			/// <summary>
			/// Snapshot of the repository's mCapsUpdateCounter when the entry was created. Test
			/// compares later counter values with it.
			/// </summary>
			public uint mInitialCapsUpdateCounter;
			/// <summary>
			/// Set only by MakeCheckALocalZombieNow. It shows up in ToString so dumps tell forced
			/// zombies apart from timed-out ones.
			/// </summary>
			public bool mForcedToBeAZombie = false;

			public override string ToString()
			{
				StringBuilder sb = new StringBuilder(100);
				sb.Append($"Guid {mGuid}");
				sb.Append($" IsZombie {mIsZombie.ToString()}");
				sb.Append($" TimeCreated {mTimeCreated}");
				sb.Append($" ForcedToBeAZombie {mForcedToBeAZombie.ToString()}");
				return sb.ToString();
			}

			/// <summary>
			/// Minimum number of CAPS data updates, counted from creation, before Test can declare
			/// a zombie.
			/// </summary>
			public uint MaxUpdates = 2; // A couple of updates caused by late rubberband events

			/// <summary>
			/// Minimum age in seconds, counted from mTimeCreated, before Test can declare a zombie.
			/// </summary>
			public int MaxSecs = 120; // A couple of minutes after local delete

			public DateTime mTimeCreated = DateTime.UtcNow;

			public ZombieCheckInfo(ZombieType zombieType, string guid, uint capsUpdateCounter)
			{
				mGuid = guid;
				mIsZombie = false;
				mZombieType = zombieType;
				mInitialCapsUpdateCounter = capsUpdateCounter;
			}

			/// <summary>
			/// Both limits must be passed before the entry latches to zombie, and once latched it
			/// never goes back. Example: created when the counter was 5; after 130 s with the
			/// counter at 6 the delta is 1, so still not a zombie; at counter 7 the delta is 2 and
			/// it becomes one. Before 120 s nothing is checked except the age.
			/// </summary>
			public bool Test(uint currentCapsUpdateCounter)
			{
				if (!mIsZombie)
				{
					TimeSpan ts = DateTime.UtcNow - mTimeCreated;
					int timeDeltaSecs = (int)ts.TotalSeconds;
					if (timeDeltaSecs < MaxSecs)
					{
						LogCheckSharingMsg(() =>
						{
							return $"{mZombieType} zombie watch list {mGuid} timeDeltaSecs {timeDeltaSecs}";
						});
						return false;
					}

					// The counter only increases, so this unsigned subtraction gives the number of
					// CAPS updates received since the entry was created.
					uint updateDelta = currentCapsUpdateCounter - mInitialCapsUpdateCounter;
					if (updateDelta < MaxUpdates) // Arbitrary because Caps could send rubber band OverrideSet? event late
					{
						LogCheckSharingMsg(() =>
						{
							return $"{mZombieType} zombie watch list {mGuid} timeDeltaSecs {timeDeltaSecs} updateDelta {updateDelta}";
						});
						return false;
					}

					Log(ELogLevel.ELL_GENERAL_ERROR, $"$$$$$$$$$$$$ Now a {mZombieType} zombie {mGuid} timeDeltaSecs {timeDeltaSecs} updateDelta {updateDelta}");
					mIsZombie = true;
				}

				return mIsZombie;
			}

			public bool IsZombie()
			{
				return mIsZombie;
			}
		}

		/// <summary>
		/// Timer job with a 5000 ms period. Each run asks the repository to poll CAPS, and the
		/// repository decides from mLastCapsPollTime and mCapsPollTimeoutSecs whether a poll is
		/// actually due.
		/// </summary>
		internal class RefreshWsCheckDataJob : Job
		{
			P2PCheckInfoRepository mCheckRepository;

			public RefreshWsCheckDataJob(P2PCheckInfoRepository checkRepository, int firstTimeMs)
				: base(checkRepository, firstTimeMs, 5000)
			{
				mCheckRepository = checkRepository;
			}

			public override void Run()
			{
				mCheckRepository.RefreshCAPSCheckDataPeriodically();
			}
		}

        /// <summary>
        /// Queued by ScheduleOpenCheckSluUpdate with the requested delay. Its Run rebuilds the
        /// merged check list through UpdateOpenCheckSLU, which also clears the active flag that
        /// stops duplicate jobs.
        /// </summary>
        class UpdateOpenCheckSluJob : Job
        {
            P2PCheckInfoRepository mCheckRepository;

            public UpdateOpenCheckSluJob(P2PCheckInfoRepository checkRepository, int delay)
                : base(null, delay)
            {
                mCheckRepository = checkRepository;
            }

            public override void Run()
            {
                mCheckRepository.UpdateOpenCheckSLU();
            }
        }

        // True if the result was a hard error that can't be changed by overriding.
        static private bool ProcessCAPSHardErrors(string context, CGwCAPSGetCheckResult r, ReadPickupCheckParameters parameters, string info, long ownerId, out PosCoreResult pcr)
		{
			// Hard results map to results that callers pass straight back: a CAPS error or unknown
			// request gives GeneralError, CAPS down gives DestinationNotAvailable (which ReadCheck
			// treats as the cue to try going offline), reconciliation active gives
			// MessageProcessNack, and not current owner gives GoToOwningWorkstation.
			if (string.IsNullOrEmpty(context))
			{
				context = "";
			}

			try
			{
				if (r == CGwCAPSGetCheckResult.GwCapsGetCheckError)
				{
					LogAlwaysToCSLog($"{context} CAPS error picking up check {info} ", parameters);
					pcr = new PosCoreResult(EPosCoreResultIds.GeneralError);
					return true;
				}

				if (r == CGwCAPSGetCheckResult.GwCapsUnknownRequestFromWs)
				{
					LogAlwaysToCSLog($"{context} CAPS error picking up check - WS/CAPS software mismatch ? {info} ", parameters);
					pcr = new PosCoreResult(EPosCoreResultIds.GeneralError);
					return true;
				}

				if (r == CGwCAPSGetCheckResult.GwCapsCAPSIsDown)
				{
					LogAlwaysToCSLog($"{context} Cannot pickup check from CAPS as CAPS is down {info} ", parameters);
					pcr = new PosCoreResult(EPosCoreResultIds.DestinationNotAvailable);
					return true;
				}

				if (r == CGwCAPSGetCheckResult.GwCapsCheckReconcilliationIsActive)
				{
					LogAlwaysToCSLog($"{context} Cannot pickup check from CAPS as CAPS reconciliation is active for the check - try again {info} ", parameters);
					pcr = new PosCoreResult(EPosCoreResultIds.MessageProcessNack);
					return true;
				}

				if (r == CGwCAPSGetCheckResult.GwCapsIsNotCurrentOwner)
				{
					LogAlwaysToCSLog($"{context} Cannot pickup check from CAPS as not current owner of check {info} ", parameters);
					pcr = new PosCoreResult(EPosCoreResultIds.GoToOwningWorkstation);
					return true;
				}

				// Any other result, including Ok and the owner-offline or open-on-system codes, is
				// not hard. Callers handle those themselves; here only CAPS's info text is logged.
				if (!string.IsNullOrEmpty(info))
				{
					LogAlwaysToCSLog($"{context} CAPS info {info}");
				}
			}
			catch (Exception e)
			{
				LogAlways("ProcessCommonErrors exception", e);
			}

			// Also reached when logging throws inside the try, so an exception is reported as "not
			// a hard error" with NoMessage.
			pcr = PosCoreResult.NoMessage;
			return false;
		}


		/// <summary>
		/// Reason text written to the redundant-check journal when SaveCAPSCheckInLocalDB discards
		/// a local copy in favour of the CAPS copy.
		/// </summary>
		const string REASON_INVALID_TAX_CONFIGURATION = "Caps check is preferred to local check";
		/// <summary>
		/// Lazily creates the single instance under mSingletonLock. Initialize takes the same lock,
		/// so creation and initialization never overlap.
		/// </summary>
		public static P2PCheckInfoRepository Instance {
			get
			{
				lock (mSingletonLock)
				{
					if (mInstance == null)
						mInstance = new P2PCheckInfoRepository();

					return mInstance;
				}
			}
		}
		private static readonly object mSingletonLock = new object();
		static P2PCheckInfoRepository mInstance = null;

		// Code before logging framework set up so can't use "CheckSharingDebug" redirect setting as it won't do anything
		static bool mLogCSToDebugWindows = GetConfigBoolValue("LogCSToDebugWindows", false);

		/// <summary>
		/// Private, so the only instance comes from Instance. Everything that needs the data store
		/// or posting interface is set up later in Initialize.
		/// </summary>
		private P2PCheckInfoRepository()
		{
		}

		long mMyOpsWorkstationId = 0; // Workstation can handle its own workstation check accesses directly
									  //	   (no proxying though this workstation) -- also used for backward compatibility
		long mMyApiWorkstationId = 0; // PosApi workstation id if applicable (zero if not applicable), Posapi can handle its own workstation check accesses directly

		/// <summary>
		/// Set true only at the end of a successful Initialize. ReadCheck, the update entry points,
		/// CAPS polling and the CAPS event handler all return early while it is false.
		/// </summary>
		bool mCheckNotifyIsInitialized = false;

		PostingInterface mPostingInterface = null;  // Session can be set from local Workstation or through Proxied request via SetWorkstationData()
		DataStoreClient mDsClient = null;

		/// <summary>
		/// Workstation set for this host. It supplies the supported RVC list, the workstation list
		/// used for peer polls, and the peer clients for P2P deletes.
		/// </summary>
		RvcEventNotify mWsSet = new RvcEventNotify();

		/// <summary>
		/// Set when a StartupReconciliation query to CAPS succeeds, even if CAPS reported nothing
		/// to remove.
		/// </summary>
		internal bool mValidatedByCAPS = false;

		CheckSharingLog mCSLog = null;

		/// <summary>
		/// Guards mAllChecks. Where both locks are taken, mDataLock is taken first and this one
		/// second.
		/// </summary>
		object mAllChecksLock = new object();
		/// <summary>
		/// Published snapshot of mCheckSummaries, rebuilt by AddAllChecks and copied out by
		/// AllChecks, so readers never walk the dictionary that the merge is changing.
		/// </summary>
		List<CGwCheckSummary> mAllChecks = new List<CGwCheckSummary>();
		/// <summary>
		/// Checks this host can see but does not list itself; they come from CAPS's entry for this
		/// workstation and, while CAPS is down, from the local summaries.
		/// </summary>
		List<CGwCheckSummary> mOtherCheckSummaries = new List<CGwCheckSummary>();

		/// <summary>
		/// Handle of the periodic CAPS refresh job; Stop cancels it.
		/// </summary>
		JobQueueItem mRefreshSLUDataJob = null;
		/// <summary>
		/// Handle of the last queued SLU update job; Stop cancels it.
		/// </summary>
		JobQueueItem mUpdateOpenCheckSluJob = null;

		/// <summary>
		/// True from the moment an SLU job is queued until UpdateOpenCheckSLU finishes, so
		/// ScheduleOpenCheckSluUpdate only sets the request flag instead of queuing a second job.
		/// </summary>
		bool mUpdateOpenCheckSluJobActive = false;
		/// <summary>
		/// Request flag: set by every ScheduleOpenCheckSluUpdate call and cleared at the start of
		/// each rebuild pass. If it is set again during a pass, the running job does another pass.
		/// </summary>
		bool mUpdateOpenCheckSLUUI = false;
		/// <summary>
		/// Counts completed SLU update runs; only shown by DumpState.
		/// </summary>
		int mUpdateOpenCheckSLUUIUpdateCounter = 0;

		/// <summary>
		/// Set after a successful offline refresh of peer check lists. With
		/// mUserNaggedBeforeOfflinePickup it lets ReadCheckCAPSDown skip repeated prompts for peer
		/// pickups.
		/// </summary>
		bool mLimitOfflinePickupNags = false;
		/// <summary>
		/// Set after the user has been prompted once for an offline peer pickup; cleared when a
		/// timer poll reaches CAPS.
		/// </summary>
		bool mUserNaggedBeforeOfflinePickup = false;

		/// <summary>
		/// Read from the registry by UpdateTestMode. IgnoreP2PDelete and AllowOnlineFindCheck
		/// return false unless it is set.
		/// </summary>
		public static bool TestModeEnabled = false;

		/// <summary>
		/// A null value clears the existing list in place rather than storing null; any other value
		/// replaces the list reference, which is how MergeLocalOtherChecksWithCapsList installs its
		/// merged list.
		/// </summary>
		public List<CGwCheckSummary> OtherCheckSummaries
		{
			get { return mOtherCheckSummaries; }
			set
			{
				if (value == null)
				{
					mOtherCheckSummaries.Clear();
				}
				else
				{
					mOtherCheckSummaries = value;
				}
			}
		}

		/// <summary>
		/// Ops workstation id of this host; 0 means not set. The getter is private, so other code
		/// reads it through LocalWorkstationId.
		/// </summary>
		public long MyWorkstationId {
			private get { return mMyOpsWorkstationId; } 
            set
            {
                mMyOpsWorkstationId = value;
            }
		}

		/// <summary>
		/// Prefers the Ops id and falls back to the PosApi id. Example: Ops id 0 and API id 12
		/// gives 12; both 0 gives 0.
		/// </summary>
		public long LocalWorkstationId()
		{
			if (MyWorkstationId != 0)
			{
				return MyWorkstationId;
			}
			else
			{
				return MyApiWorkstationId;
			}
		}

		/// <summary>
		/// Runs its body once, under the singleton lock. It returns mWsSet on every call, including
		/// repeat calls and calls that threw. The order is: config, check-sharing log, pinger
		/// ownership, workstation set, test mode, initial check data, then the refresh timer. The
		/// initialized flag is set last, so an exception leaves the flag false and a later call
		/// runs the whole sequence again.
		/// </summary>
		public RvcEventNotify Initialize(int thisWsID, DataStoreClient dsClient, PostingInterface pi)
		{
			try
			{
				lock (mSingletonLock)
				{
					if (!mCheckNotifyIsInitialized)
					{
						LogAlways($"Initializing check repository for CAPS check server...");

						mDsClient = dsClient;
						mPostingInterface = pi;

						mConfig.Init(dsClient);

						mCSLog = CheckSharingLog.CSLog;
						Utils.InitCheckSharingLog(mDsClient.ReadAllWorkstations());

						// Pingers are looked after by the CAPS when CAPS is configured in this service host
						int capsHostServiceID = EGatewayEnvironment.Instance.GetIntConfigValue("CPServiceID", 0);

						// A non-zero CPServiceID means CAPS runs in this same service host, in
						// which case CAPS manages the pingers and the workstation set must not.
						if (capsHostServiceID != 0)
						{
							mWsSet.ManagesPingers = false;
							LogAlways($"OPS will not manage pingers as CAPS is configured in this service host {capsHostServiceID}");
						}
						else
						{
							mWsSet.ManagesPingers = true;
							LogAlways($"OPS check sharing is managing pingers");
						}

						mWsSet.Init(thisWsID, dsClient);
						mWsSet.LogContext = "Chk Repository";
						mWsSet.LogWsSetConfig();
						LogSupportedRvcs();

						UpdateTestMode();

						// Builds the first merged list before the refresh job is queued and before
						// the initialized flag is set, so the first timer run and the first
						// readers find data already loaded.
						InitCheckData();
						mRefreshSLUDataJob = JobProcessor.QueueJob(new RefreshWsCheckDataJob(this, mConfig.RefreshSLUJobIntervalSec));
						mCheckNotifyIsInitialized = true;
						string msg = $"{GetWsName(thisWsID)} check sharing initialized";
						LogAlways(msg);
						AddToCSLog(msg);
					}
				}
			}
			catch(Exception e)
			{
				LogAlways($"P2PCheckInfoRepository Initialize exception {e}");
			}

			return mWsSet;
		}

		/// <summary>
		/// Id 0 never counts as local, so an unset PosApi id of 0 cannot make every zero-valued id
		/// look local.
		/// </summary>
		private bool WorkstationIdIsLocal(long id)
		{
			if (id == 0)
				return false;

			if (id == MyWorkstationId || id == MyApiWorkstationId)
				return true;

			return false;
		}

		/// <summary>
		/// PosApi workstation id of this host, 0 when there is none. Setting it is always logged
		/// because it changes which checks count as local.
		/// </summary>
		public long MyApiWorkstationId
		{
			get { return mMyApiWorkstationId; }
			set
			{
				LogAlways( $"P2PCheckInfoRepository MyApiWorkstationId set to {value}" );
				mMyApiWorkstationId = value;
			}
		}

		#region logging

		/// <summary>
		/// Going through Instance creates the singleton if it does not exist yet. Before Initialize
		/// sets mCSLog the call does nothing.
		/// </summary>
		public static void AddToCSLog(string s)
		{
			if (Instance.mCSLog == null)
			{
				return;
			}

			Instance.mCSLog.Add(s);
		}

		public static void AddMultilineToCSLog(string s)
		{
			if (Instance.mCSLog == null)
			{
				return;
			}

			Instance.mCSLog.AddMultiLine(s);
		}

		/// <summary>
		/// Falls back to the number as text until Initialize sets up the check-sharing log, which
		/// knows the workstation names.
		/// </summary>
		public static string GetWsName(long wsid)
		{
			if (Instance.mCSLog == null)
			{
				return wsid.ToString();
			}

			return Instance.mCSLog.GetWsName(wsid);
		}

		/// <summary>
		/// Writes to the debug output only when LogCSToDebugWindows was set when the class was
		/// loaded.
		/// </summary>
		public static void LogDebug(string message)
		{
			if (mLogCSToDebugWindows)
			{
				Debug.WriteLine(message);
			}
		}

		public static void Log(ELogLevel level, string message)
		{
			CoreLogging.Log(level, EGatewayAppParams.LOG_ZONE_INDEX.LZI_CHECK_SHARING, message);
		}

		public static void LogAlways(string message, Exception e)
		{
			Log(ELogLevel.ELL_GENERAL_ERROR, message);
			CoreLogging.LogAlways(e);
		}

		public static void LogAlways(string message)
		{
			Log(ELogLevel.ELL_GENERAL_ERROR, message);
		}

		public static void LogAlwaysToCSLog(string message)
		{
			LogAlwaysToCSLog(message, null);
		}

		/// <summary>
		/// The check-sharing log gets a short line with only the guid and check number, while the
		/// main log gets the message followed by the whole ToString of extraInfo. Example:
		/// parameters with CheckNumber 0 add only "Guid: ..." to the short line, because a zero
		/// check number is left out.
		/// </summary>
		public static void LogAlwaysToCSLog(string message, object extraInfo)
		{
			if (extraInfo == null)
			{
				AddToCSLog(message);
				LogAlways(message);
				return;
			}

			string csMessage = message;
			ReadPickupCheckParameters parameters = extraInfo as ReadPickupCheckParameters;
			CGwPickupCAPSCheckReq req = extraInfo as CGwPickupCAPSCheckReq;

			if (parameters != null)
			{
				csMessage += $"Guid: {(string.IsNullOrEmpty(parameters.CheckGuid) ? "" : parameters.CheckGuid)} {(parameters.CheckNumber == 0 ? "" : "Check Num:" + parameters.CheckNumber)}";
			}
			else if (req != null)
			{
				csMessage += $"Guid: {(req.mGuid == null ? "" : req.mGuid.ToString())}";
			}

			AddToCSLog(csMessage);

			message += extraInfo.ToString();
			LogAlways(message);
		}

		public static ELogLevel GetVerbosity()
		{
			return CoreLogging.GetVerbosity(EGatewayAppParams.LOG_ZONE_INDEX.LZI_CHECK_SHARING);
		}

		public static bool ShouldLog()
		{
			return ShouldLog(ELogLevel.ELL_INFORMATIONAL);
		}

		public static bool ShouldLog(ELogLevel l)
		{
			return CoreLogging.ShouldLog(l, EGatewayAppParams.LOG_ZONE_INDEX.LZI_CHECK_SHARING);
		}

		/// <summary>
		/// The delegate is only called when informational logging is on for the check-sharing zone,
		/// so building the string costs nothing otherwise.
		/// </summary>
		public static void LogCheckSharingMsg(Func<string> stringDelegate)
		{
			if (ShouldLog())
			{
				Log(ELogLevel.ELL_INFORMATIONAL, stringDelegate());
			}
		}

		public static void LogCheckSharingMsg(string message)
		{
			if (ShouldLog())
			{
				Log(ELogLevel.ELL_INFORMATIONAL, message);
			}
		}

		public static void LogCheckList(string context, CGwGetCheckSummaryRsp info)
		{
			LogCheckList(context, info, ELogLevel.ELL_INFORMATIONAL);
		}

		/// <summary>
		/// Logs at the zone's current verbosity rather than at the level passed in, and only when
		/// that verbosity is at least the requested level; each summary is then formatted for that
		/// verbosity.
		/// </summary>
		public static void LogCheckList(string context, CGwGetCheckSummaryRsp info, ELogLevel level)
		{
			if (info == null)
			{
				return;
			}

			ELogLevel verbosity = GetVerbosity();

			if (verbosity >= level)
			{
				Log(verbosity, $"[{context}] WSID {info.mWorkstationDbId} with {info.mCheckCount} checks");

				if (info.mSummaries != null)
				{
					foreach (CGwCheckSummary summ in info.mSummaries)
					{
						Log(verbosity, summ.AsString(verbosity, context));
					}
				}
			}
		}

		#endregion

		/// <summary>
		/// ownerWsId is only written when the guid is in the merged list; otherwise the caller's
		/// value stays as it was and false comes back.
		/// </summary>
		bool IsLocalCheck(string guid, ref long ownerWsId)
		{
			if (string.IsNullOrEmpty(guid))  // Shouldn't happen
				return false;
			lock (mDataLock)
			{
				if (mCheckSummaries.ContainsKey(guid))
				{
					CGwCheckSummary checkSum = mCheckSummaries[guid];
					ownerWsId = checkSum.mChkOwnerWsDbId;
					return WorkstationIdIsLocal(checkSum.mChkOwnerWsDbId);
				}
			}
			return false;
		}

		/// <summary>
		/// Called after a local MSG_TYP_CHECK_REMOVE_LOCAL message succeeded. For an open check the
		/// guid is taken out of the local summary lists; for any other check, listeners are told
		/// that the check's owner changed to the workstation in the request.
		/// </summary>
		void RemoveCheckFromRepository(NetDatagram dgIn)
		{
			try
			{
				CGwRemoveCheckReq removeReq = new CGwRemoveCheckReq();
				// The stream covers only this datagram's slice of the shared buffer, given by
				// mOffset and mLength.
				using (var ms = new MemoryStream(dgIn.mData, dgIn.mOffset, dgIn.mLength))
				{
					removeReq.Deserialize(ms);

					string reason = string.IsNullOrEmpty(removeReq.mReason) ? "" : removeReq.mReason;

					LogCheckSharingMsg(() =>
					{
						return $"Removing Check {removeReq.mGuid} Workstation {removeReq.mWorkstationDbId} from check list - reason {reason}";
					});

					if (removeReq.mbIsOpenCheck)
					{
						// CAPS will send us back notification, so amend the repository
						// This happens when locally deleting a check marked open on CAPS
						if (RemoveCheckFromRepository(removeReq.mGuid))
						{
							LogCheckSharingMsg(() =>
							{
								return $"Removed Check {removeReq.mGuid} Workstation {removeReq.mWorkstationDbId} from check lst";
							});
						}
						else
						{
							LogCheckSharingMsg(() =>
							{
								return $"Strange ... We have been asked to remove {removeReq.mGuid} from check list but we don't have it";
							});
						}
					}
					else
					{
						EventNotifications.StatusNotifications.Instance.CheckOwnerChangeRaise(removeReq.mGuid, removeReq.mWorkstationDbId);
					}
				}
			}
			catch(Exception e)
			{
				LogAlways("RemoveCheckFromRepository dg exception", e);
			}
		}

		/// <summary>
		/// Guards the check data fields below, the watch lists, and the SLU job flags.
		/// </summary>
		private Object mDataLock = new Object();
		/// <summary>
		/// Merged check list keyed by guid string. CreateCheckListFromCapsAndLocalChecks rebuilds
		/// it from scratch each time.
		/// </summary>
		Dictionary<string, CGwCheckSummary> mCheckSummaries = new Dictionary<string, CGwCheckSummary>();
		/// <summary>
		/// Summaries read from the local database for the Ops workstation id; replaced by each
		/// ReadLocalCheckSummaries call.
		/// </summary>
		CGwGetCheckSummaryRsp mOpsLocalChecks = new CGwGetCheckSummaryRsp();
		/// <summary>
		/// The same for the PosApi workstation id.
		/// </summary>
		CGwGetCheckSummaryRsp mApiLocalChecks = new CGwGetCheckSummaryRsp();

		/// <summary>
		/// Last check data accepted from CAPS, one entry per workstation. While offline,
		/// UpdateP2POpenCheckSluData also replaces or appends entries in it with lists polled from
		/// peers.
		/// </summary>
		CGwGetCAPSCheckDataRsp mCapsCheckData = new CGwGetCAPSCheckDataRsp();
		/// <summary>
		/// Incremented for every valid CAPS data set, even when the version has not changed, so
		/// zombie tests can count CAPS updates as well as time.
		/// </summary>
		uint mCapsUpdateCounter = 1; // Used to detect zombie checks

		/// <summary>
		/// Start of the current poll wait. PollCapsAsap sets it to MinValue so the next timer run
		/// polls straight away.
		/// </summary>
		DateTime mLastCapsPollTime = DateTime.UtcNow;

        DateTime mTimeCapsDataLastReceived = DateTime.UtcNow;
		/// <summary>
		/// Seconds between CAPS polls. It starts at 15 and is then set to the up or down interval
		/// after each timer poll.
		/// </summary>
		int mCapsPollTimeoutSecs = 15;
		bool mCapsGoneOffline = true; // Poll CAPS when loop starts
			
		/// <summary>
		/// CAPS's copy of this host's Ops check list, compared with mOpsLocalChecks in the merge.
		/// </summary>
		CGwGetCheckSummaryRsp mCapsVersionOfOpsChecks = new CGwGetCheckSummaryRsp();
		/// <summary>
		/// CAPS's copy of the PosApi check list, compared with mApiLocalChecks in the merge.
		/// </summary>
		CGwGetCheckSummaryRsp mCapsVersionOfApiChecks = new CGwGetCheckSummaryRsp();

		/// <summary>
		/// Guid-to-pair map from the last merge. ManageZombies reads it to decide whether a watched
		/// check is still one-sided.
		/// </summary>
		Dictionary<string, MergeCheckInfo> mMergeList = new Dictionary<string, MergeCheckInfo>();
		/// <summary>
		/// Bumped on each merge and only shown in zombie log lines.
		/// </summary>
		int mMergeListCounter = 1;

		Dictionary<string, ZombieCheckInfo> mLocalWatchList = new Dictionary<string, ZombieCheckInfo>(); // Aka late pingers
		Dictionary<string, ZombieCheckInfo> mCapsWatchList = new Dictionary<string, ZombieCheckInfo>(); // Aka very late rubberbands

		/// <summary>
		/// Public so callers can read the tuning values; Initialize calls Init on it with the data
		/// store client.
		/// </summary>
		public Config mConfig = new Config();

        void UpdateChecks()
        {
            UpdateChecks(false);
        }

        /// <summary>
        /// Republishes the snapshot and then raises the "Checks" change. Callers run it after
        /// releasing mDataLock, although AddAllChecks takes that lock again for the copy.
        /// </summary>
        void UpdateChecks(bool alwaysLog)
        {
			AddAllChecks(alwaysLog);
            AlertListenersChecksChanged();
        }

        /// <summary>
        /// Takes both locks in the standard order (data, then all-checks) to copy the dictionary
        /// values into the published list. The full dump only happens above informational
        /// verbosity, and alwaysLog forces it by raising the level to debug.
        /// </summary>
        void AddAllChecks(bool alwaysLog)
        {
            lock (mDataLock)
            {
                lock (mAllChecksLock)
                {
                    mAllChecks.Clear();
                    foreach (KeyValuePair<string, CGwCheckSummary> checkSums in mCheckSummaries)
                    {
                        mAllChecks.Add(checkSums.Value);
                    }
                }
            }

            // Log only if verbosity high or always log parameter true
            ELogLevel verb = GetVerbosity();

            if (alwaysLog)
            {
                verb = ELogLevel.ELL_DEBUG;
            }
            
            if (verb > ELogLevel.ELL_INFORMATIONAL)
            {
                LogAllChecks(verb);
            }
        }

        /// <summary>
        /// The catch-all keeps a logging failure from escaping into the merge or dump paths that
        /// call this.
        /// </summary>
        void LogAllChecks(ELogLevel l)
        {
            try
            {
                lock (mAllChecksLock)
                {
					LogAlways($"-------------------Current Check Sharing List---------------------");

					foreach (CGwCheckSummary summ in mAllChecks)
					{
						LogAlways($"{summ.AsString(l, "Current Check List")} ");
					}

					LogAlways($"-------------------END Current Check Sharing List---------------------");
				}
			}
            catch { } // Throwing in this place is BAD practice
        }

        /// <summary>
        /// Searches both local lists. If the guid were in both, the PosApi list is the one edited,
        /// because its test runs second and overwrites info_to_edit. The array is rebuilt without
        /// the guid, the count is updated, and a rebuild is scheduled 1000 ms later. Returns false
        /// when neither list has the guid or an exception is logged.
        /// </summary>
        bool RemoveCheckFromRepository(CGwDruid druid)
        {
            try
            {
                CGwGetCheckSummaryRsp info_to_edit = null;
                lock (mDataLock)
                {
					if (mOpsLocalChecks != null && mOpsLocalChecks.mSummaries != null && mOpsLocalChecks.mSummaries.FirstOrDefault(item => item.mGuid.Equals(druid)) != null)
                        info_to_edit = mOpsLocalChecks;
                    if (mApiLocalChecks != null && mApiLocalChecks.mSummaries != null && mApiLocalChecks.mSummaries.FirstOrDefault(item => item.mGuid.Equals(druid)) != null)
                        info_to_edit = mApiLocalChecks;

                    if (info_to_edit != null)
                    {
                        info_to_edit.mSummaries = info_to_edit.mSummaries.Where(item => !item.mGuid.Equals(druid)).ToArray();
                        info_to_edit.mCheckCount = info_to_edit.mSummaries.Count();

						ScheduleOpenCheckSluUpdate(1000);

						return true;
                    }
                }
                
            }
            catch (Exception e)
            {
				LogAlways("RemoveCheckFromRepository exception", e);
			}

            return false;            
        }

        /// <summary>
        /// Edits only the first workstation entry whose id matches, and returns true for that entry
        /// even if the guid was not in its list. This keeps the cached peer data from showing a
        /// check that has just moved or closed.
        /// </summary>
        bool RemoveCheckFromCapsSummary(long wsId, CGwDruid druid)
        {
            try
            {
                lock (mDataLock)
                {
                    if (mCapsCheckData.mSummaryData != null)
                    {
                        foreach (CGwCAPSWsCheckSummary summ in mCapsCheckData.mSummaryData)
                        {
                            if (summ.mChecks != null && summ.mChecks.mWorkstationDbId == wsId)
                            {
                                summ.mChecks.mSummaries = summ.mChecks.mSummaries.Where(item => item.mGuid.Equals(druid) == false).ToArray();
                                summ.mChecks.mCheckCount = summ.mChecks.mSummaries.Count();

                                return true;
                            }
                        }
                    }
                }
            }
            catch(Exception e)
            {
				LogAlways("RemoveCheckFromCapsSummary exception", e);
			}

            return false;
        }

		/// <summary>
		/// A copy of the list is kept so the summaries that filtering dropped can be logged one by
		/// one. mCheckCount is then reset to the filtered length.
		/// </summary>
		void RemoveChecksFromUnsupportedRvcs(CGwGetCheckSummaryRsp info)
		{
			if (info.mSummaries == null)
			{
				return;
			}

			List<CGwCheckSummary> supported = new List<CGwCheckSummary>(info.mSummaries); // Shallow copy

			info.mSummaries = RemoveChecksFromUnsupportedRvcs(info.mSummaries);

			IEnumerable<CGwCheckSummary> filtered = supported.Where(item => !info.mSummaries.Contains(item));

			foreach (CGwCheckSummary summary in filtered)
			{
				LogCheckSharingMsg(() => { return $"Removing {summary.mCheckNumber} as RVC {summary.mRevCtrDbId} is not supported by this WS";});
			}

			info.mCheckCount = info.mSummaries.Length;
		}


		/// <summary>
		/// Returns the input unchanged when it is null or when the workstation set has no RVC list,
		/// so no filtering happens before RVCs are known.
		/// </summary>
		CGwCheckSummary[] RemoveChecksFromUnsupportedRvcs(CGwCheckSummary[] summaries)
		{
			if (summaries == null)
			{
				return summaries;
			}

			if (mWsSet != null && mWsSet.MyWorkstationsRVCs != null)
			{
				summaries = summaries.Where(summary => SupportedRvc(summary.mRevCtrDbId)).ToArray();
			}
			return summaries;
		}
			
		/// <summary>
		/// Linear search of this host's RVC list; the check's RVC id is compared with each RevCtrID
		/// cast to int.
		/// </summary>
		private bool SupportedRvc(int checkRvcId)
		{
			foreach (RevCtrID wsRvc in mWsSet.MyWorkstationsRVCs)
			{
				if (checkRvcId == (int)wsRvc)
					return true;
			}

			return false;
		}

		/// <summary>
		/// Joins the RVC ids with "-". Example: RVCs 1, 4 and 7 are logged as "1-4-7" with a count
		/// of 3.
		/// </summary>
		void LogSupportedRvcs()
		{
			if (mWsSet == null || mWsSet.MyWorkstationsRVCs == null)
			{
				LogAlways("No WS RVCs !");
				return;
			}

			string info = "";

			foreach (RevCtrID wsRvc in mWsSet.MyWorkstationsRVCs)
			{
				if (info.Length > 0)
				{
					info = info + "-";
				}
				info = info + wsRvc.ToString();
			}

			string msg = $"This service host (ws id {MyWorkstationId}, api id {MyApiWorkstationId}) is configured to use {mWsSet.MyWorkstationsRVCs.Count} RVCs {info}";

			LogAlways(msg);
		}

		/// <summary>
		/// Returns true as soon as one summary's RVC is not supported. Returns false when there are
		/// no summaries or no RVC list.
		/// </summary>
		bool HaveChecksInUnsupportedRvcs(CGwGetCheckSummaryRsp info)
		{
			if (info.mSummaries != null)
			{
				if (mWsSet != null && mWsSet.MyWorkstationsRVCs != null)
				{
					foreach (CGwCheckSummary summary in info.mSummaries)
					{
						if (!SupportedRvc(summary.mRevCtrDbId))
						{
							return true;
						}
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Returns a new list so callers can iterate it while the repository republishes the
		/// snapshot.
		/// </summary>
		public List<CGwCheckSummary> AllChecks
		{
			get
			{
				lock (mAllChecksLock)
				{
					return new List<CGwCheckSummary>(mAllChecks);
				}
			}
		}

		/// <summary>
		/// Same data as AllChecks. Its name matches the property name raised by
		/// AlertListenersChecksChanged, so bound listeners reread it. Taking mAllChecksLock again
		/// inside AllChecks works because Monitor locks are re-entrant.
		/// </summary>
		public List<CGwCheckSummary> Checks
		{
			get
			{
				lock (mAllChecksLock)
				{
					return AllChecks;
				}
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raised on whichever thread called UpdateChecks, which may be a job thread.
		/// </summary>
		private void OnPropertyChanged(string strPropertyName)
		{
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(strPropertyName));
		}

		private void AlertListenersChecksChanged()
		{
            OnPropertyChanged("Checks");
		}

		/// <summary>
		/// The registry value wins over the environment value, which wins over the default.
		/// Example: default 120, environment 60, registry 30 gives 30; no registry value gives 60.
		/// </summary>
		public static int GetConfigIntValue(string name, int defaultValue)
		{
			int value = 0;

			value = EGatewayEnvironment.Instance.GetIntConfigValue(name, defaultValue);
			value = SimphonyUtilities.Common.RegistryUtils.GetPosClientIntValue(name, value);

			return value;
		}

		public static bool GetConfigBoolValue(string name, bool defaultValue)
		{
			bool value = false;

			value = EGatewayEnvironment.Instance.GetBoolConfigValue(name, defaultValue);
			value = SimphonyUtilities.Common.RegistryUtils.GetPosClientBoolValue(name, value);

			return value;
		}

		/// <summary>
		/// A null filter becomes a default CheckListFilter. Suspended checks are always removed
		/// after filtering.
		/// </summary>
		internal List<CGwCheckSummary> GetFilteredList(CheckListFilter filter)
		{
			if (filter == null)
				filter = new CheckListFilter();

			List<CGwCheckSummary> list = new List<CGwCheckSummary>();
			GetFilteredChecks(filter, list);
			return list.Where(check => check.mIsSuspendedCheck == false).ToList();
		}

		private void GetFilteredChecks(CheckListFilter filter, List<CGwCheckSummary> list)
		{
			lock (mDataLock)
			{
				lock (mAllChecksLock)
				{
					foreach (KeyValuePair< string, CGwCheckSummary > entry in mCheckSummaries)
					{
						CGwCheckSummary v = entry.Value;
						if (filter.IncludeCheck(v) == CheckListFilter.CheckFilterStatus.IncludeCheck)
							list.Add(v);
					}
				}
			}
		}

		/// <summary>
		/// Returns the shared summary object from the merged list, not a copy.
		/// </summary>
		public CGwCheckSummary GetCheckSummary(string guid)
		{
			lock (mDataLock)
			{
				lock (mAllChecksLock)
				{
					if (mCheckSummaries.ContainsKey(guid))
					{
						return mCheckSummaries[guid];
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Cancels the refresh timer and any queued SLU job. The initialized flag and the data stay
		/// as they are.
		/// </summary>
		public void Stop()
		{
			try
			{
				if (mRefreshSLUDataJob != null)
				{
					JobProcessor.CancelJob(mRefreshSLUDataJob);
					mRefreshSLUDataJob = null;
				}
				if (mUpdateOpenCheckSluJob != null)
				{
					JobProcessor.CancelJob(mUpdateOpenCheckSluJob);
					mUpdateOpenCheckSluJob = null;
				}
			}
			catch (Exception e)
			{
				LogAlways("Stop exception", e);
			}
		}

		/// <summary>
		/// Compares guids by their string form, because the list holds CGwDruid values and the
		/// caller passes a string.
		/// </summary>
		public void RemoveOtherCheckSummary(string guid)
		{
			lock (mDataLock)
			{
				lock (mAllChecksLock)
				{
					OtherCheckSummaries.RemoveAll(sum => sum.mGuid.ToString() == guid);
				}
			}
		}

		/// <summary>
		/// An unknown guid gives the value of a default WorkstationID.
		/// </summary>
		public long GetChecksOwnerWs(string guid)
		{
			lock (mDataLock)
			{
				if (mCheckSummaries.ContainsKey(guid))
				{
					return mCheckSummaries[guid].mChkOwnerWsDbId;
				}
			}
			return default(WorkstationID).Value;
		}

		#region startup

		/// <summary>
		/// Sends every local summary's guid, check number and owner to CAPS, then acts on the
		/// states that come back: codes 1 and 2 remove the check; code 3 removes it only if it is
		/// still in the list and its posting queue shows it waiting on this workstation. Removed
		/// checks are deleted from the local database, and the summary object is trimmed in place
		/// so the later merge no longer sees them.
		/// </summary>
		private void StartupReconciliation(string context, CGwGetCheckSummaryRsp summaries)
		{
			try
			{
				if (summaries == null || summaries.mCheckCount == 0 || summaries.mSummaries == null)
				{
					LogAlways($"StartupReconciliation - nothing to reconcile as no {context} checks in the local database");
					return;
				}

				CGwQueryLocalChecksStateReq req = new CGwQueryLocalChecksStateReq();
				// Uses the array length rather than mCheckCount, so the request matches the
				// entries actually filled in.
				req.mCheckCount = summaries.mSummaries.Length;
				req.mCheckStates = new CGwRemoteCheckState[req.mCheckCount];

				StringBuilder checkList = new StringBuilder($"StartupReconciliation {context} check list: ");
				int index = 0;

				foreach (CGwCheckSummary summary in summaries.mSummaries)
				{
					checkList.Append("\n");
					checkList.Append($"Chk {summary.mCheckNumber} ({summary.mGuid}); Owning WS {summary.mChkOwnerWsDbId} ");

					if (summary.mWorkstationDbId != 0)
					{
						checkList.Append($"Open on WS {summary.mWorkstationDbId} ");
					}

					req.mCheckStates[index] = new CGwRemoteCheckState()
					{
						mCheckGuid = summary.mGuid,
						mCheckNumber = summary.mCheckNumber,
						mOwnerWsDbId = summary.mChkOwnerWsDbId
					};
					index++;
				}

				LogAlways(checkList.ToString());

				// The response is read into an object of the request type, with its own count and
				// state array.
				CGwQueryLocalChecksStateReq rsp = new CGwQueryLocalChecksStateReq();
				PosCoreResult result = mPostingInterface.SendToCheckAndPosting(EMsgTypes.MSG_TYP_CHECK_SHARE_QUERY_LOCAL_CHECKS_STATE, req, rsp, null);

				if (result.IsSuccess)
				{
					LogAlwaysToCSLog($"StartupReconciliation {context} found {rsp.mCheckCount} checks to reconcile");

					if (rsp.mCheckCount > 0 && rsp.mCheckStates != null)
					{
						List<CGwCheckSummary> stillOwned = new List<CGwCheckSummary>(summaries.mSummaries);

						for (int i = 0; i < rsp.mCheckCount; i++)
						{
							bool removeCheck = false;
							CGwRemoteCheckState state = rsp.mCheckStates[i];

							if (state == null)
							{
								continue;
							}

							switch (state.mState)
							{
								case 1:
								case 2:
									removeCheck = true;
									break;

								case 3:
									if (stillOwned.Find(x => x.mGuid == state.mCheckGuid) != null)
									{
										if (HasCheckBeenSentToCaps(state.mCheckGuid, state.mRvcWsDbId))
										{
											removeCheck = true;
										}
										else
										{
											LogAlways($"StartupReconciliation {context} - failed to read check {state}");
										}
									}
									break;
							}

							if (removeCheck)
							{
								LogAlwaysToCSLog($"StartupReconciliation {context} - removing check {state}");

								// The check leaves the in-memory list even when the database
								// delete below fails; that failure is only logged.
								stillOwned.RemoveAll(x => x.mGuid == state.mCheckGuid);

								// The CAPS state's owner id is cast to int for the delete request.
								if (!DeleteCheckFromLocalDB("StartupReconciliation", state.mCheckGuid, state.mRvcWsDbId, (int)state.mOwnerWsDbId))
								{
									LogAlways($"StartupReconciliation {context} - failed to remove check {state}");
								}
							}
						}

						LogAlways($"StartupReconciliation {context} {stillOwned.Count} checks still owned");

						summaries.mCheckCount = stillOwned.Count;
						summaries.mSummaries = stillOwned.ToArray();
					}

					// Set on every successful query, even when CAPS returned no states.
					mValidatedByCAPS = true;
				}
				else
				{
					LogAlways($"StartupReconciliation {context} failed {result} - CAPS may be offline.");
				}
			}
			catch (Exception e)
			{
				CoreLogging.LogAlways("StartupReconciliation", e);
			}
		}

		/// <summary>
		/// For each local summary with a non-zero workstation id, asks the database to clear that
		/// mark and zeroes the id in memory. The in-memory reset happens even when the database
		/// call fails, so the merged list shows the check as not open.
		/// </summary>
		private void ClearOpenOnSystemChecks(string context, CGwGetCheckSummaryRsp summaries)
		{
			try
			{
				if (summaries == null || summaries.mCheckCount == 0 || summaries.mSummaries == null)
				{
					LogAlways($"ClearOpenOnSystemChecks - nothing to check - no {context} checks in the local database");
					return;
				}

				foreach (CGwCheckSummary summary in summaries.mSummaries)
				{
					if (summary.mWorkstationDbId != 0)
					{
						ClearOpenOnSystem(context, summary.mGuid);
						LogAlways($"Clearing open on system - chk {summary.mCheckNumber} ({summary.mGuid}); Owning WS [{summary.mChkOwnerWsDbId}] WorkstationDbId = [{summary.mWorkstationDbId}]");
						summary.mWorkstationDbId = 0;
					}
				}
			}
			catch (Exception e)
			{
				CoreLogging.LogAlways("ClearOpenOnSystemChecks", e);
			}
		}

		/// <summary>
		/// Must run in this order: reconciliation needs the freshly read local lists, and the merge
		/// needs the lists after reconciliation and clearing have trimmed and reset them.
		/// UpdateChecks(true) then logs the full starting list whatever the verbosity.
		/// </summary>
		private void InitCheckData()
		{
			lock (mDataLock)
			{
				ReadLocalCheckSummaries();
				RunStartupReconciliationWithCaps();
				ClearOpenOnSystemChecks();
				CreateCheckListFromCapsAndLocalChecks();
			}

			UpdateChecks(true);
		}

		/// <summary>
		/// The reread replaces the summary objects, so the guest check's newer version and service
		/// time are applied after the read, or they would be lost before the merge.
		/// </summary>
		private void UpdateCheckDataAfterLocalUpdate(GuestCheck currentGuestCheck)
		{
			lock (mDataLock)
			{
				ReadLocalCheckSummaries();
				UpdateLocalSummaryFromGuestCheck(currentGuestCheck);
				CreateCheckListFromCapsAndLocalChecks();
			}

			UpdateChecks();
		}

		private void ScheduleOpenCheckSluUpdate()
		{
			ScheduleOpenCheckSluUpdate(100);
		}

		/// <summary>
		/// The first merge refreshes mMergeList. ManageZombies uses it and may latch or drop watch
		/// entries, which changes what the merge includes, so the list is merged a second time when
		/// that happens.
		/// </summary>
		private void UpdateCheckData()
		{
			lock (mDataLock)
			{
				CreateCheckListFromCapsAndLocalChecks();

				if (ManageZombies())
				{
					LogCheckSharingMsg(() =>
					{
						return "SLU job detected zombie change";
					});

					CreateCheckListFromCapsAndLocalChecks();
				}
			}

			UpdateChecks();
		}

		/// <summary>
		/// Both reads always run; with a PosApi id of 0 the second read is made with a requesting
		/// workstation id of 0.
		/// </summary>
		private void ReadLocalCheckSummaries()
		{
			ReadLocalCheckSummaries(out mOpsLocalChecks, mMyOpsWorkstationId);
			ReadLocalCheckSummaries(out mApiLocalChecks, mMyApiWorkstationId);
		}

		private void RunStartupReconciliationWithCaps()
		{
			StartupReconciliation("Ops", mOpsLocalChecks);
			StartupReconciliation("PosApi", mApiLocalChecks);
		}

		private void ClearOpenOnSystemChecks()
		{
			ClearOpenOnSystemChecks("Ops", mOpsLocalChecks);
			ClearOpenOnSystemChecks("PosApi", mApiLocalChecks);
		}

		/// <summary>
		/// Only pickup guest checks are applied. The Ops list is searched first, then the PosApi
		/// list, and values only ever go up. Example: summary version 4 and guest check version 6
		/// gives 6; guest check version 3 leaves 4.
		/// </summary>
		private void UpdateLocalSummaryFromGuestCheck(GuestCheck currentGuestCheck)
		{
			try
			{
				if (currentGuestCheck == null)
				{
					return;
				}

				if (!currentGuestCheck.IsPickup)
				{
					return;
				}

				CGwDruid druid = ConvertUtils.StringToCGwDruid(currentGuestCheck.Guid);
				CGwCheckSummary summary = null;

				if (mOpsLocalChecks != null && mOpsLocalChecks.mSummaries != null)
				{
					summary = mOpsLocalChecks.mSummaries.FirstOrDefault(item => item.mGuid.Equals(druid));
				}

				if (summary == null && mApiLocalChecks != null && mApiLocalChecks.mSummaries != null)
				{
					summary = mApiLocalChecks.mSummaries.FirstOrDefault(item => item.mGuid.Equals(druid));
				}

				if (summary != null)
				{
					if (currentGuestCheck.CheckVersion > summary.mCheckVersion)
					{
						summary.mCheckVersion = currentGuestCheck.CheckVersion;
					}

					if (currentGuestCheck.ServiceTotalTime > summary.mServiceTotalTime)
					{
						summary.mServiceTotalTime = currentGuestCheck.ServiceTotalTime;
					}
				}
			}
			catch (Exception e)
			{
				LogAlways("UpdateLocalSummaryFromGuestCheck exception", e);
			}
		}

		#endregion

		/// <summary>
		/// Diagnostic dump of flags, the published list, merge and watch lists, the CAPS dump
		/// command and pinger stats. Every failure is swallowed because this can be called before
		/// initialization finishes.
		/// </summary>
		public void DumpState()
		{
			try
			{
				LogAlways($"mUpdateOpenCheckSluJobScheduled {mUpdateOpenCheckSluJobActive}");
				LogAlways($"mUpdateOpenCheckSLUUI {mUpdateOpenCheckSLUUI}");
				LogAlways($"mUpdateOpenCheckSLUUIUpdateCounter {mUpdateOpenCheckSLUUIUpdateCounter}");

				lock (mAllChecksLock)
				{
					AddToCSLog("Start Current Check Sharing List");

					foreach (CGwCheckSummary summ in mAllChecks)
					{
						try
						{
							StringBuilder info = new StringBuilder(100);
							info.Append($"Check {summ.mCheckNumber}");
							info.Append(" Check Version: ");
							info.Append(summ.mCheckVersion);
							info.Append(" Round: ");
							info.Append(summ.mRoundNumber);
							info.Append(" OwnerWS: ");
							info.Append(summ.mChkOwnerWsDbId);
							info.Append(" RvcID: ");
							info.Append(summ.mRevCtrDbId);
							info.Append(" Guid: ");
							if (summ.mGuid == null)
								info.Append("null");
							else
								info.Append(summ.mGuid);

							info.AppendLine();
							info.Append("  Workstation: ");
							info.Append(summ.mWorkstationDbId);
							info.Append(" Amount Due: ");
							info.Append(summ.mAmountDueTotal);
							info.Append(" Employee Obj: ");
							info.Append(summ.mEmployeeObj);
							info.Append(" Table Obj: ");
							info.Append(summ.mTableObj);
							info.Append(" STT: ");
							info.Append(summ.mServiceTotalTime);
							AddMultilineToCSLog(info.ToString());
						}
						catch {; }
					}

					AddToCSLog("End Current Check Sharing List");
					LogAllChecks(ELogLevel.ELL_DEBUG);
				}

				DumpMergeInfo();

				EGatewayDefs.EGatewayRC rc = EGatewayDefs.EGatewayRC.EGW_RC_OK;

				// Asks the CAPS dump handler, if one is registered, to run its dump command. Only
				// an OK result leads to a full pinger dump below.
				IMessageHandler messageHandler = EGatewayEnvironment.Instance.GetMessageHandlerManagerHandler((int)EMsgTypes.MSG_TYP_CAPS_DUMP);

				if (messageHandler != null)
				{
					string cmdName = "DumpChkSrvr";
					rc = messageHandler.HandleCommand(cmdName, ref cmdName, null);
				}

				if (CAPSConnectionUp())
				{
					LogAlways($"CAPS connection is up");
				}
				else
				{
					LogAlways($"CAPS connection is down");
				}

				DumpPingerStats(rc == EGatewayDefs.EGatewayRC.EGW_RC_OK);

				// Also rereads the test-mode flag, so a registry change takes effect after a dump.
				UpdateTestMode();
			}
			catch
			{ 
				// Do nothing - used to be used for UI testing and could be called before fully initialized
			}
		}

		/// <summary>
		/// Pinger stats from the remote CAPS client, plus every pinger's statistics when dumpAll is
		/// set. Errors are swallowed.
		/// </summary>
		public void DumpPingerStats(bool dumpAll)
		{
			try
			{
				PingerStats pingerStats = mPostingInterface.RemoteEGatewayClient.GetPingerStats();
				LogAlways($"CAPS Pingers stats");
				LogAlways(pingerStats.ToString());

				if (dumpAll)
				{

					LogAlways($"All Pinger stats");
					LogAlways(EGatewayClient.Pinger.GetStatistics());
				}
			}
			catch
			{

			}
		}

		/// <summary>
		/// Called during Initialize and DumpState, so a registry change only takes effect after one
		/// of those.
		/// </summary>
		public void UpdateTestMode()
		{
			TestModeEnabled = RegistryUtils.GetPosClientBoolValue(RegistryKeyConstants.CHK_SHARING_TEST_MODE, false);
		}

		/// <summary>
		/// Always false unless test mode is on; then the registry value decides.
		/// </summary>
		public static bool IgnoreP2PDelete
		{
			get
			{

				if (!TestModeEnabled)
					return false;

				return RegistryUtils.GetPosClientBoolValue(RegistryKeyConstants.IGNORE_P2P_DELETE, false);
			}
		}

		/// <summary>
		/// Always false unless test mode is on. When true, offline reads go on even after CAPS
		/// replied to the poll, instead of returning CapsAvailable.
		/// </summary>
		public static bool AllowOnlineFindCheck
		{
			get
			{
				if (!TestModeEnabled)
					return false;

				return RegistryUtils.GetPosClientBoolValue( RegistryKeyConstants.ALLOW_ONLINE_FIND_CHECK, false );
			}
		}

		/// <summary>
		/// Rereads the local check summaries and merges them with the CAPS check data to get a final check list,
		/// then notifies listeners that the check list changed.
		/// </summary>
		public void UpdateP2PCheckInfoAllRvcs()
		{
			UpdateP2PCheckInfoAllRvcs(null);
		}

		/// <summary>
		/// Updates local summaries with data in guestckeck. This ia an optimization that allows updates of open check SLU data faster.
		/// It does the check version and STT.
		/// </summary>
		/// <param name="currentGuestCheck"></param>
		public void UpdateP2PCheckInfoAllRvcs(GuestCheck currentGuestCheck)
		{
			// Before initialization there are no local lists or CAPS data to merge, so the request
			// is only logged.
			if (!mCheckNotifyIsInitialized)
			{
				LogAlways("UpdateP2PCheckInfoAllRvcs cannot run at this time as check sharing is not initialized");
				return;
			}

			UpdateCheckDataAfterLocalUpdate(currentGuestCheck);
		}

        /// <summary>
        /// When CAPS is connected and offline updates are not allowed, it only brings the next CAPS
        /// poll forward and returns true. Otherwise it polls peer workstations for their check
        /// lists and writes them into mCapsCheckData, replacing an existing entry for the same
        /// workstation or appending a new one, then schedules a rebuild. updatedOffline is true
        /// only on that peer path.
        /// </summary>
        public bool UpdateP2POpenCheckSluData(out bool updatedOffline)
        {
			updatedOffline = false;

            try
			{
				if (!mCheckNotifyIsInitialized)
				{
					LogAlwaysToCSLog("UpdateP2POpenCheckSlu cannot run at this time as check sharing is not initialized");
					return false;
				}

				if (CAPSConnectionUp() && !mConfig.AllowOfflineSluUpdate)
				{
					LogAlwaysToCSLog("UpdateP2POpenCheckSlu will poll CAPS for check data as CAPS is available");
					PollCapsAsap();
					// When we get the response, the repository merges all check data and tells PosCore.
					return true;
				}

				Utils.PollForCheckListResults pr = new Utils.PollForCheckListResults();

				if (!PollForWsCheckLists(ELogLevel.ELL_INFORMATIONAL, pr, "UpdateP2POpenCheckSlu - "))
				{
					LogAlwaysToCSLog($"UpdateP2POpenCheckSlu failed polling for check lists");
					return false;
				}

				// CAPS answered the peer poll, so CAPS data is preferred again unless offline
				// updates are allowed.
				if (pr.mCapsReplied && !mConfig.AllowOfflineSluUpdate)
				{
					LogAlwaysToCSLog("UpdateP2POpenCheckSlu cannot run at this time as CAPS is now avaialble");

					PollCapsAsap();

					return true;
				}

                updatedOffline = true;

				bool doUpdate = false;

				lock (mDataLock)
				{
					// Null lists and lists from this host's own workstations are skipped; local
					// checks come from the local database, not from peers.
					foreach (CGwCAPSWsCheckSummary wcs in pr.mWsCheckLists)
					{
						if (wcs.mChecks == null)
						{
							LogAlways("UpdateP2POpenCheckSlu ignoring null check list");
						}
						else if (WorkstationIdIsLocal(wcs.mChecks.mWorkstationDbId))
						{
							LogAlways($"UpdateP2POpenCheckSlu ignoring check list from local WS id {wcs.mChecks.mWorkstationDbId}");
						}
						else
						{
							// -1 marks a null summary array and is only used in the log text.
							int numChecksInSummary = wcs.mChecks.mSummaries != null ? wcs.mChecks.mSummaries.Length : -1;

							bool addedWsData = false;
							if (mCapsCheckData.mSummaryData != null)
							{
								for (int i = 0; i < mCapsCheckData.mSummaryData.Length; i++)
								{
									if (mCapsCheckData.mSummaryData[i].mChecks != null &&
										mCapsCheckData.mSummaryData[i].mChecks.mWorkstationDbId == wcs.mChecks.mWorkstationDbId)
									{
										LogCheckSharingMsg(() =>
										{
											return $"Updated SLU data with {numChecksInSummary} checks from WS id {wcs.mChecks.mWorkstationDbId}";
										});

										// The whole workstation entry is replaced, including its
										// offline and other-service flags.
										mCapsCheckData.mSummaryData[i] = wcs;
										doUpdate = true;
										addedWsData = true;
										break;
									}
								}
							}

							// No cached entry for this workstation, so the array grows by one.
							// Example: 3 cached entries become 4, with the peer's list last and
							// mSummaryCount set to 4.
							if (!addedWsData)
							{
								if (mCapsCheckData.mSummaryData == null)
								{
									mCapsCheckData.mSummaryData = new CGwCAPSWsCheckSummary[0];
									mCapsCheckData.mSummaryCount = 0;
								}

								CGwCAPSWsCheckSummary[] summaryData = new CGwCAPSWsCheckSummary[mCapsCheckData.mSummaryData.Length + 1];

								for (int i = 0; i < mCapsCheckData.mSummaryData.Length; i++)
								{
									summaryData[i] = mCapsCheckData.mSummaryData[i];
								}

								summaryData[summaryData.Length - 1] = wcs;

								mCapsCheckData.mSummaryData = summaryData;
								mCapsCheckData.mSummaryCount = summaryData.Length;

								LogCheckSharingMsg(() =>
								{
									return $"Added summary from WS id {wcs.mChecks.mWorkstationDbId} with {numChecksInSummary} checks to SLU data";
								});

								doUpdate = true;
							}
						}
					}
				}

				if (doUpdate)
				{
					ScheduleOpenCheckSluUpdate();
				}
				else
				{
					LogCheckSharingMsg(() =>
					{
						return $"No change to open check SLU data";
					});
				}

				// Will skip nagging caps if we are repeatedly pulling a peer check in poll pickup mode

				mLimitOfflinePickupNags = true;

				// mLimitOfflinePickupNags was set just above, so later offline peer pickups can
				// skip prompts once the user has been prompted.
				return true;
			}
			catch (Exception e)
			{
				CoreLogging.LogAlways("UpdateP2POpenCheckSluData", e);
			}

			return false;
		}

		/// <summary>
		/// Answers a peer's request for one workstation's check list. It only lists checks when
		/// that workstation is local, and takes them from the in-memory merged list filtered by
		/// owner. An empty list is sent otherwise. The return code is OK on every path; after an
		/// exception dgOut may still be null.
		/// </summary>
		public EGatewayDefs.EGatewayRC HandleGetWsCheckData(NetDatagram dgIn, EGatewayAppParams appParams, out NetDatagram dgOut)
		{
			dgOut = null;

			try
			{
				CGwGetWSCheckDataReq req = new CGwGetWSCheckDataReq();

				using (MemoryStream ms = new MemoryStream(dgIn.mData))
				{
					req.Deserialize(ms);
				}

				CGwCAPSWsCheckSummary csum = new CGwCAPSWsCheckSummary();
				// Flags sent with the list: whether the workstation belongs to another service,
				// and whether this host is currently cut off from CAPS.
				csum.mIsOtherService = mWsSet.IsOtherService((int) req.mWsId);
				csum.mOfflineToCaps = !CAPSConnectionUp();
				csum.mChecks = new CGwGetCheckSummaryRsp();
				csum.mChecks.mWorkstationDbId = req.mWsId;
				csum.mChecks.mSummaries = new CGwCheckSummary[0];
				csum.mChecks.mCheckCount = 0;

				int numChecks = -1;

				LogCheckSharingMsg(() =>
				{
					return $"Received a request from WS id {req.mRequestingWsId} {appParams?.GetReadableServiceHostInfo()} for WS id {req.mWsId} check list";
				});

				if (WorkstationIdIsLocal(req.mWsId))
				{ 
					lock (mDataLock)
					{
						List<CGwCheckSummary> checks = new List<CGwCheckSummary>();
					
						foreach (KeyValuePair< string, CGwCheckSummary > entry in mCheckSummaries)
						{
							CGwCheckSummary v = entry.Value;
							// Filters by owning workstation, so checks only open on that
							// workstation but owned elsewhere are left out.
							if (v.mChkOwnerWsDbId == req.mWsId)
							{
								checks.Add(v);
							}
						}

						if (checks.Count > 0)
						{
							// Reading checks from local database is surprisingly slow !
							// It is faster to loop through the list we have in memory than access db for every check
							csum.mChecks.mSummaries = checks.ToArray();
							csum.mChecks.mCheckCount = csum.mChecks.mSummaries.Length;

							numChecks = csum.mChecks.mSummaries.Length;
						}
					}
				}
				else
				{
					LogAlways($"WS id {req.mRequestingWsId} requested non local WS id {req.mWsId} check list");
				}

				LogCheckSharingMsg($"Request from WS id {req.mRequestingWsId} found {numChecks} checks for WS id {req.mWsId}");

				// The reply reuses the request's message type, version, service class, timeout and
				// sequence number, so the peer can match it to its request.
				using (MemoryStream ms = new MemoryStream())
				{
					csum.Serialize(ms);
					byte[] buf = ms.ToArray();
					dgOut = new NetDatagram(dgIn.mMsgType, dgIn.mMsgVersion, dgIn.mServiceClass,
						buf, 0, buf.Length, dgIn.mTimeoutSec, dgIn.mSeqNumber);
				}
			}
			catch (Exception e)
			{
				CoreLogging.LogAlways("HandleGetWsCheckData", e);
			}

			return EGatewayDefs.EGatewayRC.EGW_RC_OK;
		}

		/// <summary>
		/// Keys are guid strings. Local summaries fill one side and CAPS summaries the other. This
		/// is called for Ops and then PosApi on the same dictionary, so for a guid in both sets the
		/// PosApi summary replaces the Ops one on that side.
		/// </summary>
		void BuildMergeList(Dictionary<string, MergeCheckInfo> mergeList, CGwGetCheckSummaryRsp localList, CGwGetCheckSummaryRsp capsList)
		{
			try
			{
				if (localList != null)
				{
					if (localList.mSummaries != null)
					{
						foreach (CGwCheckSummary s in localList.mSummaries)
						{
							string guid = ConvertUtils.CGwDruidToString(s.mGuid);

							if (!mergeList.ContainsKey(guid))
							{
								mergeList[guid] = new MergeCheckInfo();
							}

							mergeList[guid].mLocalSummary = s;
						}
					}
				}

				if (capsList != null)
				{
					if (capsList.mSummaries != null)
					{
						foreach (CGwCheckSummary s in capsList.mSummaries)
						{
							string guid = ConvertUtils.CGwDruidToString(s.mGuid);

							if (!mergeList.ContainsKey(guid))
							{
								mergeList[guid] = new MergeCheckInfo();
							}

							mergeList[guid].mCapsSummary = s;
						}
					}
				}
			}
			catch (Exception e)
			{
				LogAlways("BuildMergeList exception", e);
			}
		}

		/// <summary>
		/// True only for a watched guid whose entry has already latched. Asking does not run Test;
		/// ManageZombies does that.
		/// </summary>
		bool IsZombie(ZombieCheckInfo.ZombieType zombieType, Dictionary<string, ZombieCheckInfo> watchList, string guid)
		{
			if (watchList != null && !string.IsNullOrEmpty(guid) && watchList.ContainsKey(guid) && watchList[guid].IsZombie())
			{
				LogAlways($"Check {guid} is a {zombieType} zombie");
				return true;
			}
			return false;
		}

		/// <summary>
		/// An existing entry is never replaced, so its creation time and counter snapshot stay from
		/// the first time the check was seen one-sided.
		/// </summary>
		void AddToWatchList(ZombieCheckInfo.ZombieType zombieType, Dictionary<string, ZombieCheckInfo> watchList, string guid)
		{
			if (watchList != null && !string.IsNullOrEmpty(guid) && !watchList.ContainsKey(guid))
			{
				LogCheckSharingMsg(() =>
				{
					return $"Added {guid} to {zombieType} watch list";
				});
				watchList[guid] = new ZombieCheckInfo(zombieType, guid, mCapsUpdateCounter);
			}
		}

		void DumpWatchList(ZombieCheckInfo.ZombieType zombieType, Dictionary<string, ZombieCheckInfo> watchList)
		{
			if (watchList.Count > 0)
			{
				LogAlways($"{zombieType} watchlist");
				foreach (KeyValuePair<string, ZombieCheckInfo> kvp in watchList)
				{
					LogAlways(kvp.Value.ToString());
				}
			}
		}

		/// <summary>
		/// Used when a pickup finds that a check listed as open is closed. The entry is latched
		/// straight away, so the next merge drops the check without waiting for the time and update
		/// limits.
		/// </summary>
		void MakeCheckALocalZombieNow(string guid)
		{
			lock (mDataLock)
			{
				AddToWatchList(ZombieCheckInfo.ZombieType.Local, mLocalWatchList, guid);

				// AddToWatchList skips an empty guid, so no entry may exist here.
				if (!mLocalWatchList.ContainsKey(guid))
				{
					Log(ELogLevel.ELL_GENERAL_ERROR, $"Error forcing check {guid} to be a local zombie");
					return;
				}

				ZombieCheckInfo zci = mLocalWatchList[guid];

				zci.mIsZombie = true;
				zci.mForcedToBeAZombie = true;

				Log(ELogLevel.ELL_GENERAL_ERROR, $"Check {guid} forced to be a local zombie");

				CreateCheckListFromCapsAndLocalChecks();
			}

			UpdateChecks();
		}

		/// <summary>
		/// Caller must hold mDataLock. Checks from remote workstations' CAPS lists go straight into
		/// the list. CAPS's copies of this host's own lists are kept for the merge. Then each guid
		/// of the merge is sorted by which sides have it. The dictionary and the other-checks list
		/// are cleared first, so the result depends only on the current inputs.
		/// </summary>
		void CreateCheckListFromCapsAndLocalChecks()
		{
			try
			{
				mCheckSummaries.Clear();
				OtherCheckSummaries.Clear();

				if (mCapsCheckData.mSummaryData != null)
				{
					foreach (CGwCAPSWsCheckSummary wcs in mCapsCheckData.mSummaryData)
					{
						if (wcs.mChecks != null)
						{
							// CAPS's entry for this host's Ops workstation carries the
							// other-checks list. It is filtered by RVC, merged with the locally
							// read other checks, and the check summaries are kept as CAPS's
							// version of the Ops checks.
							if (MyWorkstationId != 0 && wcs.mChecks.mWorkstationDbId == MyWorkstationId)
							{
								wcs.mChecks.mOtherSummaries = RemoveChecksFromUnsupportedRvcs(wcs.mChecks.mOtherSummaries);

								if (wcs.mChecks.mOtherSummaries != null && wcs.mChecks.mOtherSummaries.Any())
								{
									OtherCheckSummaries.AddRange(wcs.mChecks.mOtherSummaries);
								}

								MergeLocalOtherChecksWithCapsList();
								mCapsVersionOfOpsChecks = wcs.mChecks;
							}
							else if (MyApiWorkstationId != 0 && wcs.mChecks.mWorkstationDbId == MyApiWorkstationId)
							{
								mCapsVersionOfApiChecks = wcs.mChecks;
							}
							else
							{
								// A remote workstation's list: unsupported RVCs are removed from
								// it in place, then each summary is added.
								if (wcs.mChecks.mSummaries != null)
								{
									// Represents an ops or mp api check workstation's checkList

									if (HaveChecksInUnsupportedRvcs(wcs.mChecks))
									{
										RemoveChecksFromUnsupportedRvcs(wcs.mChecks);
									}

									foreach (CGwCheckSummary s in wcs.mChecks.mSummaries)
									{
										string guid = ConvertUtils.CGwDruidToString(s.mGuid);

										// A guid found twice in CAPS data is removed first, so
										// AddSummaryToCheckList takes the later summary as it is,
										// without comparing.
										if (mCheckSummaries.ContainsKey(guid))
										{
											CGwCheckSummary existing = mCheckSummaries[guid];
											Log(ELogLevel.ELL_GENERAL_ERROR, $"Duplicate check in caps check list existing {existing.ToShortString()} other {s.ToShortString()}");

											mCheckSummaries.Remove(guid);
										}

										AddSummaryToCheckList("CapsList", guid, s);
									}
								}
							}
						}
					}
				}

				// Replacing the merge list here is what ManageZombies later reads to see which
				// watched checks are still one-sided.
				mMergeList = BuildMergeList();
				mMergeListCounter++;

				foreach (var mergeEntry in mMergeList)
				{
					var guid = mergeEntry.Key;
					var mergeInfo = mergeEntry.Value;

					MergeCheckInfo.Status status = mergeInfo.GetStatus();

					switch (status)
					{
						case MergeCheckInfo.Status.LocalAndCaps:
							CGwCheckSummary capsCheck = mergeInfo.mCapsSummary;

							CGwCheckSummary localCheck = mergeInfo.mLocalSummary;

							// A result of 0 or more means the local copy is at least as current,
							// so ties go to the local copy. It still takes CAPS's order status and
							// delivery employee, which CAPS holds.
							if (Utils.ReconcileCheckComparer.CompareChecks(localCheck, capsCheck) >= 0)
							{
								// POS MUST USE LOCAL FOR EVERYTHING
								localCheck.mOrderStatusID = capsCheck.mOrderStatusID;
								localCheck.mOrderStatusVersion = capsCheck.mOrderStatusVersion;
								localCheck.mDeliveryEmployeeID = capsCheck.mDeliveryEmployeeID;
								AddSummaryToCheckList("Local preferred", guid, localCheck);
							}
							else
							{
								// Allow refresh or close if appropriate
								AddSummaryToCheckList("Caps preferred", guid, capsCheck);
							}
							break;

						// Known only locally. Shown until latched as a zombie, and watched from
						// the first sighting.
						case MergeCheckInfo.Status.LocalOnly:
							if (IsZombie(ZombieCheckInfo.ZombieType.Local, mLocalWatchList, guid))
							{
								Log(ELogLevel.ELL_GENERAL_ERROR, $"Not including local zombie in check list {guid} {mMergeListCounter}");
							}
							else
							{
								// CAPS doesn't know about it, so trash delivery status ID & version
								if (CAPSConnectionUp())
								{
									// While CAPS is connected, a check CAPS does not know cannot
									// have a valid CAPS order status, so the ID and version are
									// reset.
									mergeInfo.mLocalSummary.mOrderStatusID = 0;
									mergeInfo.mLocalSummary.mOrderStatusVersion = DateTime.MinValue;
								}
								AddSummaryToCheckList("Local zombie", guid, mergeInfo.mLocalSummary); // Include it until Caps says it's a zombie
								AddToWatchList(ZombieCheckInfo.ZombieType.Local, mLocalWatchList, guid);
							}
							break;

						// Known only to CAPS. TMS checks are always shown. Other checks are left
						// out at first and only watched; they are shown once their watch entry
						// latches as a zombie.
						case MergeCheckInfo.Status.CapsOnly:
							if (mergeInfo.mCapsSummary != null && mergeInfo.mCapsSummary.mTmsCheck)
							{
								// Always obey TMS rule
								AddSummaryToCheckList("Caps TMS check", guid, mergeInfo.mCapsSummary);
								Log(ELogLevel.ELL_GENERAL_ERROR, $"Including caps tms check in check list {guid} {mMergeListCounter}");
							}
							else  if (IsZombie(ZombieCheckInfo.ZombieType.Caps, mCapsWatchList, guid))
							{
								AddSummaryToCheckList("Caps Zombie", guid, mergeInfo.mCapsSummary);
								Log(ELogLevel.ELL_GENERAL_ERROR, $"Including caps zombie in check list {guid} {mMergeListCounter}");
							}
							else
							{
								AddToWatchList(ZombieCheckInfo.ZombieType.Caps, mCapsWatchList, guid);
							}
							break;

						case MergeCheckInfo.Status.None:
						default:
							break;
					}
				}
			}
			catch (Exception e)
			{
				LogAlways("MergeCapsAndLocalChecks exception", e);
			}
		}

		/// <summary>
		/// Builds the pair map for the Ops and then the PosApi lists. While CAPS is disconnected,
		/// it also appends the locally read other checks. The Ops ones are appended as they are,
		/// and the PosApi ones only when no guid already in the list matches.
		/// </summary>
		Dictionary<string, MergeCheckInfo> BuildMergeList()
		{
			Dictionary<string, MergeCheckInfo> mergeList = new Dictionary<string, MergeCheckInfo>();

			BuildMergeList(mergeList, mOpsLocalChecks, mCapsVersionOfOpsChecks);
			BuildMergeList(mergeList, mApiLocalChecks, mCapsVersionOfApiChecks);

			if (!CAPSConnectionUp())
			{ 
				if (mOpsLocalChecks != null && mOpsLocalChecks.mOtherSummaries != null)
				{
					OtherCheckSummaries.AddRange(mOpsLocalChecks.mOtherSummaries);
				}

				if (mApiLocalChecks != null && mApiLocalChecks.mOtherSummaries != null)
				{
					IEnumerable<CGwCheckSummary> filtered = mApiLocalChecks.mOtherSummaries.Where(summ =>
						!OtherCheckSummaries.Any(s => s.mGuid == summ.mGuid));
					
					OtherCheckSummaries.AddRange(filtered);
				}
			}

			return mergeList;
		}

		/// <summary>
		/// Logs each merge pair and both watch lists under mDataLock, so the dump matches a single
		/// merge.
		/// </summary>
		void DumpMergeInfo()
		{
			try
			{
				lock (mDataLock)
				{
					LogAlways("Merge info start");
					foreach (KeyValuePair<string, MergeCheckInfo> kvp in mMergeList)
					{
						LogAlways(kvp.Value.ToString());
					}

					DumpWatchList(ZombieCheckInfo.ZombieType.Local, mLocalWatchList);
					DumpWatchList(ZombieCheckInfo.ZombieType.Caps, mCapsWatchList);
					LogAlways("Merge info end");
				}
			}
			catch (Exception e)
			{
				LogAlways("DumpMergeInfo exception", e);
			}
		}

		/// <summary>
		/// The first summary for a guid is stored outright. For a second one, the new summary wins
		/// when CompareChecks rates it at least as current, so ties go to the later call. Null
		/// summaries and empty guids are logged and ignored.
		/// </summary>
		void AddSummaryToCheckList(string context, string guid, CGwCheckSummary s)
		{
			try
			{
				if (context == null)
				{
					context = "";
				}

				if (string.IsNullOrEmpty(guid) || s == null)
				{
					Log(ELogLevel.ELL_GENERAL_ERROR, $"{context} AddSummaryToCheckList - dud check");
					return;
				}

				if (!mCheckSummaries.ContainsKey(guid))
				{
					mCheckSummaries[guid] = s;
					LogCheckSharingMsg(() => {
						return $"{context} AddSummaryToCheckList added {s.ToShortString()}";
					});
					return;
				}

				// Merge reconciliation attributes
				CGwCheckSummary existingCheck = mCheckSummaries[guid];

				if (Utils.ReconcileCheckComparer.CompareChecks(s, existingCheck) >= 0)
				{
					LogCheckSharingMsg(() => {
						return $"{context} AddSummaryToCheckList using {s.ToShortString()} instead of existing {existingCheck.ToShortString()}";
					});

					mCheckSummaries[guid] = s;
				}
				else
				{
					LogCheckSharingMsg(() => {
						return $"{context} AddSummaryToCheckList using existing check {existingCheck.ToShortString()} instead of {s.ToShortString()}";
					});
				}
			}
			catch (Exception e)
			{
				LogAlways($"{context} AddSummaryToCheckList exception", e);
			}
		}

		/// <summary>
		/// Latches entries whose check is still one-sided in the last merge, on the same side it
		/// was watched for, once Test passes. Drops entries whose check is no longer one-sided or
		/// no longer in the merge. Returns true if anything was latched or dropped, which tells
		/// callers to merge again.
		/// </summary>
		bool ManageZombies()
		{
			// IsZombie could now return different result - fixup merge and wath lists
			bool zombieChange = false;

			try
			{
				// Keys are collected and removed after each loop, because changing a Dictionary
				// while enumerating it throws.
				List<string> removalList = null;

				foreach (KeyValuePair<string, ZombieCheckInfo> kvp in mLocalWatchList)
				{
					string guid = kvp.Key;
					ZombieCheckInfo zci = kvp.Value;

					MergeCheckInfo mci = null;

					if (mMergeList.ContainsKey(guid))
					{
						mci = mMergeList[guid];
					}

					if (mci != null && mci.GetStatus() == MergeCheckInfo.Status.LocalOnly)
					{
						if (!zci.IsZombie() && zci.Test(mCapsUpdateCounter))
						{
							zombieChange = true;
						}
					}
					else
					{
						// No longer on merge list so supporting no longer the case
						if (removalList == null)
						{
							removalList = new List<string>();
						}

						removalList.Add(guid);
						zombieChange = true;
					}
				}

				if (removalList != null)
				{
					// Remove outside the iterator loop
					foreach (string guid in removalList)
					{
						mLocalWatchList.Remove(guid);

						LogCheckSharingMsg(() => {
							return $"Removed {guid} from local watchlist";
						});
					}

					// Emptied so the CAPS watch-list pass can reuse the same list.
					removalList.Clear();
				}

				foreach (KeyValuePair<string, ZombieCheckInfo> kvp in mCapsWatchList)
				{
					string guid = kvp.Key;
					ZombieCheckInfo zci = kvp.Value;

					MergeCheckInfo mci = null;

					if (mMergeList.ContainsKey(guid))
					{
						mci = mMergeList[guid];
					}

					if (mci != null && mci.GetStatus() == MergeCheckInfo.Status.CapsOnly)
					{
						if (!zci.IsZombie() && zci.Test(mCapsUpdateCounter))
						{
							zombieChange = true;
						}
					}
					else
					{
						// No longer on merge list so supporting no longer the case
						if (removalList == null)
						{
							removalList = new List<string>();
						}

						removalList.Add(guid);
						zombieChange = true;
					}
				}

				if (removalList != null)
				{
					// Remove outside the iterator loop
					foreach (string guid in removalList)
					{
						mCapsWatchList.Remove(guid);
						LogCheckSharingMsg(() => {
							return $"Removed {guid} from caps watchlist";
						});
					}
				}
			}
			catch (Exception e)
			{
				LogAlways("ManageZombies exception", e);
			}

			return zombieChange;
		}

		#region database

		/// <summary>
		/// Read local check summaries for the specified workstation.
		/// </summary>
		private PosCoreResult ReadLocalCheckSummaries(out CGwGetCheckSummaryRsp resp, long wsID)
		{
			// Asks for this workstation's checks for current and not-current employees, with
			// non-completed checks included, and reads them through the posting totals reader.
			CGwGetCheckSummaryReq request = new CGwGetCheckSummaryReq();
			request.mRevCtrDbId = 0;
			request.mEmployeeDbId = 0;
			request.mUnassignedChecksAllowed = false;
			request.mTmsEmployeeDbId = 0;
			request.mUsingTeamService = false;
			request.mCurrentEmployee = true;
			request.mNotCurrentEmployee = true;
			request.mCheckNumber = 0;
			request.mRequestingWsDbId = wsID;

			request.mIncludeNonCompleted = true;

			return PostTotals.ReadLocalCheckSummaries(mPostingInterface, request, out resp);
		}

		/// <summary>
		/// Hands a peer message to the local totals-posting handler. When lazy playback is running,
		/// it is paused for at most 10000 ms around the call and resumed in finally; a pause
		/// timeout returns EGW_RC_TIMEOUT without handling the message. Find-check messages go to
		/// the P2P find handler with GetLastKnownCapsRoundGuid as the round-guid callback.
		/// </summary>
		public EGatewayDefs.EGatewayRC ProxyMessageToLocalTotalsPostingHandler(NetDatagram dgIn, out NetDatagram dgOut, EGatewayAppParams appParams)
		{
			EGatewayDefs.EGatewayRC rc = EGatewayDefs.EGatewayRC.EGW_RC_SUBROUTINE_ERROR_8;

			dgOut = null;

			if (LazyPlaybackJob.Instance.IsRunning)
			{
				if (LazyPlaybackJob.Instance.PauseJob(10000))
				{
					try
					{
						if (dgIn.mMsgType == (int) EMsgTypes.MSG_TYP_CHECK_SHARING_FIND_CHECK) 
						{
							TotalsPostingHandler.GetLastKnownCapsRoundGuidDelegate getLastKnownRoundGuid = GetLastKnownCapsRoundGuid;

							rc = mPostingInterface.Handler.HandleFindP2PMessage(dgIn, out dgOut, appParams, getLastKnownRoundGuid);
						}
						else
						{
							rc = mPostingInterface.ProxyMessageToLocalTotalsPostingHandler(dgIn, out dgOut, appParams);
						}
					}
					catch
					{
						rc = EGatewayDefs.EGatewayRC.EGW_RC_SUBROUTINE_ERROR_8;
					}
					finally
					{
						LazyPlaybackJob.Instance.ResumeJob();
					}
				}
				else
				{
					LogAlways($"Call to OpsProcessor.HandleMessage(msgType = {dgIn.mMsgType}) failed - PauseJob() timed out");
					rc = EGatewayDefs.EGatewayRC.EGW_RC_TIMEOUT;
				}
			}
			else
			{
				// With playback not running and no posting interface, rc keeps its
				// SUBROUTINE_ERROR_8 starting value.
				if (mPostingInterface != null)
				{
					if (dgIn.mMsgType == (int) EMsgTypes.MSG_TYP_CHECK_SHARING_FIND_CHECK)
					{
						TotalsPostingHandler.GetLastKnownCapsRoundGuidDelegate getLastKnownRoundGuid = GetLastKnownCapsRoundGuid;

						rc = mPostingInterface.Handler.HandleFindP2PMessage(dgIn, out dgOut, appParams, getLastKnownRoundGuid);
					}
					else
					{
						rc = mPostingInterface.ProxyMessageToLocalTotalsPostingHandler(dgIn, out dgOut, appParams);
					}
				}
			}
			// Only after the local remove succeeded is the in-memory list changed to match.
			if (dgIn.mMsgType == (int)EMsgTypes.MSG_TYP_CHECK_REMOVE_LOCAL && rc == EGatewayDefs.EGatewayRC.EGW_RC_OK)
			{
				RemoveCheckFromRepository(dgIn);
			}

			return rc;
		}

		#endregion

		#region check read

		/// <summary>
		/// Read without claiming ownership; the permissions object is the default one, and the
		/// owner id found is thrown away.
		/// </summary>
		public PosCoreResult ReadCheckOnly(IAppOfflineMgr om, CGwDruid checkGuid, WorkstationID workstationId, RevCtrID rvcDbId, bool isOpenCheck, out CGwCheck check)
		{
			ReadPickupCheckParameters parameters = new ReadPickupCheckParameters();
			parameters.ClaimOwnership = false;
			parameters.CheckGuid = checkGuid.ToString();
			parameters.WorkstationId = workstationId;
			parameters.RvcDbId = rvcDbId;
			parameters.IsOpenCheck = isOpenCheck;

			ReadCheckPermissions rcp = new ReadCheckPermissions();
			long ownerId = 0;

			return ReadCheck(om, parameters, rcp, out check, ref ownerId);
		}

		/// <summary>
		/// Read that claims ownership and requires this workstation to own the check already; the
		/// owner id found comes back through ownerId.
		/// </summary>
		public PosCoreResult ReadOwnCheck(IAppOfflineMgr om, CGwDruid checkGuid, WorkstationID workstationId, RevCtrID rvcDbId, bool isOpenCheck, out CGwCheck check, ref long ownerId)
		{
			ReadPickupCheckParameters parameters = new ReadPickupCheckParameters();
			parameters.CheckGuid = checkGuid.ToString();
			parameters.WorkstationId = workstationId;
			parameters.RvcDbId = rvcDbId;
			parameters.IsOpenCheck = isOpenCheck;
			parameters.MustAlreadyOwnCheck = true;
			parameters.ClaimOwnership = true;

			ReadCheckPermissions rcp = new ReadCheckPermissions();

			return ReadCheck(om, parameters, rcp, out check, ref ownerId);
		}

		/// <summary>
		/// Validates the request, then reads through CAPS or through peers. It makes at most two
		/// attempts, switching mode once if the offline manager allows it. Example: CAPS up, CAPS
		/// read returns DestinationNotAvailable, om.GoOffline agrees, and the second attempt is a
		/// degraded-mode read. Any other result ends the loop. A PosCoreResult.Failed comes back if
		/// no attempt set a result.
		/// </summary>
		public PosCoreResult ReadCheck(IAppOfflineMgr om, ReadPickupCheckParameters parameters, ReadCheckPermissions rcp, out CGwCheck check, ref long ownerId)
		{
			check = null;
			PosCoreResult result = PosCoreResult.Failed;

			try
			{
				if (!mCheckNotifyIsInitialized)
				{
					LogAlwaysToCSLog($"ReadCheck not running for check [{parameters.CheckGuid}] as check sharing is not initialized");
					return result;
				}

				if (parameters == null || rcp == null)
				{
					LogAlwaysToCSLog("ReadCheck failed - invalid params");
					return result;
				}

				// An offline-forced read may have no guid, because peers can be searched by check
				// number; any other read needs a valid guid.
				if (!parameters.OfflineFromCaps && !Utils.GuidIsValid(parameters.CheckGuid))
				{
					LogAlwaysToCSLog("ReadCheck failed - no guid");
					return result;
				}

				// Only logs when the caller's open or closed flag disagrees with whether the guid
				// is in the open check list; the read goes ahead either way.
				if (Utils.GuidIsValid(parameters.CheckGuid))
				{
					CGwCheckSummary summary = null;

					lock (mDataLock)
					{
						if (mCheckSummaries.ContainsKey(parameters.CheckGuid))
						{
							summary = mCheckSummaries[parameters.CheckGuid];
						}
					}

					if (parameters.IsOpenCheck)
					{
						if (summary == null)
						{
							LogAlways($"Trying to pickup open check that is not in open check list {parameters}");
						}
					}
					else if (summary != null)
					{
						LogAlways($"Trying to pickup close check that is in open check list {parameters} {summary.ToShortString()}");
					}
				}

				// The caller already knows CAPS is out of reach, so no CAPS attempt and no mode
				// switch happen.
				if (parameters.OfflineFromCaps)
				{
					LogCheckSharingMsg(() =>
					{
						return $"Forcing DM read {parameters}";
					});

					result = ReadCheckCAPSDown(parameters, rcp, out check, ref ownerId);
					return result;
				}

				int attempts = 0;
				bool capsUp = CAPSConnectionUp();

				while (attempts++ < 2)
				{
					if (capsUp)
					{
						result = ReadCheckCAPSUp(parameters, rcp, out check, ref ownerId);

						if (result.Id != EPosCoreResultIds.DestinationNotAvailable)
						{
							break;
						}

						if (om == null)
						{
							LogAlwaysToCSLog("Read from CAPS failed as CAPS is awol - no OM provided ", parameters);
							break;
						}

						// The pinger still reports CAPS as up even though the read got no reply,
						// so the pinger stats are dumped to help explain it.
						if (CAPSConnectionUp())
						{
							LogAlwaysToCSLog("Pickup from CAPS failed as CAPS did not reply - pinger thinks is CAPS is up - CAPS probably just went offline", parameters);
							DumpPingerStats(true);
						}
						else
						{
							LogAlwaysToCSLog("Pickup from CAPS failed as CAPS did not reply", parameters);
						}

						if (!om.GoOffline(result))
						{
							LogAlwaysToCSLog("Read from CAPS failed as CAPS is awol - OM did not allow offline ", parameters);
							break;
						}

						LogAlways($"Read from CAPS failed as CAPS did not reply, now offline, trying DM read {parameters}");
						capsUp = false;
					}
					else
					{
						// A degraded-mode read returns CapsAvailable when CAPS answered the peer
						// poll. That is the only result that leads to a second attempt through
						// CAPS.
						result = ReadCheckCAPSDown(parameters, rcp, out check, ref ownerId);

						if (result.Id != EPosCoreResultIds.CapsAvailable)
						{
							break;
						}

						if (om == null)
						{
							LogAlwaysToCSLog("DM read failed as CAPS is available - no OM provided ", parameters);
							break;
						}

						if (!om.GoOnline())
						{
							LogAlwaysToCSLog("DM read failed as CAPS is available and OM did not allow online ", parameters);
							break;
						}

						if (!CAPSConnectionUp())
						{
							LogAlwaysToCSLog("DM read failed as CAPS replied - pinger thinks is CAPS is down - CAPS probably just came online", parameters);
							DumpPingerStats(true);
						}
						else
						{
							LogAlwaysToCSLog("DM read failed as CAPS replied", parameters);
						}

						LogAlways($"DM read failed as CAPS is available, now online, trying pickup from CAPS {parameters}");
						capsUp = true;
					}
				}
			}
			catch (Exception e)
			{
				LogAlways("CheckSharing.ReadCheck exception", e);
			}

			return result;
		}

		/// <summary>
		/// Reads a check from CAPS alone, with no local or peer comparison; it claims ownership
		/// only if the parameters ask for it. Any CAPS result other than Ok is turned into a
		/// PosCoreResult that asks for an override or reports the error.
		/// </summary>
		public static PosCoreResult ReadCAPSOnlyCheck(ReadPickupCheckParameters parameters, out CGwCheck check, ref long ownerId)
		{
			check = null;

			try
			{
				if (parameters == null || string.IsNullOrEmpty(parameters.CheckGuid))
				{
					LogAlways("Cannot pickup CAPS only check with no check GUID");
					return new PosCoreResult(EPosCoreResultIds.GeneralError);
				}

				long previousOwnerWsId = 0;

				LogCheckSharingMsg(() =>
				{
					return $"Picking up CAPS only check {parameters}";
				});

				CGwReadCheckP2PRsp p2pCheck;
				string info;
				bool capsIncrementedVersion;
				DateTime lastCapsPickupTime;
				PosCoreResult pcr;

				CGwCAPSGetCheckResult capsResult = Instance.PickupCheckFromCAPS(parameters, false, false, false, parameters.ClaimOwnership, true, false,
					out p2pCheck, out check, ref ownerId, ref previousOwnerWsId, out info, out capsIncrementedVersion, out lastCapsPickupTime);

				if (capsResult == CGwCAPSGetCheckResult.GwCapsGetCheckOk)
				{
					return PosCoreResult.Success;
				}

				if (ProcessCAPSHardErrors("", capsResult, parameters, info, ownerId, out pcr))
				{
					return pcr;
				}

				if (capsResult == CGwCAPSGetCheckResult.GwCapsOwnerWsOffline)
				{
					LogAlways($"CAPS did not allow pickup of CAPS check as owning WS id {ownerId} is offline {parameters}");
					return new PosCoreResult(EPosCoreResultIds.OverrideOfflineWorkstationRequired);
				}

				if (capsResult == CGwCAPSGetCheckResult.GwCapsCheckOpenOnSystem)
				{
					LogAlways($"CAPS did not allow pickup of CAPS check as check is open on WS id {ownerId} {parameters}");
					return new PosCoreResult(EPosCoreResultIds.CheckOpenedException);
				}

				if (capsResult == CGwCAPSGetCheckResult.GwCapsCheckNotFound)
				{
					LogAlways($"(override) CAPS check not found {parameters} {info} {capsResult}");
					return new PosCoreResult(EPosCoreResultIds.CheckNotFoundError);
				}

				LogAlways($"(override) Cannot pickup CAPS check - general error {parameters} {info} {capsResult}");
				return new PosCoreResult(EPosCoreResultIds.GeneralError);
			}
			catch (Exception e)
			{
				LogAlways("ReadCAPSOnlyCheck exception", e);
			}

			return new PosCoreResult(EPosCoreResultIds.GeneralError);
		}

		/// <summary>
		/// Reads a check through CAPS. If CAPS hands it over, the CAPS copy is compared with the
		/// local copy when the previous owner was local, and the CAPS copy is saved locally when
		/// claiming. If CAPS refuses, peers and CAPS are polled; prompts are collected into
		/// parameters.mErrorList, and once none remain the check is picked up from the peer or from
		/// CAPS with overrides.
		/// </summary>
		private PosCoreResult ReadCheckCAPSUp(ReadPickupCheckParameters parameters, ReadCheckPermissions rcp, out CGwCheck check, ref long ownerId)
		{
			check = null;

			try
			{
				bool claimingOwnership = parameters.ClaimOwnership;
				// When ownership is not being claimed, CAPS is told it need not return managed
				// requests.
				bool doNotNeedMRequests = !claimingOwnership;

				if (parameters == null || string.IsNullOrEmpty(parameters.CheckGuid))
				{
					LogAlwaysToCSLog("Cannot pickup check with no check GUID");
					return new PosCoreResult(EPosCoreResultIds.GeneralError);
				}

				// Cleared on every call, so prompts from an earlier attempt do not carry over into
				// this one.
				if (parameters.mErrorList == null)
				{
					parameters.mErrorList = new List<PosCoreResult>();
				}
				else
				{
					parameters.mErrorList.Clear();
				}

				long previousOwnerWsId = 0;

				LogCheckSharingMsg(() =>
				{
					return $"Picking up check from CAPS {parameters}";
				});

				CGwReadCheckP2PRsp p2pCheck;
				string info;
				bool capsIncrementedVersion;
				DateTime lastCapsPickupTime;
				PosCoreResult pcr;

				CGwCAPSGetCheckResult capsResult = PickupCheckFromCAPS(parameters, false, false, false, claimingOwnership, doNotNeedMRequests, parameters.MustAlreadyOwnCheck,
					out p2pCheck, out check, ref ownerId, ref previousOwnerWsId, out info, out capsIncrementedVersion, out lastCapsPickupTime);

				if (ProcessCAPSHardErrors("", capsResult, parameters, info, ownerId, out pcr))
				{
					return pcr;
				}

				if (capsResult == CGwCAPSGetCheckResult.GwCapsGetCheckOk || capsResult == CGwCAPSGetCheckResult.GwCapsCheckNotFound)
				{
					// CAPS has no copy, so the check has not been played to CAPS yet and the local
					// database is the only source. CAPS's last pickup time is copied onto it.
					if (capsResult == CGwCAPSGetCheckResult.GwCapsCheckNotFound)
					{
						LogAlways($"CAPS does not have check {parameters} {info}");

						if (!PickupCheckFromLocalDB(parameters, out check, claimingOwnership))
						{
							LogAlwaysToCSLog("Failed to read unplayed check locally", parameters);
							return new PosCoreResult(EPosCoreResultIds.CheckNotFoundError);
						}

						check.total.PickupTime = lastCapsPickupTime;

						if (TestForOpenCloseMismatch("CapsPU-Unplayed check", check, parameters.IsOpenCheck, ref pcr))
						{
							LogAlwaysToCSLog("CapsPU-Unplayed check: Local open/closed check mismatch ", parameters);
							return pcr;
						}

						LogAlways($"Unplayed check picked up locally {parameters}");
						return PosCoreResult.Success;
					}

					LogCheckSharingMsg(() =>
					{
						return $"Check found on CAPS {parameters}";
					});

					// CAPS says this host owned the check before, so the local copy may be newer
					// than what CAPS holds.
					if (WorkstationIdIsLocal(previousOwnerWsId))
					{
						CGwCheck localCheck;

						if (ReadCheckFromLocalDB(parameters, out localCheck))
						{
							// CAPS raised the version on handover, so the local copy is raised too
							// before the two are compared.
							if (capsIncrementedVersion)
							{
								localCheck.total.version++;
							}

							if (localCheck.total.LastWorkstationID != check.total.LastWorkstationID)
							{
								localCheck.total.LastWorkstationID = check.total.LastWorkstationID;
							}

							int result = Utils.ReconcileCheckComparer.CompareChecks(localCheck.total, check.total);

							// Local preferred, ties included. It takes CAPS's pickup time and,
							// when claiming, is marked open on system with its own version.
							if (result >= 0)
							{
								if (TestForOpenCloseMismatch("CapsPU-LocalPreferred", localCheck, parameters.IsOpenCheck, ref pcr))
								{
									LogAlwaysToCSLog("CapsPU-LocalPreferred: Local open/closed check mismatch ", parameters);
									return pcr;
								}

								if (ShouldLog())
								{
									LogCheckSharingMsg($"Will use local check {localCheck.total.version} instead of CAPS check {check.total.version}");
								}

								localCheck.total.PickupTime = check.total.PickupTime;
								check = localCheck;

								if (claimingOwnership)
								{
									SetCheckOpenOnSystem(check, parameters, false, false, false, check.total.version);
								}

								LogCheckSharingMsg(() =>
								{
									return $"Check picked up locally {result} {claimingOwnership} {parameters}";
								});

								return PosCoreResult.Success;
							}

							LogAlways($"Will use CAPS check {check.total.version} instead of local check {localCheck.total.version}");
							LogAlways($"result {result} parameters {parameters} caps total {check.total} local total {localCheck.total}");
						}
						else
						{
							LogAlwaysToCSLog("Failed to read check locally", parameters);
						}
					}

					// CAPS's copy replaces whatever is local, and is only written when ownership
					// is being claimed.
					if (claimingOwnership && !SaveCAPSCheckInLocalDB("Pickup from CAPS", parameters, p2pCheck, check, false, false, false, previousOwnerWsId))
					{
						LogAlwaysToCSLog("Failed to save newly acquired check ", parameters);
						return new PosCoreResult(EPosCoreResultIds.GeneralError);
					}

					if (TestForOpenCloseMismatch("CapsNonLocalPU", check, parameters.IsOpenCheck, ref pcr))
					{
						LogAlwaysToCSLog("CapsNonLocalPU: Local open/closed check mismatch ", parameters);
						return pcr;
					}

					LogCheckSharingMsg(() =>
					{
						return $"Check picked up remotely from CAPS and saved locally {claimingOwnership} {parameters}";
					});

					return PosCoreResult.Success;
				}

				if (rcp.mSilentOverride)
				{
					LogAlwaysToCSLog($"Picking up check with silient override ! {claimingOwnership} ", parameters);
				}

				// From here CAPS refused the pickup; the flags record why, to decide which
				// overrides to ask for.
				bool ownerOffline = false;
				bool openOnSystem = false;

				if (capsResult == CGwCAPSGetCheckResult.GwCapsOwnerWsOffline)
				{
					ownerOffline = true;
					LogAlwaysToCSLog($"CAPS says owning WS id {ownerId} is offline ", parameters);
				}
				else if (capsResult == CGwCAPSGetCheckResult.GwCapsOwnerWsOfflineAndOpenOnSystem)
				{
					ownerOffline = true;
					openOnSystem = true;
					LogAlwaysToCSLog($"CAPS says owning WS id {ownerId} is offline and check is open on system", parameters);
				}
				else if (capsResult == CGwCAPSGetCheckResult.GwCapsCheckOpenOnSystem)
				{
					openOnSystem = true;
					LogAlwaysToCSLog($"CAPS says check is open on WS id {ownerId} ", parameters);
				}
				else
				{
					LogAlwaysToCSLog($"CAPS did not allow pickup for unknown reason {capsResult} owner WS id {ownerId} ", parameters);
				}

				if (ownerId == (int)parameters.WorkstationId)
				{
					LogAlwaysToCSLog($"CAPS owner is unexpectedly local {info} {ownerId} {capsResult} ", parameters);
				}

				if (claimingOwnership)
				{
					if (capsResult == CGwCAPSGetCheckResult.GwCapsCheckOpenOnSystem || capsResult == CGwCAPSGetCheckResult.GwCapsOwnerWsOfflineAndOpenOnSystem)
					{
						// When the caller's permissions say an open-on-system check will never be
						// overridden, stop now rather than polling peers.
						if (rcp.mWillNeverOverrideOpenOnSystem)
						{
							LogAlwaysToCSLog($"CAPS says check is open on system and pickup will not override {capsResult} {info}", parameters);
							return new PosCoreResult(EPosCoreResultIds.CheckOpenedException);
						}
					}
				}

				// Polls CAPS and the peers for the check's data. The results say whether CAPS
				// replied, whether a workstation holds a copy, and whether several differing
				// copies exist.
				Utils.PollForCheckPickupResults pollResults = new Utils.PollForCheckPickupResults();

				if (!PollForCheck(ELogLevel.ELL_GENERAL_ERROR, true, parameters, pollResults, "ReadCheckCAPSUp"))
				{
					LogAlwaysToCSLog("Cannot override CAPS check as poll failed ", parameters);
					return new PosCoreResult(EPosCoreResultIds.GeneralError);
				}

				// Without CAPS's own copy there is nothing to compare a peer copy with, so the
				// pickup stops.
				if (!pollResults.mCapsReplied || pollResults.mCapsCheck == null || pollResults.mCapsCheck.total == null)
				{
					LogAlwaysToCSLog("CAPS did not answer poll ", parameters);
					return new PosCoreResult(EPosCoreResultIds.DestinationNotAvailable);
				}

				if (pollResults.mMultipleUniqueChecksFound)
				{
					parameters.mUniqueWsChecks = pollResults.mUniqueWsChecks;
					LogAlwaysToCSLog("Poll ignored as multiple unique checks found ", parameters);
					return new PosCoreResult(EPosCoreResultIds.MultipleUniqueChecksFound);
				}

				bool useWsCheck = false;
				CGwCheck wsCheck = null;

				if (pollResults.mIsWsCheck && pollResults.mCheck != null && pollResults.mCheck.mCheckInfo != null &&
					pollResults.mCheck.mCheckInfo.mChecks != null && pollResults.mCheck.mCheckInfo.mChecks.Length != 0 &&
					pollResults.mCheck.mCheckInfo.mChecks[0] != null)
				{
					LogAlways($"Found WS check {parameters}");

					wsCheck = pollResults.mCheck.mCheckInfo.mChecks[0];

					// CAPS called the owner offline, but the owner answered the poll and says it
					// is online to CAPS, so the user is sent to that workstation.
					if (!WorkstationIdIsLocal(pollResults.mOwnerId) && pollResults.mWsIsOnlineToCaps && capsResult == CGwCAPSGetCheckResult.GwCapsOwnerWsOffline)
					{
						LogAlwaysToCSLog("WS with check is online to CAPS - tell user to go to WS ", parameters);
						return new PosCoreResult(EPosCoreResultIds.GoToOwningWorkstation);
					}

					CGwDruid wsRoundGuid = ConvertRoundGuid(pollResults.mLastRoundGuidSentToCapsByWS);
					CGwDruid capsRoundGuid = ConvertRoundGuid(pollResults.mCapsRoundGuid);

					// Strictly greater means the peer copy must be newer; on a tie CAPS's copy is
					// used.
					if (Utils.ReconcileCheckComparer.CompareChecks(wsCheck.total, wsRoundGuid, pollResults.mCapsCheck.total, capsRoundGuid, capsRoundGuid) > 0)
					{
						LogAlways($"WS check {wsCheck.total} is preferred to CAPS check {pollResults.mCapsCheck.total}");
						LogAlways($"WS check round guid {(wsRoundGuid != null ? wsRoundGuid.ToString() : "")} CAPS check check round guid {(capsRoundGuid != null ? capsRoundGuid.ToString() : "")} {parameters}");

						ownerId = pollResults.mOwnerId;

						if (TestForOpenCloseMismatch("Poll", pollResults.mCheck.mCheckInfo.mChecks[0], parameters.IsOpenCheck, ref pcr))
						{
							LogAlwaysToCSLog("Poll: poll found open/closed check mismatch ", parameters);
							return pcr;
						}

						useWsCheck = true;
						check = wsCheck;

						if (pollResults.mCheckOpenOnWs)
						{
							LogAlwaysToCSLog("Poll found check open on WS ", parameters);
							openOnSystem = true;
						}
					}
				}

				// A read without claiming ends here, returning whichever copy was chosen above,
				// with no overrides needed.
				if (!claimingOwnership)
				{
					return PosCoreResult.Success;
				}

				bool ownerIsRemote = !WorkstationIdIsLocal(ownerId);

				if (useWsCheck)
				{
					if (ownerIsRemote && !mConfig.DegradedModePeerToPeerAllowed)
					{
						LogAlwaysToCSLog("Cannot pickup remote WS check as P2P is disabled ", parameters);
						return new PosCoreResult(EPosCoreResultIds.GoToOwningWorkstation);
					}
				}

				LogAlways($"Will try and pickup check that needs overrides {parameters}");

				// Each missing permission adds a prompt, and the first one is returned. The caller
				// can prompt the user, set the matching flag in rcp and call again; once no
				// prompts remain the pickup goes ahead.
				if (ownerIsRemote || ownerId != (int)parameters.WorkstationId)
				{
					if (!rcp.mUserPromptedToGoToOtherWs)
					{
						LogAlwaysToCSLog("Ask user to go to owning WS ", parameters);
						parameters.mErrorList.Add(new PosCoreResult(EPosCoreResultIds.GoToOwningWorkstationPrompt));
					}

					if (useWsCheck && pollResults.mIsWsCheck && !rcp.mOkToOverrideInaccessibleWS)
					{
						LogAlwaysToCSLog("Need authorization to pickup check owned by online workstation ", parameters);
						parameters.mErrorList.Add(new PosCoreResult(EPosCoreResultIds.OverrideOnlineWorkstationRequired));
					}

					if (ownerOffline && !rcp.mOkToOverrideOfflineWS)
					{
						LogAlwaysToCSLog("Need authorization to pickup check owned by offline workstation ", parameters);
						parameters.mErrorList.Add(new PosCoreResult(EPosCoreResultIds.OverrideOfflineWorkstationRequired));
					}

					if (openOnSystem && !rcp.mOkToOverrideOpenOnSystem)
					{
						LogAlwaysToCSLog("Need authorization to pickup check open on another workstation ", parameters);
						parameters.mErrorList.Add(new PosCoreResult(EPosCoreResultIds.CheckOpenedException));
					}

					if (parameters.mErrorList.Count > 0)
					{
						return parameters.mErrorList[0];
					}
				}
				else
				{
					LogAlways($"WS check is local {parameters}");
				}

				if (useWsCheck)
				{
					LogAlwaysToCSLog($"Picking up from WS {ownerId} with overrides ", parameters);

					// Peer copy is preferred. It is only copied locally, and deleted on the owner,
					// when the owner is remote (pickupFromPeer is ownerIsRemote).
					if (!MovePeerCheckToLocalDB("CAPSUP", parameters, pollResults.mCheck, ownerIsRemote, ownerOffline, openOnSystem, ownerId, pollResults, false))
					{
						LogAlwaysToCSLog("Failed to save override P2P check ", parameters);
						return new PosCoreResult(EPosCoreResultIds.GeneralError);
					}

					return PosCoreResult.Success;
				}

				LogAlwaysToCSLog("Picking up from CAPS with overrides ", parameters);

				// Second CAPS request, now with the override permissions from rcp, for the case
				// where the CAPS copy is used.
				capsResult = PickupCheckFromCAPS(parameters, rcp.mOkToOverrideOfflineWS, rcp.mOkToOverrideOpenOnSystem, rcp.mSilentOverride, claimingOwnership, doNotNeedMRequests, parameters.MustAlreadyOwnCheck,
					out p2pCheck, out check, ref ownerId, ref previousOwnerWsId, out info, out capsIncrementedVersion, out lastCapsPickupTime);

				if (ProcessCAPSHardErrors("(override)", capsResult, parameters, info, ownerId, out pcr))
				{
					return pcr;
				}

				if (capsResult == CGwCAPSGetCheckResult.GwCapsGetCheckOk)
				{
					if (claimingOwnership && !SaveCAPSCheckInLocalDB("(override) Pickup from CAPS", parameters, p2pCheck, check, ownerOffline, openOnSystem, false, previousOwnerWsId))
					{
						LogAlwaysToCSLog($"(override) Failed to save CAPS check {info} ", parameters);
						return new PosCoreResult(EPosCoreResultIds.GeneralError);
					}

					if (TestForOpenCloseMismatch("(override) Pickup from CAPS", check, parameters.IsOpenCheck, ref pcr))
					{
						LogAlwaysToCSLog("(override) Pickup from CAPS open/closed check mismatch ", parameters);
						return pcr;
					}

					return PosCoreResult.Success;
				}

				if (capsResult == CGwCAPSGetCheckResult.GwCapsCheckNotFound)
				{
					LogAlwaysToCSLog($"(override) Check not found {info} {capsResult} ", parameters);
					return new PosCoreResult(EPosCoreResultIds.CheckNotFoundError);
				}

				LogAlwaysToCSLog($"(override) Cannot pickup check from CAPS - general error {info} {capsResult} ", parameters);
				return new PosCoreResult(EPosCoreResultIds.GeneralError);
			}
			catch (Exception e)
			{
				LogAlways("ReadCheckCAPSUp exception", e);
			}

			return new PosCoreResult(EPosCoreResultIds.GeneralError);
		}

		/// <summary>
		/// Read path used while CAPS is out of reach. Without degraded-mode P2P, it reads local
		/// checks and may read peer checks but never claims them. With P2P it can claim a peer's
		/// check after prompts, copy it locally and delete it on the peer.
		/// </summary>
		private PosCoreResult ReadCheckCAPSDown(ReadPickupCheckParameters parameters, ReadCheckPermissions rcp, out CGwCheck check, ref long ownerId)
		{
			PosCoreResult pcr = null;
			check = null;

			try
			{
				LogCheckSharingMsg(() =>
				{
					return $"DM: Pickup up check {parameters}";
				});

				Utils.PollForCheckPickupResults pollResults;
				bool claimingOwnership = parameters.ClaimOwnership;

				if (!mConfig.DegradedModePeerToPeerAllowed)
				{
					LogCheckSharingMsg("DM: Peer pickup not enabled");

					// Without P2P, a check owned by a local workstation is read straight from the
					// database.
					if (IsLocalCheck(parameters.CheckGuid, ref ownerId))
					{
						LogCheckSharingMsg("DM: Picking up local check");

						if (!PickupCheckFromLocalDB(parameters, out check, claimingOwnership))
						{
							LogAlwaysToCSLog("DM: failed to pick up local check ", parameters);
							return new PosCoreResult(EPosCoreResultIds.CheckNotFoundError);
						}

						if (OfflineTestForOpenCloseMismatch("DM-NoP2P:", check, parameters.IsOpenCheck, ref pcr, ownerId, false))
						{
							LogAlwaysToCSLog("DM-NoP2P: found open/closed check mismatch ", parameters);
							return pcr;
						}

						return PosCoreResult.Success;
					}

					pollResults = new Utils.PollForCheckPickupResults();

					if (!PollForCheck(ELogLevel.ELL_INFORMATIONAL, false, parameters, pollResults, "DM find - "))
					{
						LogAlwaysToCSLog("DM: failed polling for check ", parameters);
						return new PosCoreResult(EPosCoreResultIds.GeneralError);
					}

					// CAPS answered, so the caller gets CapsAvailable and ReadCheck can switch
					// back to a CAPS read.
					if (pollResults.mCapsReplied && !AllowOnlineFindCheck)
					{
						LogAlwaysToCSLog("DM: poll ignored as CAPS replied ", parameters);
						return new PosCoreResult(EPosCoreResultIds.CapsAvailable);
					}

					if (pollResults.mMultipleUniqueChecksFound)
					{
						parameters.mUniqueWsChecks = pollResults.mUniqueWsChecks;
						LogAlwaysToCSLog("DM: poll ignored as multiple unique checks found ", parameters);
						return new PosCoreResult(EPosCoreResultIds.MultipleUniqueChecksFound);
					}

					if (pollResults.mIsWsCheck)
					{
						ownerId = pollResults.mOwnerId;
						bool ownerIsRemote = !WorkstationIdIsLocal(ownerId);

						// The check is taken from the first entry of the poll result's check
						// array.
						if (OfflineTestForOpenCloseMismatch("DM:", pollResults.mCheck.mCheckInfo.mChecks[0], parameters.IsOpenCheck, ref pcr, ownerId, ownerIsRemote))
						{
							LogAlwaysToCSLog("DM: poll found open/closed check mismatch ", parameters);
							return pcr;
						}

						// Without P2P a peer's check may be viewed but not claimed, so claiming
						// sends the user to the owning workstation.
						if (!claimingOwnership)
						{
							if (ShouldLog())
							{
								LogCheckSharingMsg($"DM: check read from WS {ownerId} {parameters}");
							}

							check = pollResults.mCheck.mCheckInfo.mChecks[0];
							return PosCoreResult.Success;
						}

						if (ShouldLog())
						{
							LogCheckSharingMsg($"DM: user told to go to WS {ownerId} to access check ");
						}

						return new PosCoreResult(EPosCoreResultIds.GoToOwningWorkstation);
					}

					LogAlwaysToCSLog("DM: poll did not find check ", parameters);
					return new PosCoreResult(EPosCoreResultIds.CheckNotFoundError);
				}

				pollResults = new Utils.PollForCheckPickupResults();

				if (!PollForCheck(ELogLevel.ELL_INFORMATIONAL, true, parameters, pollResults, "DMP2P find - "))
				{
					LogAlwaysToCSLog("DMP2P: failed polling for check ", parameters);
					return new PosCoreResult(EPosCoreResultIds.GeneralError);
				}

				if (pollResults.mCapsReplied && !AllowOnlineFindCheck)
				{
					LogAlwaysToCSLog("DMP2P: poll ignored as CAPS replied ", parameters);
					return new PosCoreResult(EPosCoreResultIds.CapsAvailable);
				}

				if (pollResults.mMultipleUniqueChecksFound)
				{
					parameters.mUniqueWsChecks = pollResults.mUniqueWsChecks;
					LogAlwaysToCSLog("DMP2P: poll ignored as multiple unique checks found ", parameters);
					return new PosCoreResult(EPosCoreResultIds.MultipleUniqueChecksFound);
				}

				if (pollResults.mIsWsCheck)
				{
					ownerId = pollResults.mOwnerId;
					bool ownerIsRemote = !WorkstationIdIsLocal(ownerId);

					if (OfflineTestForOpenCloseMismatch("DMP2P", pollResults.mCheck.mCheckInfo.mChecks[0], parameters.IsOpenCheck, ref pcr, ownerId, ownerIsRemote))
					{
						LogAlwaysToCSLog("DMP2P: poll found open/closed check mismatch ", parameters);
						return pcr;
					}

					if (!claimingOwnership)
					{
						if (ShouldLog())
						{
							LogCheckSharingMsg($"DMP2P: check read from WS {ownerId} {parameters}");
						}

						check = pollResults.mCheck.mCheckInfo.mChecks[0];
						return PosCoreResult.Success;
					}

					// When the caller must already own the check, any other owner, local or
					// remote, ends the pickup.
					if (parameters.MustAlreadyOwnCheck && ownerId != (int)parameters.WorkstationId)
					{
						LogAlwaysToCSLog($"DMP2P: WS id {parameters.WorkstationId} cannot pickup check as not current owner {ownerId}");
						return new PosCoreResult(EPosCoreResultIds.GoToOwningWorkstation);
					}

					if (pollResults.mWsIsOnlineToCaps && !AllowOnlineFindCheck)
					{
						LogAlwaysToCSLog($"DMP2P: user told to go to WS {ownerId} to access check as WS is online to CAPS ", parameters);
						return new PosCoreResult(EPosCoreResultIds.GoToOwningWorkstation);
					}

					// A check open on a remote workstation is refused. One open on a local
					// workstation may be picked up here.
					if (pollResults.mCheckOpenOnWs)
					{
						if (ownerIsRemote)
						{
							LogAlwaysToCSLog($"DMP2P: user told to go to WS {ownerId} to access check as check is open ", parameters);
							return new PosCoreResult(EPosCoreResultIds.CheckOpenOnOwningWorkstation);
						}

						LogAlways($"DMP2P: Allowing pickup of local {ownerId} check which is open on system {parameters}");
					}

					// For a remote owner, once offline nag limiting is on and the user was already
					// prompted, both permissions are granted without asking again. Otherwise
					// missing permissions add prompts and the user is marked as prompted; a
					// successful CAPS poll clears that mark.
					if (ownerIsRemote)
					{
						if (mLimitOfflinePickupNags && mUserNaggedBeforeOfflinePickup)
						{
							rcp.mUserPromptedToGoToOtherWs = true;
							rcp.mOkToPickupFromPeer = true;
						}
						else
						{
							if (!rcp.mUserPromptedToGoToOtherWs)
							{
								if (ShouldLog())
								{
									LogCheckSharingMsg($"DMP2P: user nagged to go to WS {ownerId} to access check ");
								}

								parameters.mErrorList.Add(new PosCoreResult(EPosCoreResultIds.GoToOwningWorkstationPrompt));
							}

							if (!rcp.mOkToPickupFromPeer)
							{
								if (ShouldLog())
								{
									LogCheckSharingMsg($"DMP2P: need authorization to pickup from WS {ownerId} ");
								}

								parameters.mErrorList.Add(new PosCoreResult(EPosCoreResultIds.PickupFromPeerAuthorizationRequired));
							}

							mUserNaggedBeforeOfflinePickup = true;
						}
					}

					if (parameters.mErrorList.Count > 0)
					{
						return parameters.mErrorList[0];
					}

					// A remote owner is treated as both a peer pickup and an offline override;
					// open-on-system is not overridden, and the cached CAPS summaries are updated
					// after the peer delete.
					if (!MovePeerCheckToLocalDB("DMP2P", parameters, pollResults.mCheck, ownerIsRemote, ownerIsRemote, false, ownerId, pollResults, true))
					{
						LogAlwaysToCSLog($"DMP2P: failed to saved P2P check from WS {ownerId} ", parameters);
						return PosCoreResult.Failed;
					}

					if (ShouldLog())
					{
						LogCheckSharingMsg($"DMP2P: Saved check picked up from WS {ownerId} ");
					}

					check = pollResults.mCheck.mCheckInfo.mChecks[0];
					return PosCoreResult.Success;
				}

				LogAlwaysToCSLog("DMP2P: did not find check ", parameters);
				return new PosCoreResult(EPosCoreResultIds.CheckNotFoundError);
			}
			catch (Exception e)
			{
				LogAlways("ReadCheckCAPSDown exception", e);
			}

			return new PosCoreResult(EPosCoreResultIds.GeneralError);
		}

		/// <summary>
		/// A CheckCloseTime of DateTime.MinValue means the check is open. Asking for an open check
		/// that is closed also forces it to be a local zombie, so it leaves the open list at once.
		/// Returns true, with pcr set, on a mismatch; an exception is logged and treated as no
		/// mismatch.
		/// </summary>
		private bool TestForOpenCloseMismatch(string context, CGwCheck check, bool openCheck, ref PosCoreResult pcr)
		{
			try
			{
				if (openCheck)
				{
					if (check.total.CheckCloseTime != DateTime.MinValue)
					{
						MakeCheckALocalZombieNow(ConvertUtils.CGwDruidToString(check.total.Guid));
						LogAlways($"{context} tried to pickup open check but check is closed [{check.total}]");
						pcr = new PosCoreResult(EPosCoreResultIds.CheckClosedError);
						return true;
					}

					return false;
				}

				if (check.total.CheckCloseTime == DateTime.MinValue)
				{
					LogAlways($"{context} tried to pickup closed check but check is open [{check.total}]");
					pcr = new PosCoreResult(EPosCoreResultIds.CheckOpenError);
					return true;
				}

				return false;
			}
			catch (Exception e)
			{
				LogAlways("TestForOpenCloseMismatch exception", e);
			}

			return false;
		}

		/// <summary>
		/// Same test for offline reads. For a remote owner the closed check is removed from the
		/// cached peer list and a rebuild is scheduled, instead of being made a local zombie.
		/// </summary>
		private bool OfflineTestForOpenCloseMismatch(string context, CGwCheck check, bool openCheck, ref PosCoreResult pcr, long ownerId, bool ownerWsIsRemote)
		{
			try
			{
				if (openCheck)
				{
					if (check.total.CheckCloseTime != DateTime.MinValue)
					{
						if (!ownerWsIsRemote)
						{
							MakeCheckALocalZombieNow(ConvertUtils.CGwDruidToString(check.total.Guid));
							LogAlways($"{context} tried to pickup local {ownerId} open check but check is closed [{check.total}]");
						}
						else
						{
							RemoveCheckFromCapsSummary(ownerId, check.total.Guid);
							ScheduleOpenCheckSluUpdate();
							LogAlways($"{context} tried to pickup remote {ownerId} open check but check is closed [{check.total}]");
						}

						pcr = new PosCoreResult(EPosCoreResultIds.CheckClosedError);
						return true;
					}

					return false;
				}

				if (check.total.CheckCloseTime == DateTime.MinValue)
				{
					LogAlways($"{context} tried to pickup closed check but check is open [{check.total}]");
					pcr = new PosCoreResult(EPosCoreResultIds.CheckOpenError);
					return true;
				}

				return false;
			}
			catch (Exception e)
			{
				LogAlways("TestForOpenCloseMismatch exception", e);
			}

			return false;
		}

		/// <summary>
		/// An empty or null round guid becomes null, which the comparer receives as is.
		/// </summary>
		private CGwDruid ConvertRoundGuid(string guid)
		{
			if (string.IsNullOrEmpty(guid))
			{
				return null;
			}

			return ConvertUtils.StringToCGwDruid(guid);
		}

		#endregion

		#region database

		/// <summary>
		/// Read check from local database only. This is done first as a cheap way of
		/// seeing if we already have the latest check data
		/// </summary>
		private bool ReadCheckFromLocalDB(ReadPickupCheckParameters parameters, out CGwCheck check)
		{
			check = null;

			CGwReadCheckReq req = new CGwReadCheckReq();
			req.mGuid = ConvertUtils.StringToCGwDruid(parameters.CheckGuid);
			req.mWorkstationDbId = (int) parameters.WorkstationId;
			req.mRevCtrDbId = (int) parameters.RvcDbId;
			req.mbIsOpenCheck = parameters.IsOpenCheck;

			//
			// Negate the open/closed check flag if our caller entered with a guid
			// that was not in the current check list, as we want to do another check
			// query db in case the passed guid was different due to recent post check.
			//
			req.mbNegateOpenFlagAndRereadIfChkNotFound = true;

			// Failure covers a handler error code, no check returned, or more than one check
			// returned.
			if (ReadSingleCheckfromLocalDb(mPostingInterface, req, out check).IsFailed)
			{
				LogAlways($"ReadCheckFromLocalDB failed to read check {parameters}");
				return false;
			}

			return true;
		}

		/// <summary>
		/// With setOpenOnSystem set, the read check is also marked open on this workstation with no
		/// overrides.
		/// </summary>
		private bool PickupCheckFromLocalDB(ReadPickupCheckParameters parameters, out CGwCheck check, bool setOpenOnSystem)
		{
			check = null;

			if (!ReadCheckFromLocalDB(parameters, out check))
			{
				return false;
			}

			if (!setOpenOnSystem)
			{
				return true;
			}

			return SetCheckOpenOnSystem(check, parameters, false, false, false);
		}

		/// <summary>
		/// On failure, check is an empty new CGwCheck rather than null. On success it is the only
		/// check in the response.
		/// </summary>
		PosCoreResult ReadSingleCheckfromLocalDb(PostingInterface postingInterface, CGwReadCheckReq req, out CGwCheck check)
		{
			check = new CGwCheck();
			PosCoreResult pcr;

			CGwReadCheckRsp res = new CGwReadCheckRsp();
			res = postingInterface.Handler.HandleReadCheckMessage(req);
			pcr = CheckReadSingleCheckResult(PosCoreResult.Success, res.mReturnCode, res.mChecks);
			if (pcr.IsFailed)
			{
				return pcr;
			}
			check = res.mChecks[0];
			return pcr;
		}

		/// <summary>
		/// Checks in order: the incoming result, the gateway return code, then exactly one check.
		/// Example: two checks returned gives ReadCheckInvalidResponseError.
		/// </summary>
		private PosCoreResult CheckReadSingleCheckResult(PosCoreResult result, CGwErrorCode returnCode, CGwCheck[] checks)
		{
			if (result.IsFailed)
			{
				return result;
			}
			if (returnCode != CGwErrorCode.EGW_RC_OK)
			{
				return PosCoreResult.GwErrorToResult(returnCode);
			}
			if (checks == null || checks.Length == 0)
			{
				return new PosCoreResult(EPosCoreResultIds.CheckNotFoundError);
			}
			if (checks.Length > 1)
			{
				return new PosCoreResult(EPosCoreResultIds.ReadCheckInvalidResponseError);
			}
			return PosCoreResult.Success;
		}

		/// <summary>
		/// Sets check open on system such this ws owns it. Must be called before local check write.
		/// Ok to call again to set check owner to self, if overrides specified then does not check that
		/// the, for example, a closed check is not open on system
		/// </summary>
		private bool SetCheckOpenOnSystem(CGwCheck check, ReadPickupCheckParameters parameters, bool overrideOffline, bool overrideOpen, bool pickupFromPeer)
		{
			// Passes no version, so the stored check version is not changed.
			return SetCheckOpenOnSystem(check, parameters, overrideOffline, overrideOpen, pickupFromPeer, null);
		}

		/// <summary>
		/// The first attempt passes isClosedCheck as the negation of IsOpenCheck. On
		/// CheckNotFoundError it retries once with that value inverted. After success the in-memory
		/// check's last workstation is set to this workstation.
		/// </summary>
		private bool SetCheckOpenOnSystem(CGwCheck check, ReadPickupCheckParameters parameters, bool overrideOffline, bool overrideOpen, bool pickupFromPeer, short? version)
		{
			WorkstationID otherWorkstationId;

			PosCoreResult pcr = SetCheckOpenOnSystem(null,
													 mPostingInterface,
													 parameters.RvcDbId,
													 parameters.CheckGuid,
													 !parameters.IsOpenCheck, // tell db opposite so it does not use and we don't have to retry
													 parameters.WorkstationId,
													 overrideOpen,
													 overrideOffline,
													 pickupFromPeer,
													 version,
													 out otherWorkstationId);


			if (pcr.IsFailed)
			{
				LogAlways($"SetCheckOpenOnSystem failed to set check open {pcr} {parameters.CheckGuid} {parameters.IsOpenCheck}");

				if (pcr.Id == EPosCoreResultIds.CheckNotFoundError)
				{
					// Users may occasionally open the wrong type of check, so try again with the open flag flipped

					pcr = SetCheckOpenOnSystem(null,
																 mPostingInterface,
																 parameters.RvcDbId,
																 parameters.CheckGuid,
																 parameters.IsOpenCheck,
																 parameters.WorkstationId,
																 overrideOpen,
																 overrideOffline,
																 pickupFromPeer,
																 version,
																 out otherWorkstationId);


					if (pcr.IsFailed)
					{
						LogAlways($"SetCheckOpenOnSystem failed after flipping open flag {pcr} {parameters.CheckGuid} {parameters.IsOpenCheck}");
					}
					else
					{
						LogAlways($"SetCheckOpenOnSystem succeeded after flipping open flag {pcr} {parameters.CheckGuid} {parameters.IsOpenCheck}");
					}
				}

				if (pcr.IsFailed)
				{
					return false;
				}
			}

			if (check.total.LastWorkstationID != (int)parameters.WorkstationId)
			{
				check.total.LastWorkstationID = (int)parameters.WorkstationId;
			}

			return true;
		}

		/// <summary>
		/// Sets a status bit on the check for each override used. Only when the previous owner is
		/// not local does it ask the write to add a CAPS reconciliation request: a placeholder
		/// waiting on the workstation, or an active response request. Returns whether a request was
		/// configured; with a local previous owner the bits stay set but false comes back.
		/// </summary>
		private bool SetCapsReconciliationRequired(TPWriteCheckOptions wco, CGwCheck check, bool overrideOffline, bool overrideOpen, bool pickupFromPeer, long previousOwnerWsId, bool placeHolderReq)
		{
			if (wco == null)
				return false;

			bool capsReconciliationRequired = false;

			if (overrideOffline)
			{
				capsReconciliationRequired = true;
				BitUtils.SetBit(check.total.Status, (byte)CGwStatusBits.ECheckOverridedOffline);
			}

			if (overrideOpen)
			{
				capsReconciliationRequired = true;
				BitUtils.SetBit(check.total.Status, (byte)CGwStatusBits.ECheckOverridedOpenOnSys);
			}

			if (pickupFromPeer)
			{
				capsReconciliationRequired = true;
				BitUtils.SetBit(check.total.Status, (byte)CGwStatusBits.ECheckPickedupFromPeer);
			}

			if (capsReconciliationRequired)
			{
				if (WorkstationIdIsLocal(previousOwnerWsId))
				{
					LogAlways($"Ignoring reconciliaton request as prev owner {previousOwnerWsId} is local - overrideOffline {overrideOffline} overrideOpen {overrideOpen} pickupFromPeer {pickupFromPeer}");
					return false;
				}

				wco.mAddCapsReconciliationRequest = true;
				wco.mPreviousOwnerWsId = (int)previousOwnerWsId;

				if (placeHolderReq)
				{
					wco.mReconciliationRequestMsgType = EMsgTypes.MSG_TYP_MTX_PREFIX_RECONCILIATION_REQ;
					wco.mReconciliationRequestState = ManagedRequestsUtils.RequestState.MR_OFFLINE_WAITING_ON_WS;

					LogCheckSharingMsg(() => {
						return $"Will add reconciliaton request placeholder - overrideOffline {overrideOffline} overrideOpen {overrideOpen} pickupFromPeer {pickupFromPeer}";
					});
				}
				else
				{
					wco.mReconciliationRequestMsgType = EMsgTypes.MSG_TYP_MTX_PREFIX_RECONCILIATION_RESPONSE_REQ;
					wco.mReconciliationRequestState = ManagedRequestsUtils.RequestState.MR_ACTIVE;

					LogAlways($"Will add reconciliaton request - overrideOffline {overrideOffline} overrideOpen {overrideOpen} pickupFromPeer {pickupFromPeer}");
				}
				return true;
			}

			return false;
		}


		private bool DeleteCheckFromLocalDB(string context, CGwDruid druid, int revCtrDbId, int wsID)
		{
			try
			{
				CGwRemoveCheckReq req = new CGwRemoveCheckReq();
				req.mCheckHandlingVersion = 1;
				req.mGuid = druid;
				req.mRevCtrDbId = revCtrDbId;
				req.mWorkstationDbId = wsID;
				req.mbIsOpenCheck = true; // Forcing delete from database

				CGwRemoveCheckRsp rsp = new CGwRemoveCheckRsp();
				// Sends the remove message to this host's own handler rather than through CAPS.
				var posCoreResult = mPostingInterface.SendLocally(EMsgTypes.MSG_TYP_CHECK_REMOVE_LOCAL, req, rsp, ref rsp.mReturnCode);

				if (posCoreResult.IsSuccess)
				{
					LogAlways($"{context} removed check {druid}");
					return true;
				}
				else
				{
					LogAlways($"{context} failed to remove check {druid} {posCoreResult}");
				}
			}
			catch (Exception e)
			{
				LogAlways("DeleteCheckFromLocalDB exception", e);
			}

			return false;
		}

		/// <summary>
		/// Clears the open-on-system mark by updating the check header with workstation id 0.
		/// </summary>
		private bool ClearOpenOnSystem(string context, CGwDruid druid)
		{
			try
			{
				CGwRsp rsp = new CGwRsp();
				CGwUpdateCheckHeaderReq req = new CGwUpdateCheckHeaderReq();
				req.mGuid = druid;
				req.mWorkstationDbId = 0;

				// A new request guid is generated for each header update.
				req.mRequestGuid = Guid.NewGuid();

				var posCoreResult = mPostingInterface.SendLocally(EMsgTypes.MSG_TYP_CHECK_HEADER_UPDATE, req, rsp, ref rsp.mReturnCode);

				if (posCoreResult.IsSuccess)
				{
					LogAlways($"{context} cleared open on system check {druid}");
					return true;
				}
				else
				{
					LogAlways($"{context} failed to clear open on system check{druid} {posCoreResult}");
				}
			}
			catch (Exception e)
			{
				LogAlways("ClearOpenOnSystem exception", e);
			}

			return false;
		}

		// P2P Calls out side of the post check queue

		/// <summary>
		/// Send point messages directly to old owner. 
		/// This bypasses the post check queue completely, which might not have been activated if a check is being pulled from a peer
		/// </summary>
		private bool DeleteCheckFromPreviousOwner(string context, ReadPickupCheckParameters parameters, long oldOwnerId)
		{
			try
			{
				mWsSet.GetClient(oldOwnerId);

				// Sends the delete straight to the old owner and waits up to P2PDeleteTimeoutSec
				// for it to complete.
				return Utils.DeleteWsCheck(ConvertUtils.StringToCGwDruid(parameters.CheckGuid), (int)parameters.RvcDbId, oldOwnerId, (int)parameters.WorkstationId, mWsSet,
					true, $"{context}: P2P Pickup by WS Id {parameters}", 
					mPostingInterface, mConfig.P2PDeleteTimeoutSec);
			}
			catch (Exception e)
			{
				LogAlways("DeleteCheckFromPreviousOwner exception {0}", e);
			}

			return false;
		}

		/// <summary>
		/// Polls every workstation in the set, and CAPS, within PollTimeoutSec; needCheckData
		/// chooses whether full check data is returned.
		/// </summary>
		private bool PollForCheck(ELogLevel level, bool needCheckData, ReadPickupCheckParameters parameters, Utils.PollForCheckPickupResults pollResults, string context)
		{
			return Utils.PollForCheck(level, mPostingInterface, mPostingInterface.RemoteEGatewayClient, (int)parameters.WorkstationId,
					needCheckData, parameters, pollResults, mWsSet, mWsSet.GetWorkstationList(), mConfig.PollTimeoutSec, context);

		}

		/// <summary>
		/// Polls only workstations that are not local to this host, because local check lists come
		/// from the local database.
		/// </summary>
		private bool PollForWsCheckLists(ELogLevel level, Utils.PollForCheckListResults pollResults, string context)
		{
			List<WorkstationID> all = mWsSet.GetWorkstationList();

			List<WorkstationID> remote = new List<WorkstationID>();

			foreach (WorkstationID wsId in all)
			{
				if (!WorkstationIdIsLocal(wsId.Value))
				{
					remote.Add(wsId);
				}
			}

			return Utils.PollForWsCheckLists(level, mPostingInterface,
					mPostingInterface.RemoteEGatewayClient, LocalWorkstationId(),
					pollResults, mWsSet, remote, mConfig.WsCheckListPollTimeoutSec, context);
		}

		#endregion

		#region CAPS

		/// <summary>
		/// Reads the remote gateway client's connection flag; an exception counts as disconnected.
		/// </summary>
		private bool CAPSConnectionUp()
		{
			bool isConnected = false;
			try
			{
				isConnected = mPostingInterface.RemoteEGatewayClient.Connected;
			}
			catch (Exception e)
			{
				LogAlways("CAPSConnectionUp exception", e);
			}

			return isConnected;
		}

		/// <summary>
		/// Sends a pickup request to CAPS with the given override and ownership flags, and returns
		/// CAPS's own result along with the owners, version flag, info text and pickup time it
		/// reports. Any failure to get a response, communication error or not, comes back as
		/// GwCapsCAPSIsDown, which ProcessCAPSHardErrors turns into DestinationNotAvailable.
		/// </summary>
		private CGwCAPSGetCheckResult PickupCheckFromCAPS(ReadPickupCheckParameters parameters, bool overrideOfflineWs, bool overrideOpenOnSystem, bool silentOverride, bool claimingOwnership,
			bool doNotNeedMRequests, bool mustAlreadyOwnCheck, out CGwReadCheckP2PRsp p2pCheck, out CGwCheck check, ref long currentOwnerWsId, ref long previousOwnerWsId, out string info,
			out bool capsIncrementedVersion, out DateTime lastCapsPickupTime)
		{
			check = null;
			p2pCheck = null;
			info = "";
			capsIncrementedVersion = false;
			lastCapsPickupTime = DateTime.MinValue;

			try
			{
				CGwPickupCAPSCheckReq req = new CGwPickupCAPSCheckReq();
				req.mGuid = ConvertUtils.StringToCGwDruid(parameters.CheckGuid);
				req.mWsId = (int)parameters.WorkstationId;
				req.mRevCtrDbId = (int)parameters.RvcDbId;
				req.mbIsOpenCheck = parameters.IsOpenCheck;
				req.mbOverrideOfflineWs = overrideOfflineWs;
				req.mbOverrideOpenOnSystem = overrideOpenOnSystem;
				req.mCheckHandlingVersion = 1;
				req.mbSilentOverride = silentOverride;
				req.mbClaimOwnership = claimingOwnership;
				req.mbDoNotNeedMRequests = doNotNeedMRequests;
				req.mbMustAlreadyOwnCheck = mustAlreadyOwnCheck;

				LogCheckSharingMsg(() => {return $"Reading check from CAPS - req {req}"; });

				CGwPickupCAPSCheckRsp res = new CGwPickupCAPSCheckRsp();

				var result = mPostingInterface.SendToCheckAndPosting(EMsgTypes.MSG_TYP_CHECK_PICKUP_FROM_CAPS, req, res, null);

				if (result.IsSuccess)
				{
					if (res.mCheck != null)
					{
						if (res.mCheck.mCheckInfo != null)
						{
							if (res.mCheck.mCheckInfo.mChecks[0] != null)
							{
								if (res.mCheck.mCheckInfo.mChecks[0].total != null)
								{
									check = res.mCheck.mCheckInfo.mChecks[0];

									if (ShouldLog())
									{
										LogCheckSharingMsg($"Read check from CAPS - req {req} rslt {res.mCapsResult} curr {res.mCurrentOwnerWsId} prev {res.mPreviousOwnerWsId} check {check.total}");
									}
								}
							}
						}
					}

					if (check == null)
					{
						LogAlways($"Did not read check from CAPS - req {req} rslt {res.mCapsResult} curr {res.mCurrentOwnerWsId} prev {res.mPreviousOwnerWsId}");
					}

					// These outputs are filled from the response whenever the request succeeded,
					// even when no check came back.
					currentOwnerWsId = res.mCurrentOwnerWsId;
					previousOwnerWsId = res.mPreviousOwnerWsId;
					p2pCheck = res.mCheck;
					capsIncrementedVersion = res.mbCapsIncrementedVersion;
					info = res.mInfo;
					lastCapsPickupTime = res.mLastCapsPickupTime;
					return res.mCapsResult;
				}

				if (PosCoreResult.IsCommuncationError(result))
				{
					LogAlwaysToCSLog("Cannot pickup from CAPS as CAPS down ", req);
					return CGwCAPSGetCheckResult.GwCapsCAPSIsDown;
				}

				LogAlwaysToCSLog($"Received error picking up from CAPS {result} ", req);
			}
			catch (Exception e)
			{
				LogAlways("GetCheckFromCAPS exception", e);
			}

			return CGwCAPSGetCheckResult.GwCapsCAPSIsDown;
		}

        /// <summary>
        /// A check arriving from CAPS may carry another workstation's ids. Each of the three id
        /// fields that is not local is rewritten to wsId, so the local database records this
        /// workstation.
        /// </summary>
        void SanityCheckWsIds(CGwCheck check, WorkstationID wsId)
		{
			if (check == null || check.total == null) // Caller problem
			{
				return;
			}

			if (!WorkstationIdIsLocal(check.workstationDbId))
			{
				LogAlways($"Changing non local check.workstationDbId {check.workstationDbId} to {wsId} for check {check.total}");
				check.workstationDbId = (int)wsId;
			}

			if (!WorkstationIdIsLocal(check.total.WorkstationID))
			{
				LogAlways($"Changing non local check.total.WorkstationID {check.total.WorkstationID} to {wsId} for check {check.total}");
				check.total.WorkstationID = (int)wsId;
			}

			if (!WorkstationIdIsLocal(check.total.LastWorkstationID))
			{
				LogAlways($"Changing non local check.total.LastWorkstationID {check.total.LastWorkstationID} to {wsId} for check {check.total}");
				check.total.LastWorkstationID = (int)wsId;
			}
		}

		/// <summary>
		/// Writes CAPS's copy into the local database, sets up any reconciliation request, and
		/// marks the check open on system for this workstation. If a local copy with the same check
		/// already exists, it is journaled, deleted and the copy written again once.
		/// </summary>
		private bool SaveCAPSCheckInLocalDB(string context, ReadPickupCheckParameters parameters, CGwReadCheckP2PRsp p2pCheck, CGwCheck check, bool overrideOffline, bool overrideOpen, bool pickupFromPeer, 
											long previousOwnerWsId)
		{
			try
			{
				SanityCheckWsIds(check, parameters.WorkstationId);

				// The version is raised before the write, and the in-memory check keeps the raised
				// version even when the write fails.
				check.total.version++;

				TPWriteCheckOptions wco = new TPWriteCheckOptions();

				SetCapsReconciliationRequired(wco, check, overrideOffline, overrideOpen, pickupFromPeer, previousOwnerWsId, false);
				// With this set, an existing local check makes the copy fail with
				// CheckAlreadyExists, which leads to the delete-and-retry below, instead of being
				// overwritten.
				wco.mReturnErrorIfCheckExists = true;

				PosCoreResult result = mPostingInterface.CopyCheckToLocalDatabase(p2pCheck, (int)parameters.WorkstationId, null, wco);

				if (result.IsFailed)
				{
					if (result.Id == EPosCoreResultIds.EPOSCoreResultCheckAlreadyExistsInDbError) // Possible as we may have a local check for an RVC we are logged on that is now on the CAPS
					{
						LogAlways($"Failed to save CAPS check as same check already exists {context} {parameters} CAPS CHECK {check.total}");


						// Journals the local copy before it is deleted, because it can no longer
						// be read afterwards.
						LogLocalRedundantCheckDiscarded(parameters, REASON_INVALID_TAX_CONFIGURATION);

						if (!DeleteCheckFromLocalDB(context, check.total.Guid, check.total.RevCtrDbId, (int)parameters.WorkstationId))
						{
							LogAlways($"Could not delete local redundant check {context} {parameters} CAPS CHECK {check.total}");
							return false;
						}

						result = mPostingInterface.CopyCheckToLocalDatabase(p2pCheck, (int)parameters.WorkstationId, null, wco);

						if (result.IsFailed)
						{
							LogAlways($"Could not save CAPS check after deleting redundant local check {context} {result} {parameters} CAPS CHECK {check.total}");
							return false;
						}
						else
						{
							LogAlways($"Saved CAPS check after deleting redundant local check {context} {parameters}");
						}
					}
					else
					{
						LogAlways($"General error saving CAPS check {context} {result} {check}");
						return false;
					}
				}

				if (!SetCheckOpenOnSystem(check, parameters, overrideOffline, overrideOpen, pickupFromPeer))
				{
					LogAlways($"Failed to set CAPS check open on system locally {context} {result} {check}");
					return false;
				}

				return true;
			}
			catch (Exception e)
			{
				LogAlways("SaveCAPSCheckInLocalDB exception", e);
			}

			return false;
		}

		// Copies a peer check to the local database, sets it open on system and removes it from the previous owner.
		// Used for pickup and pickup override from another ws.
		private bool MovePeerCheckToLocalDB(string context, ReadPickupCheckParameters parameters, CGwReadCheckP2PRsp peerCheck, bool pickupFromPeer, bool overrideOffline, 
											bool overrideOpen, long previousOwnerWsId, Utils.PollForCheckPickupResults pollResults, bool updateCapsSummaryData)
		{
			// Tracks whether lazy playback was paused here, so finally resumes only a pause this
			// method made.
			bool resumeSaved = false;
			try
			{
				CGwCheck wsCheck = peerCheck.mCheckInfo.mChecks[0];

				// The version is raised and the pickup time cleared on the in-memory copy before
				// it is written.
				wsCheck.total.version++;

				wsCheck.total.PickupTime = DateTime.MinValue;

				TPWriteCheckOptions wco = new TPWriteCheckOptions();
				bool reconciliationRequired = false;
				// A placeholder request is used when the poll found no redundant checks; otherwise
				// an active reconciliation request is written.
				bool reconciliationRequestPlacehoderPresent = !pollResults.RedundantChecksFound();
				reconciliationRequired = SetCapsReconciliationRequired(wco, wsCheck, overrideOffline, overrideOpen, pickupFromPeer, previousOwnerWsId, reconciliationRequestPlacehoderPresent);

				// Avoid db contention on big batch operation like copying an entire check
				if (reconciliationRequired)
				{
					resumeSaved = PauseLazyPlayback();
				}

				wco.mReturnErrorIfCheckExists = true;

				// When the owner is local, the check is already in this database, so only the
				// open-on-system step below applies.
				if (pickupFromPeer)
				{
					PosCoreResult copyResult = mPostingInterface.CopyCheckToLocalDatabase(peerCheck, 
						(int)parameters.WorkstationId, 
						null, wco);

					if (copyResult.IsFailed)
					{
						if (copyResult.Id == EPosCoreResultIds.EPOSCoreResultCheckAlreadyExistsInDbError) // Possible as we may have a local check for an RVC we are logged on that is now on the CAPS
						{
							LogAlways($"{context}: Failed to save P2P check as same check already exists {parameters} P2P CHECK {wsCheck.total}");

							LogLocalRedundantCheckDiscarded(parameters, "Peer check is preferred to local check");

							if (!DeleteCheckFromLocalDB(context, wsCheck.total.Guid, wsCheck.total.RevCtrDbId, (int)parameters.WorkstationId))
							{
								LogAlways($"{context}: Could not delete local redundant check {parameters} P2P CHECK {wsCheck.total}");
								return false;
							}

							copyResult = mPostingInterface.CopyCheckToLocalDatabase(peerCheck, (int)parameters.WorkstationId, null, wco);

							if (copyResult.IsFailed)
							{
								LogAlways($"{context}: Could not save P2P check after deleting redundant local check {copyResult} {parameters} P2P CHECK {wsCheck.total}");
								return false;
							}
							else
							{
								LogAlways($"{context}: Saved P2P check after deleting redundant local check {parameters}");
							}
						}
						else
						{
							LogAlways($"{context}: General error saving P2P check {parameters} {wsCheck.total}");
							return false;
						}
					}
				}

				string guid = ConvertUtils.CGwDruidToString(wsCheck.total.Guid);
				// A search by check number may have no guid; the guid of the peer's check is then
				// stored on the parameters for the open-on-system call and the peer delete.
				if (parameters.CheckGuid == null)
				{
					parameters.CheckGuid = guid;
				}
				else
				{
					if (guid != parameters.CheckGuid)
					{
						LogAlways($"{context}: P2P check guid mismatch {parameters} {wsCheck.total}");
					}
				}

				short? version = wsCheck.total.version;

				if (!SetCheckOpenOnSystem(wsCheck, parameters, overrideOffline, overrideOpen, pickupFromPeer, version))
				{
					LogAlways($"{context}: Failed to set P2P check open {parameters} {wsCheck.total}");
					return false;
				}

				// Flushes the posting database buffer before the previous owner is asked to
				// delete, so the local copy is written first.
				DbUtils.FlushBuffer(mPostingInterface.PostingDbSettings);

				bool deletedFromPreviousOwner = true;

				if (pickupFromPeer)
				{
					LogCheckSharingMsg(() =>
					{
						return $"{context}: Deleting P2P check on previous owner {previousOwnerWsId} {parameters}";
					});

					if (!DeleteCheckFromPreviousOwner(context, parameters, previousOwnerWsId))
					{
						LogAlways($"{context}: Failed to delete P2P check on previous owner {previousOwnerWsId} {parameters} {wsCheck.total} failed");
						deletedFromPreviousOwner = false;
					}
				}

				// The peer delete failed and only a placeholder was written, so it is turned into
				// an active reconciliation request.
				if (!deletedFromPreviousOwner && reconciliationRequired && reconciliationRequestPlacehoderPresent)
				{
					if (ManagedRequestsUtils.ConvertRequestUpdateState(mPostingInterface.PostingDbSettings, wco.mReconciliationRequestGuid,
						EMsgTypes.MSG_TYP_MTX_PREFIX_RECONCILIATION_RESPONSE_REQ, ManagedRequestsUtils.RequestState.MR_ACTIVE))
					{
						LogAlways($"{context}: Coverted placeholder {wco.mReconciliationRequestGuid} to reconciliation request {parameters}");
					}
					else
					{
						LogAlways($"{context}: Failed to covert placeholder {wco.mReconciliationRequestGuid} to reconciliation request {parameters}");
					}
				}

				// Only after a successful peer delete is the check removed from the cached peer
				// list.
				if (pickupFromPeer && deletedFromPreviousOwner && updateCapsSummaryData)
				{
					RemoveCheckFromCapsSummary(previousOwnerWsId, ConvertUtils.StringToCGwDruid(parameters.CheckGuid));
				}

				return true;
			}
			catch (Exception e)
			{
				LogAlways("MovePeerCheckToLocalDB exception", e);
			}
			finally
			{
				ResumeLazyPlayback(resumeSaved);
			}

			return false;
		}

		/// <summary>
		/// Returns true only if lazy playback was running and paused within 10000 ms.
		/// </summary>
		private bool PauseLazyPlayback()
		{
			bool paused = false;

			try
			{
				if (LazyPlaybackJob.Instance.IsRunning && LazyPlaybackJob.Instance.PauseJob(10000))
				{
					return true;
				}
			}
			catch (Exception e)
			{
				LogAlways("PauseLazyPlayback exception", e);
			}

			return paused;
		}

		private void ResumeLazyPlayback(bool paused)
		{
			try
			{
				if (paused)
				{
					LazyPlaybackJob.Instance.ResumeJob();
				}
			}
			catch (Exception e)
			{
				LogAlways("ResumeLazyPlayback exception", e);
			}
		}
		#endregion

		/// <summary>
		/// Outputs are written only when CAPS data has an entry for that workstation; otherwise
		/// they keep the caller's values and false comes back.
		/// </summary>
		public bool SetCheckSummaryData(int ownerId, ref bool ownerWorkstationOffline, ref bool isOtherService)
		{
			try
			{
				lock (mDataLock)
				{
					CGwCAPSWsCheckSummary wsCheckSumm = GetCAPSWsState(ownerId);

					if (wsCheckSumm != null)
					{
						ownerWorkstationOffline = wsCheckSumm.mOfflineToCaps;
						isOtherService = wsCheckSumm.mIsOtherService;

						return true;
					}
				}
			}
			catch (Exception e)
			{
				LogAlways("SetCheckSummaryData exception", e);
			}

			return false;
		}

		/// <summary>
		/// Returns the first entry for the workstation; callers hold mDataLock.
		/// </summary>
		private CGwCAPSWsCheckSummary GetCAPSWsState(long wsId)
		{
			if (mCapsCheckData != null && mCapsCheckData.mSummaryData != null)
			{
				foreach (CGwCAPSWsCheckSummary wcs in mCapsCheckData.mSummaryData)
				{
					if (wcs.mChecks != null && wcs.mChecks.mWorkstationDbId == wsId)
					{
						return wcs;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Writes the flag on every cached entry whose workstation is not local.
		/// PollCAPSForCheckData passes false when it sees CAPS disconnect.
		/// </summary>
		private void UpdateNonLocalOfflineToCapsState(bool newState)
		{
			lock (mDataLock)
			{
				if (mCapsCheckData != null && mCapsCheckData.mSummaryData != null)
				{
					foreach (CGwCAPSWsCheckSummary wcs in mCapsCheckData.mSummaryData)
					{
						if (wcs.mChecks != null && !WorkstationIdIsLocal(wcs.mChecks.mWorkstationDbId))
						{
							wcs.mOfflineToCaps = newState;
						}
					}
				}
			}
		}

		/// <summary>
		/// Clears the request flag, rebuilds and publishes the list, and repeats if
		/// ScheduleOpenCheckSluUpdate set the flag during the rebuild. The job flag is cleared when
		/// no new request came in, after twelve rebuilds in a row, or on an exception.
		/// </summary>
		private void UpdateOpenCheckSLU()
		{
			try
			{			
				int count = 0;
				while (true)
				{
					lock(mDataLock)
					{ 
						mUpdateOpenCheckSLUUI = false;
					}

					UpdateCheckData();

					lock (mDataLock)
					{
						if (!mUpdateOpenCheckSLUUI)
						{
							mUpdateOpenCheckSLUUIUpdateCounter++;
							mUpdateOpenCheckSluJobActive = false;
							break;
						}
						else
						{
							LogAlways($"UpdateOpenCheckSLU running again {count}");
							// Example: each repeat tests count before increasing it, so the break
							// comes when count reaches 11, after twelve rebuilds in all.
							if (count++ > 10)
							{
								LogAlways("Excessive UpdateOpenCheckSLU updates");
								mUpdateOpenCheckSluJobActive = false;
								break;
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				LogAlways("UpdateOpenCheckSLU exception", e);
				lock (mDataLock)
				{
					mUpdateOpenCheckSluJobActive = false;
				}
			}
		}

		/// <summary>
		/// DateTime.MinValue makes the elapsed time huge, so the next timer run finds nextPollSecs
		/// below zero and polls.
		/// </summary>
		private void PollCapsAsap()
		{
			mLastCapsPollTime = DateTime.MinValue;
		}

		/// <summary>
		/// Called every 5 s by the timer job. Example: interval 120 s and 30 s since the last poll
		/// gives 90, so no poll. A successful poll sets the longer up interval and clears the
		/// offline prompt mark; a failed one sets the shorter down interval.
		/// </summary>
		private void RefreshCAPSCheckDataPeriodically()
		{
			TimeSpan ts = DateTime.UtcNow - mLastCapsPollTime;
			int nextPollSecs = mCapsPollTimeoutSecs - (int)ts.TotalSeconds;

			if (nextPollSecs > 0)
			{
				Log(ELogLevel.DebugLevel0, $"Will poll caps in {nextPollSecs} seconds");
				return;
			}

			if (PollCAPSForCheckData("Timer"))
			{
				mCapsPollTimeoutSecs = mConfig.CapsUpPollInterval;
				mUserNaggedBeforeOfflinePickup = false;
			}
			else
			{
				mCapsPollTimeoutSecs = mConfig.CapsDownPollInterval;
			}
		}

		/// <summary>
		/// The poll time is set first, so a failure also waits the full interval. The first poll
		/// that finds CAPS disconnected clears the offline flags on peer entries, schedules a
		/// rebuild and clears the cached version, so the next CAPS data is treated as new. When
		/// connected, it sends the version it holds, and the data is processed under mDataLock.
		/// </summary>
		private bool PollCAPSForCheckData( string context )
		{
			try
			{
				LogCheckSharingMsg(() => {
					return $"{context} polling caps now";
				});

				mLastCapsPollTime = DateTime.UtcNow;

				if (!mCheckNotifyIsInitialized)
				{
					return false;
				}

                if ( !CAPSConnectionUp() )
				{
					if (!mCapsGoneOffline)
					{
						mCapsGoneOffline = true;

						UpdateNonLocalOfflineToCapsState(false);
						ScheduleOpenCheckSluUpdate();
						mCapsCheckData.mVersion = ""; // Force refresh
					}

					return false;
				}

				// Ask CAPS for check data

				CGwGetCAPSCheckDataReq req = new CGwGetCAPSCheckDataReq();
				req.mWsId = LocalWorkstationId();
				if (mCapsCheckData != null)
				{
					req.mCurrentVersion = mCapsCheckData.mVersion;
				}

				CGwGetCAPSCheckDataRsp res = new CGwGetCAPSCheckDataRsp();

				var result = mPostingInterface.SendToCheckAndPosting(EMsgTypes.MSG_TYP_CHECK_SHARE_GET_CHECK_DATA_REQ, req, res, null);

				lock (mDataLock)
				{
					if (result.IsFailed)
					{
						Log(ELogLevel.ELL_GENERAL_ERROR, $"Failed to get CAPS check summary {result}");
						return false;
					}

					mCapsGoneOffline = false;
					return ProcessCapsCheckList("Poll", res, "Poll");
				}
			}
			catch (Exception e)
			{
				LogAlways("RefreshCAPSCheckData exception", e);
			}

			return false;
		}

		/// <summary>
		/// CAPS pushes its check list; it is processed under mDataLock the same way as a poll
		/// response. Notified is returned even when the repository is not started or an exception
		/// occurs.
		/// </summary>
		public EventNotifyStatus HandleCapsCheckListChangeEvent(CapsCheckListChangeEventNotify capsCheckListChangeEventNotify, EGatewayAppParams appParams)
		{
			try
			{
				lock (mDataLock)
				{
					if (!mCheckNotifyIsInitialized)
					{
						LogAlways($"Ignoring caps check list event from {appParams.GetReadableServiceHostInfo()} as check repository not started");
						return EventNotifyStatus.Notified;
					}

					ProcessCapsCheckList("Event", capsCheckListChangeEventNotify.mCapsCheckData,
						appParams.GetReadableServiceHostInfo());
				}
			}
			catch (Exception e)
			{
				LogAlways("HandleCapsCheckListChangeEvent exception", e);
			}

			return EventNotifyStatus.Notified;
		}

		/// <summary>
		/// Caller holds mDataLock. Data with an empty version is rejected. Valid data counts as a
		/// CAPS update and resets the poll timer. An unchanged version only runs zombie management;
		/// a new version replaces the cached data and schedules a rebuild.
		/// </summary>
		private bool ProcessCapsCheckList(string context, CGwGetCAPSCheckDataRsp capsCheckData, string sourceInfo)
		{
			try
			{
				if (capsCheckData == null || string.IsNullOrEmpty(capsCheckData.mVersion))
				{
					Log(ELogLevel.ELL_GENERAL_ERROR, $"CAPS data from {sourceInfo} not valid {context}");
					return false;
				}

				mCapsUpdateCounter++;

				mTimeCapsDataLastReceived = DateTime.UtcNow;

				mLastCapsPollTime = mTimeCapsDataLastReceived;

				if (mCapsCheckData != null && mCapsCheckData.mVersion == capsCheckData.mVersion)
				{
					LogCheckSharingMsg(() => {
						return $"No change in CAPS data from {sourceInfo} {mCapsCheckData.mVersion} {context}";
					});

					if (ManageZombies())
					{
						LogCheckSharingMsg(() => {
							return $"Timer detected zombie change {context}";
						});

						ScheduleOpenCheckSluUpdate();
					}

					return true;
				}

				mCapsCheckData = capsCheckData;

				LogCheckSharingMsg(()=>
				{
					return $"Received updated CAPS data from {sourceInfo} {mCapsCheckData.mVersion} {context}";
				});

				ScheduleOpenCheckSluUpdate();

				return true;
			}
			catch (Exception e)
			{
				LogAlways($"ProcessCapsCheckList exception {context}", e);
			}

			return false;
		}

		/// <summary>
		/// Sets the request flag and queues a job only if none is active. Requests made while a job
		/// runs are picked up by its next pass in UpdateOpenCheckSLU, not by a second job.
		/// </summary>
		private void ScheduleOpenCheckSluUpdate(int delay)
		{
			try
			{
				lock (mDataLock)
				{
					mUpdateOpenCheckSLUUI = true;

					if (mUpdateOpenCheckSluJobActive)
					{
						LogAlways($"ScheduleOpenCheckSluUpdate - job already active");
						return;
					}

					LogCheckSharingMsg(() => {
						return $"ScheduleOpenCheckSluUpdate - job queued";
					});

					mUpdateOpenCheckSluJobActive = true;

					mUpdateOpenCheckSluJob = JobProcessor.QueueJob(new UpdateOpenCheckSluJob(this, delay));
				}
			}
			catch (Exception e)
			{
				LogAlways("ScheduleOpenCheckSluUpdate exception", e);
			}
		}

		/// <summary>
		/// Reads the check's posting queue from the local handler; true when any entry is in
		/// MR_OFFLINE_WAITING_ON_WS. Read errors count as false.
		/// </summary>
		private bool HasCheckBeenSentToCaps(CGwDruid guid, int revCtrDbId)
		{
			try
			{
				CGwReadCheckP2PRsp checkInfo = new CGwReadCheckP2PRsp();
				CGwReadCheckReq req = new CGwReadCheckReq();

				req.mGuid = guid;
				req.mRevCtrDbId = revCtrDbId;

				var posCoreResult = mPostingInterface.SendLocally(EMsgTypes.MSG_TYP_CHECK_READ, req, checkInfo, ref checkInfo.mReturnCode);

				if (posCoreResult.IsSuccess)
				{
					foreach (CGwMRequestEntry entry in checkInfo.mPostingQueueData)
					{
						if (entry.mReqState == (int)ManagedRequestsUtils.RequestState.MR_OFFLINE_WAITING_ON_WS)
						{
							return true;
						}
					}
				}
			}
			catch (Exception e)
			{
				LogAlways("HasCheckBeenSentToCaps exception", e);
			}

			return false;
		}

		/// <summary>
		/// Callback for the P2P find handler. It reports whether CAPS is connected and returns null
		/// as the round guid.
		/// </summary>
		public string GetLastKnownCapsRoundGuid( CGwDruid lastKnownCapsRoundGuid, out bool onlineToCaps )
		{
			onlineToCaps = CAPSConnectionUp();
			return null;
		}

		/// <summary>
		/// Sends the dedicated set-open-on-system message so the workstation holding the check
		/// comes back. Return codes for no matching check or a failed set are turned into
		/// CheckNotFoundError and CheckOpenedException even when the send succeeded. The version is
		/// only written when one is passed.
		/// </summary>
		private PosCoreResult SetCheckOpenOnSystem(IAppOfflineInfo info,
												   PostingInterface postingInterface,
												   RevCtrID rvcId,
												   string checkGuid,
												   bool isClosedCheck,
												   WorkstationID myWorkstationId,
												   bool overrideOpenOnSystem,
												   bool overrideOwnedByOfflineUws,
												   bool pickedUpFromPeer,
												   short? version,
												   out WorkstationID otherWorkstationId)
		{
			otherWorkstationId = new WorkstationID();

			CGwSetOpenOnSystemReq req = new CGwSetOpenOnSystemReq();
			req.mRevCtrDbId = (int)rvcId;
			req.mWorkstationDbId = (int)myWorkstationId;
			req.mGuid = ConvertUtils.StringToCGwDruid(checkGuid);
			req.mClosed = isClosedCheck;
			req.mOverrideOpen = overrideOpenOnSystem;
			req.mOverrideOwned = overrideOwnedByOfflineUws;
			req.mSetCheckOverrideBit = false;
			req.mPickedUpFromPeer = pickedUpFromPeer;

			if (version != null)
			{
				req.mSetVersion = true;
				req.mVersion = (short)version;
			}

			CGwOpenOnSystemResp res = new CGwOpenOnSystemResp();

			// A dedicated message is used as we need the workstation info returned
			EMsgTypes msgType = EMsgTypes.MSG_TYP_SHARE_LOCAL_SET_CHECK_OPEN_ON_SYS;

            PosCoreResult pcr = postingInterface.SendLocally(msgType, req, res, ref res.mReturnCode);

			if (pcr.IsSuccess)
			{
				otherWorkstationId = new WorkstationID(res.mWorkstationDbId);

				if (res.mReturnCode == CGwErrorCode.EGW_RC_MATCHING_CHECK_NOT_FOUND)
				{
					pcr = new PosCoreResult(EPosCoreResultIds.CheckNotFoundError);
				}
				else if (res.mReturnCode == CGwErrorCode.EGW_RC_CHK_SETCHECKOPEN_FAILED)
				{
					pcr = new PosCoreResult(EPosCoreResultIds.CheckOpenedException);
				}
			}
			else if (pcr.HasId && pcr.Id == EPosCoreResultIds.DataStoreReadCheckNotFoundError)
			{
				pcr = new PosCoreResult(EPosCoreResultIds.CheckNotFoundError);
			}

			return pcr;
		}

		private void LogLocalRedundantCheckDiscarded(ReadPickupCheckParameters parameters, string reason)
		{
			try
			{
				CGwCheck localCheckToBeDeleted;
				string dummy;

				// The local copy must be read before DeleteCheckFromLocalDB removes it, which is
				// why callers run this first.
				if (!ReadCheckFromLocalDB(parameters, out localCheckToBeDeleted))
				{
					LogAlways($"Could not create local redundant check discarded journal entry as could not read check from DB {parameters} {reason}");
					return;
				}

				CGwCheckTotal total = localCheckToBeDeleted.total;
				Utils.LogRedundantCheckDiscarded(reason, total.CheckNumber, total.Guid, total.RevCtrDbId, total.EmployeeID, total.SubTotal, total.LastWorkstationID, total.CheckOpenTime, mPostingInterface, out dummy);
				LogAlwaysToCSLog($"Redundant check journal journal text {dummy}");
			}
			catch (Exception e)
			{
				LogAlways("LogLocalRedundantCheckDiscarded exception", e);
			}
		}

		/// <summary>
		/// For each CAPS other-check, the copy with the newer order status version is kept, with
		/// ties going to CAPS. Local other-checks that CAPS did not send are not added. If there
		/// are no local other-checks, the list is left as it is.
		/// </summary>
		void MergeLocalOtherChecksWithCapsList()
		{
			if (mOpsLocalChecks != null && mOpsLocalChecks.mOtherSummaries != null && mOpsLocalChecks.mOtherSummaries.Any())
			{
				List<CGwCheckSummary> otherSummaries = new List<CGwCheckSummary>();

				foreach (CGwCheckSummary capsCheck in OtherCheckSummaries)
				{
					CGwCheckSummary localCheck = mOpsLocalChecks.mOtherSummaries.FirstOrDefault(check => check.mGuid == capsCheck.mGuid);

					if (localCheck != null)
					{
						// This could happen if the local ws uses an rvc controlled by another ws.
						// The change in status could be more recent in the local other list if sync is slow.

						if (capsCheck.mOrderStatusVersion >= localCheck.mOrderStatusVersion)
						{
							otherSummaries.Add(capsCheck);
						}
						else
						{
							otherSummaries.Add(localCheck);
						}
					}
					else
					{
						otherSummaries.Add(capsCheck);
					}
				}

				OtherCheckSummaries = otherSummaries;
			}
		}
	}
}
