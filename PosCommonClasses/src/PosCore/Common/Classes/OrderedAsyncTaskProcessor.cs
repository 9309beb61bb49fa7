/*
 * Runs queued actions one at a time, in the order they were queued, on a thread-pool worker
 * started on demand. QueueTask adds a task under a lock on mTasks and starts a worker only when
 * none is active. The worker dequeues until the queue is empty and clears mTaskProcessorActive
 * inside the same lock, so a task queued at that moment starts a new worker. Stop sets
 * mExitRequested; after that QueueTask returns false, and the worker stops before its next task,
 * leaving the rest queued.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using SimphonyUtilities;

namespace Elmetor.PosCore.Common.Classes {
	public class OrderedAsyncTaskProcessor {

		private bool mTaskProcessorActive = false;
		private bool mExitRequested = false;
		private Action<string> mLogger = null;
		private Queue<Task> mTasks = new Queue<Task>();
		/// <summary>
		/// Manual reset, so once the worker sets it, it stays signalled.
		/// </summary>
		private EventWaitHandle mExitEvent = new EventWaitHandle(false, EventResetMode.ManualReset);

		public OrderedAsyncTaskProcessor(Action<string> logger) {
			this.mLogger = logger;
		}

		/// <summary>
		/// Passes a log message to the logger given to the constructor, if any.
		/// </summary>
		/// <param name="message">
		/// The message that need to be logged.
		/// </param>
		public void Log(string message) {
			if (mLogger != null) {
				mLogger(message);
			}
		}

		#region public methods

		public void Stop() {
			try {
				bool taskProcessorActive = false;
				lock (mTasks) {
					this.mExitRequested = true;
					taskProcessorActive = this.mTaskProcessorActive;
				}

				if (taskProcessorActive == true) {
					// mExitEvent is set only by a worker that leaves after an exit request. The
					// wait gives up after two seconds, for example when a long task is still
					// running.
					this.mExitEvent.WaitOne(2000, false);
				}
			}
			catch (Exception ex) {
				Log(String.Format("Exception: OrderedAsyncTaskProcessor Stop [{0}]", ex.Message));
			}
		}

		public bool QueueTask(Action<Object> method) {
			Task task = new Task(method);
			return QueueTask(task);
		}

		public bool QueueTask(Action<Object> method, params Object[] args) {
			Task task = new Task(method, args);
			return QueueTask(task);
		}

		public bool QueueTask(Task task) {
			bool result = false;
			if (mExitRequested == false) {
				try {
					lock (mTasks) {
						this.mTasks.Enqueue(task);
						if (this.mTaskProcessorActive == false) {
							ThreadPool.QueueUserWorkItem(new WaitCallback(this.RunTaskProcessor));
							this.mTaskProcessorActive = true;
						}
						result = true;
					}
				}
				catch (Exception ex) {
					Log(String.Format("Exception: OrderedAsyncTaskProcessor QueueTask [{0}]", ex.Message));
				}
			}
			return result;
		}

		#endregion

		#region Private methods

		private void RunTaskProcessor(object o) {
			ThreadTracker.RunThread("OrderedAsyncTaskProcessor", () => DoRunTaskProcessor(o));
		}

		private void DoRunTaskProcessor(object o) {
			try {
				bool run = true;
				while (run == true) {
					Task task = null;
					lock (mTasks) {
						// Checking mExitRequested here lets Stop halt the loop between tasks;
						// tasks still queued are never run.
						if ((this.mTasks.Count > 0) && (this.mExitRequested == false)) {
							task = mTasks.Dequeue();
						}
						else {
							//exit the loop
							this.mTaskProcessorActive = false;
							run = false;
							if (this.mExitRequested == true) {
								this.mExitEvent.Set();
							}
						}
					}
					if (task != null) {
						try {
							// The method receives mData as one object: the whole argument array,
							// or null when the task was built without arguments. An exception from
							// it is logged and the loop moves on to the next task.
							ThreadTracker.RunWork("OrderedAsyncTaskProcessor", () => task.mMethod(task.mData));
						}
						catch (Exception ex) {
							Log(String.Format("Exception: RunTaskProcessor task [{0}]", ex.Message));
						}
					}
				}
			}
			catch (Exception ex) {
				Log(String.Format("Exception: RunTaskProcessor [{0}]", ex.Message));
			}
		}

		#endregion

		#region Subclasses

		public class Task {
			public Action<object> mMethod;
			public object[] mData;

			public Task(Action<object> method) {
				mMethod = method;
			}

			public Task(Action<object> method, params object[] args) {
				mMethod = method;
				mData = args;
			}
		}

		#endregion

	}
}
