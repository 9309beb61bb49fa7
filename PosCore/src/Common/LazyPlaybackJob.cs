using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.ServiceProcess;
using System.Threading;
using Elmetor.PosCore.DataStore;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.LES.EGateway;
using Elmetor.LES.EGateway.EGatewayClient;
using SimphonyUtilities;
using SimphonyUtilities.Settings;
using Elmetor.PosCore.Common.Classes;
using Elmetor.PosCore.Text;
using Elmetor.PosCore.Business.Preferences;
using SimphonyUtilities.Common;
using SimphonyUtilities.ExceptionManagement;
using SimphonyUtilities.CPCPlatform;


namespace Elmetor.PosCore.Common
{
    public sealed class LazyPlaybackJob
    {
        private static readonly object _singletonLock = new object();
        private static LazyPlaybackJob _instance = null;

        private Thread _workerThread;
        private AutoResetEvent _waitEvent                        = new AutoResetEvent(true);       // Start with true so that the initial wait on startup doesnt block.
        private volatile bool _threadRunning                     = true;
        private bool _disableLazyPlaybackJob                     = false;
        private bool _pauseFlag                                  = false;

        private int mLazyPlaybackIntervalTime                    = GetConfigIntValue("WSLazyPlaybackInterval", 10) * 1000;
        
        private static PostingInterface                 mPostingInterface               = null;
        private static Elmetor.EGatewayHandlerCommon.PlaybackManagedRequestsUtils mPlaybackManagedRequestsUtils = null;
        private static bool                             mPostingResourceError           = false;
        private static DatabaseSettings                 mDbSettings                     = null;
        private static EGatewayClientWS                 mEGatewayClient                 = null;
        private readonly object                         _threadBlocker                  = new object();
        private static int _callProtector                               = 0;
        private const int LOCK_ACQUISITION_WAIT_TIME = 10; 

        private LazyPlaybackJob()
        {
            _disableLazyPlaybackJob = Elmetor.LES.MWS.Utils.AppSettings.GetInstance().GetValue(AppSettingsKeyConstants.DEBUG_DISABLE_LAZY_PLAYBACK_JOB) == "true";

            // check if there is a thread disabling mechanism affecting this thread. In that case, disable processing as well.
            if (ThreadTracker.ThreadDisabled("LazyPlaybackJob"))
            {
                _disableLazyPlaybackJob = true;
            }

            // we dont have a HandleException since at this point the environment seems to be still uninitialized.
            _workerThread = new Thread(this.RunThread);
            _workerThread.Name = "Ops Lazy Play Back";
        }

        public static PostingInterface PostingInterface
        {
            get
            {
                return mPostingInterface;
            }
        }

        
        public bool IsRunning
        {
            get
            {
                return mPostingInterface != null;
            }
        }

        public static LazyPlaybackJob Instance
        {
            get
            {
                lock (_singletonLock)
                {
                    if (_instance == null)
                    {
                        _instance = new LazyPlaybackJob();
                    }
                    return _instance;
                }
            }
        }

        public static int GetConfigIntValue(string name,
           int defaultValue)
        {
            int rv = 0;
            // Clamp to default if HMD registry value does not exist
            rv = EGatewayEnvironment.Instance.GetIntConfigValue(name, defaultValue);
            rv = RegistryUtils.GetPosClientIntValue(name, rv);
            return rv;
        }

        private void RunThread()
        {
            ThreadTracker.RunThread("LazyPlaybackJob", () => { DoRunThread(); });
        }

        private void DoRunThread()
        {
            while (_threadRunning)
            {
                _waitEvent.WaitOne(mLazyPlaybackIntervalTime, false);
                ThreadTracker.RunWork("LazyPlaybackJob", () => { RunWork(); });
            }
        }

        private void RunWork()
        {
            // Synchronization of the threads if they concurrently run
            //
            lock (_threadBlocker)
            {
                StopwatchExtensions.TimeThisActivity(() => Run());
            }
        }

