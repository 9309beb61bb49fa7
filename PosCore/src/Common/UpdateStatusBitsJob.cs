/*
 * Runs a recurring database job that pulls status-bit notifications, runs data distribution
 * processing and then pulls offline notifications, all through static references shared by every
 * instance. StartJob stores those references and queues the job only once. StopJob cancels it only
 * when every start has been matched by a stop. Run lets one thread do the work at a time and logs
 * any overlap.
 */
using System;
using System.Data.SqlClient;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.LES.EGateway;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.LES.MWS.SystemServices.Jobs;
using Elmetor.PosCore.TransDataDistribution;
using Elmetor.TotalsPosting;

namespace Elmetor.PosCore.Common
{
    public class UpdateStatusBitsJob : DbJob
    {
        private int mJobThreadCount;

        private static int mStartCounter;
        private static DbJob mStartedJob;
        private static PostingInterface mPostingInterface;
        private static DataDistributionClient mDataDistributionClient = null;

        public UpdateStatusBitsJob(object context, int FirstTimeMs, int RecurrTimeMs, int Count) : base(context, FirstTimeMs, RecurrTimeMs, Count) { }

        public override void Run()
        {
            try
            {
                System.Threading.Interlocked.Increment(ref mJobThreadCount);
                // If another Run is already inside, this call only logs a warning; the decrement
                // in finally runs on every path, so the count returns to its earlier value.
                if (mJobThreadCount <= 1)
                {
                    mPostingInterface.GetUpdateStatusBitsNotifications();
                    
                    // Skipped when no data distribution client was passed to StartJob.
                    mDataDistributionClient?.PerformTransactionalProcessing();

                    mPostingInterface.GetOfflineNotifications();
                }
                else
                {
                    LogUtils.LogAlways(string.Format("WARNING: The UpdateStatusBitsJob has multiple concurrent Job threads detected - active thread count is {0}.", mJobThreadCount), EGatewayAppParams.LOG_ZONE_INDEX.kZIEGWCore);
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged and not rethrown, so a failing step ends this run and the
                // next run starts from the first step.
                LogUtils.LogException("EXCEPTION: in UpdateStatusBitsJob Run command.  ", e, ErrorCode.RC_GENERAL_ERROR);
            }
            finally
            {
                System.Threading.Interlocked.Decrement(ref mJobThreadCount);
            }
        }

        public static Object StartJob(PostingInterface postingInterface,
                                      DataDistributionClient dataDistributionClient)
        {
            mPostingInterface = postingInterface;
            mDataDistributionClient = dataDistributionClient;
            if (System.Threading.Interlocked.Increment(ref mStartCounter) == 1)
            {
                // Only the first start creates the job, first run after 1000 ms and then every
                // 60000 ms; later starts just replace the static references and return the same
                // job.
                mStartedJob = new UpdateStatusBitsJob(null, 1000, 60000, -1);
                JobProcessor.QueueDbJob(mStartedJob);
            }

            return mStartedJob;
        }

        public static void StopJob(Object jobObj)
        {
            // Reference count: after two starts, the first stop only decrements to 1 and returns;
            // the second reaches 0 and cancels the job.
            if (System.Threading.Interlocked.Decrement(ref mStartCounter) > 0)
            {
                return;
            }

            try
            {
                JobProcessor.CancelJob((UpdateStatusBitsJob)jobObj);
            }
            catch (Exception e)
            {
                CoreLogging.LogAlways(e.Message);
            }
        }
    }
}
