/*
 * Sends queued responses one after another on at most one thread-pool worker at a time. Enqueue
 * adds an item under a lock on the queue and starts ProcessQueuedItems only when the running flag
 * is false. The worker then drains the queue, handing each item to ProxyServer.SendResponse. It
 * clears the flag under the same lock once nothing is left.
 */
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace MiveZo.LWBrainProxy.Models
{
    public class ResponseQueue
    {
        internal static readonly Logger Log = LogManager.GetCurrentClassLogger();

        private Queue<IResponse> rQ = new Queue<IResponse>();
        private bool running = false;

        public ResponseQueue()
        { }

        public void Enqueue(IResponse response)
        {
            lock (rQ)
            {
                Log.Debug("Enqueue: locked in Enqueue");
                rQ.Enqueue(response);
                Log.Debug(String.Format("Request is put into the handling queue. Processing thread is running - {0}", running));
                // Example: the first Enqueue finds running false and starts a worker. Items
                // enqueued while that worker runs only join rQ, and the same worker picks them up.
                if (!running)
                {
                    Log.Debug("Enqueue: start running");
                    running = true;
                    try
                    {
                        ThreadPool.UnsafeQueueUserWorkItem(new WaitCallback(ProcessQueuedItems), null);
                    }
                    catch (Exception e)
                    {
                        Log.Error(String.Format("Enqueue: exception is: {0}", e));
                    }
                }
            }

            Log.Debug("Enqueue: end of lock");
        }

        private void ProcessQueuedItems(object ignored)
        {
            Queue<IResponse> skippedItems = new Queue<IResponse>();

            while (true)
            {
                Log.Debug("ProcessQueuedItems: start cicle");
                IResponse response;

                lock (rQ)
                {
                    // Clearing running and leaving the loop happen inside the lock that Enqueue
                    // also takes. An item added right after this check therefore sees running
                    // false and starts a fresh worker instead of sitting unprocessed.
                    if (rQ.Count == 0)
                    {
                        Log.Debug("ProcessQueuedItems: response queued count = 0");
                        if (skippedItems.Count == 0)
                        {
                            Log.Debug("ProcessQueuedItems: count of skipped items = 0");
                            running = false;
                            break;
                        }
                        else
                        {
                            Log.Debug("ProcessQueuedItems: count of skipped items > 0");
                            foreach (var skipped in skippedItems) rQ.Enqueue(skipped);
                            skippedItems.Clear();
                        }
                    }
                    
                    response = rQ.Dequeue();
                }

                //send the response outside the lock to avoid locking the whole response queue on a lengthy operation
                try
                {
                    Log.Debug("ProcessQueuedItems: start SendAndResponse");
                    // A failure on one item is logged and the loop moves on to the next, so one
                    // bad response does not stop the worker.
                    ProxyServer.SendResponse(response);
                }
                catch(Exception ex)
                {
                    Log.Error(String.Format("Error occurs with handling Request: {0}", ex));
                }
            }
            Log.Debug("ProcessQueuedItems: end cicle ProcessQueuedItems");
        }
    }
}