        private void Run()
        {
            if (_threadRunning)
            {
                try
                {
                    if (!_disableLazyPlaybackJob && !_pauseFlag)
                    {
                        bool postingResourceError = false;
                        Elmetor.LES.EGateway.EGatewayDefs.EGatewayRC rc = Elmetor.LES.EGateway.EGatewayDefs.EGatewayRC.RC_OK;
                        StopwatchExtensions.TimeThisActivity(() => mPlaybackManagedRequestsUtils.PlaybackManagedRequests(ref _pauseFlag, ref postingResourceError, -1, ref rc));
                        if (postingResourceError)
                        {
                            mPostingResourceError = true;
                        }
                    }
                }
                catch (Exception) { }
            }
        }

        public static bool GetPostingResourceError()
        {
            bool rv = mPostingResourceError;
            // Clear the Error
            mPostingResourceError = false;
            return rv;
        }

        public static LazyPlaybackJob StartJob(PostingInterface postingInterface,
                                               Elmetor.EGatewayHandlerCommon.ManagedRequestsUtils.DelegatePostingFailure postingFailureDelegate)
        {
            LazyPlaybackJob instance = LazyPlaybackJob.Instance;
            if (System.Threading.Interlocked.Increment(ref _callProtector) == 1)
            {
                mPostingInterface = postingInterface;
                mPlaybackManagedRequestsUtils = new Elmetor.EGatewayHandlerCommon.PlaybackManagedRequestsUtils(postingFailureDelegate, false, postingInterface.PostingDbSettings, SendRequest);
                mDbSettings = postingInterface.PostingDbSettings;
                mEGatewayClient = postingInterface.RemoteEGatewayClient;
                instance._workerThread.Start();
            }
            return instance;
        }

        public void StopJob()
        {
            try
            {
                _threadRunning = false;
                _waitEvent.Set();	// wake the worker thread immediately without waiting for the interval
                // Wakes the thread only once - before this method returns, another thread may make another call to eventwaithandle.set()
                _workerThread.Join(mLazyPlaybackIntervalTime * 1);
                _waitEvent.Close();
            }
            catch (Exception e)
            {
                CoreLogging.LogAlways(e.Message);
            }
        }

        public bool PauseJob(int waitTimeMs)
        {
            if (waitTimeMs <= 0)
            {
                throw new ArgumentOutOfRangeException(Elmetor.PosCore.Text.PosCoreTransText.Text.GetString(Elmetor.Ops.PosCoreText.EErrorsIds.kArgOutOfRange));
            }
            _pauseFlag = true;

            bool isThreadLockAcquired = false;
            for (int waitTime = 0; (!isThreadLockAcquired && (waitTimeMs > waitTime)); waitTime += LOCK_ACQUISITION_WAIT_TIME)
            {
                // Its possible that the worker thread is blocked on another resource, in such a case 
                // it cannot release the lock, so retrying until the wait time elapses, waiting for the thread to release the lock.
                isThreadLockAcquired = Monitor.TryEnter(this._threadBlocker);
                Thread.Sleep(LOCK_ACQUISITION_WAIT_TIME);
            }
            if (!isThreadLockAcquired)
            {
                _pauseFlag = false;
            }
            return isThreadLockAcquired;

        }

        public void ResumeJob()
        {
            _pauseFlag = false;
            try
            {
                Monitor.Exit(_threadBlocker);
            }
            catch (Exception ex)
            {
                CoreLogging.LogAlways(ex);
            }
            _waitEvent.Set();
        }

        public static byte[] GetWSPublicKeyByID(int iClientID)
        {
            // Always return null, so that the code will find its own keypair
            return null;
        }

        static private Elmetor.LES.EGateway.EGatewayDefs.EGatewayRC
        SendRequest(
            long peerServiceID,
            Elmetor.LES.EGateway.NetDatagram dgIn,
            out Elmetor.LES.EGateway.NetDatagram dgOut)
        {
            int msgType = dgIn.mMsgType;
            dgOut = null;
            EGatewayClientWS client = mEGatewayClient;

            try
            {
                if ((int)Elmetor.LES.EGateway.EMsgTypes.MSG_POST_FAILURE_CHECK_LOCALLY == msgType)
                {

                    string rootFolder = new Uri(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase)).LocalPath;

                    EGatewayAppParams param = new Elmetor.LES.EGateway.EGatewayAppParams(Elmetor.LES.MWS.SystemServices.SimphonyLoggingEGWDelayed.SimphonyLogger,
                                                                                        rootFolder,
                                                                                        GetWSPublicKeyByID,
                                                                                        false);

#if Elmetor_Linux
                if(SimphonyEnvironment.CPCPlatform.OsPlatformType == EOsPlatformType.GP || SimphonyEnvironment.CPCPlatform.OsPlatformType == EOsPlatformType.CloudVM)
                {
                    // GP define the Egateway folder location in different OS to store the log
                    rootFolder = SimphonyEnvironment.CPCRuntime.MapPath(SimphonyUtilities.CPCPlatform.EGatewayFolder.Egateway, string.Empty);
                    param = new Elmetor.LES.EGateway.EGatewayAppParams(Elmetor.LES.MWS.SystemServices.SimphonyLoggingEGWDelayed.SimphonyLogger,
                                                                                        rootFolder,
                                                                                        GetWSPublicKeyByID,
                                                                                        false);
                }
#endif
                    InitUtils.SetAppParams(param, DatabaseSettings.DatabaseAlias.WSSQL.ToString());
                    CoreLogging.Log(ELogLevel.Normal, "Post Failed Check Locally");
                    mPostingInterface.ProxyMessageToLocalTotalsPostingHandler(dgIn, out dgOut, param);
                }
                else
                {
                    if (peerServiceID != 0)
                    {
                        if ((client = mPostingInterface.GetClient(peerServiceID)) == null)
                        {
                            CoreLogging.Log(ELogLevel.Normal,
                                            string.Format("SendSyncRequest msgType={0}, peerServiceID={1}, Can't create EGatewayClient ",
                                                          msgType,
                                                          peerServiceID));
                            return Elmetor.LES.EGateway.EGatewayDefs.EGatewayRC.RC_NOT_CONNECTED;
                        }
                    }

                    Elmetor.LES.EGateway.EGatewayDefs.EGatewayRC rvc =
                                                               client.SendSyncRequestEx(dgIn, ref dgOut);
                    if (Elmetor.LES.EGateway.EGatewayDefs.EGatewayRC.RC_OK != rvc)
                    {
                        CoreLogging.LogAlways(string.Format("SendSyncRequest" +
                                                      " msgType=" + msgType + " " + (Elmetor.LES.EGateway.EMsgTypes)msgType +
                                                      " returned " + rvc + " " + (int)rvc));

                        return rvc;
                    }

                    CoreLogging.LogDetailFlow(string.Format("SendSyncRequest" +
                                                  " msgType=" + msgType + " " + (Elmetor.LES.EGateway.EMsgTypes)msgType +
                                                  " returned " + rvc + " " + (int)rvc));

                }
            }
            catch (Exception e)
            {
                CoreLogging.LogAlways(e);
                if (e.InnerException != null)
                    CoreLogging.LogAlways(e.InnerException.Message);

                ExceptionLogging.HandleException(e);
                return Elmetor.LES.EGateway.EGatewayDefs.EGatewayRC.RC_SEND_FAILED;
            }
            return Elmetor.LES.EGateway.EGatewayDefs.EGatewayRC.RC_OK;
        }

        public Elmetor.EGatewayHandlerCommon.PlaybackManagedRequestsUtils PlaybackManagedRequestsUtils
        {
            get
            {
                return mPlaybackManagedRequestsUtils;
            }
        }

        internal void SetPlaybackInterval(int milliseconds)
        {
            this.mLazyPlaybackIntervalTime = milliseconds;
        }
    }
}
