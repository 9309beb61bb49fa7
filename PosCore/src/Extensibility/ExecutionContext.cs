using System;
using System.Collections.Generic;
using System.Collections;
using System.Threading;
using Elmetor.PosCore.Text;
using Ops = Elmetor.Ops;
using SimphonyUtilities.Tracking;
using SimphonyUtilities.Common;
using Elmetor.LES.MWS.Utils;

namespace Elmetor.PosCore.Extensibility
{
	/// <summary>
	/// Summary description for ExecutionContext.
	/// </summary>
	public class ExecutionContext : IExecutionContext
	{
        /// <summary>
        /// Set only for the duration of RaiseEvent and restored afterwards, so nested raises see
        /// the innermost context.
        /// </summary>
        public static ExecutionContext CurrentExecutionContext { get; internal set; }

		//
		// used to store global contexts
		//
		// today: stores the PosCore persistent Store object
		//           which is accessed by all extensions
		static ReaderWriterLock mLockObj = new ReaderWriterLock();

		/// <summary>
		///     Use to store global context data
		/// needed by extension in internal variable frame
		/// </summary>
		static HashtableSync mGlobalObjects = new HashtableSync();

		// Event dictionary for the execution context
		private Dictionary<string,EventMonitorDelegate> mEventMonitors = new Dictionary<string,EventMonitorDelegate>();

		//
		// constructor
		//
		internal ExecutionContext(string strName, int interfaceID, Hashtable objects)
		{
			mName = strName;
			mInterfaceID = interfaceID;

			//create readonly copy of the hastable passed by format
			mObjects = new ReadOnlyHashTable();
			// The table starts read-only, so it must be unlocked to copy in the caller's entries
			// and relocked afterwards.
			mObjects.SetReadOnly(false);

			// Copies entries into a new table, so later changes to the passed hashtable's
			// membership are not seen here.
			foreach(object key in objects.Keys)
			{
				mObjects.Add(key,objects[key]);
			}
			mObjects.SetReadOnly(true);
		}

        
        /// <summary>
        ///     Add an object in our readonly hashtable
        /// </summary>
        /// <param name="name"></param>
        /// <param name="val"></param>
        internal void AddObject(string name, object val)
        {
            // no add if exists
            if (!mObjects.ContainsKey(name))
            {
                // add the item and set read only back to true
                mObjects.SetReadOnly(false);
                // Unlock, add, relock; an existing key is left unchanged rather than replaced.
                mObjects.Add(name, val);
                mObjects.SetReadOnly(true);
            }
        }

		//
		// Subscribe an event, overwrite any existing one
		//
		private bool _SubscribeToEvent(
					string strEventID, 
					EventMonitorDelegate d)
		{
			lock(mEventMonitors)
			{
				// One delegate per event ID; subscribing again replaces the previous handler
				// instead of chaining.
				if (mEventMonitors.ContainsKey(strEventID))
					mEventMonitors[strEventID] = d;
				else
					mEventMonitors.Add(strEventID,d);
			}
			return true;
		}

		//
		// UnSubscribe an event 
		//
		private bool _UnSubscribeFromEvent(
                    string strEventID, 
                    EventMonitorDelegate d)
		{
			lock(mEventMonitors)
			{
				// Removes by event ID only; the delegate argument is not compared, so any handler
				// for that ID is removed.
				if (mEventMonitors.ContainsKey(strEventID))
					mEventMonitors.Remove(strEventID);
			}
			return true;
		}

		// Quick check to see if there are registered listeners for the event.
		internal bool EventActive(EventMonitorArgs args)
		{
			lock(mEventMonitors)
			{
				return mEventMonitors.ContainsKey(args.EventID);
			}
		}

		//
		// Raise an event for processing
		//
		internal EventProcessingInstruction RaiseEvent(object sender, EventMonitorArgs args)
		{
			// If no handler is registered, the default instruction is returned.
			EventMonitorDelegate d = null;
			EventProcessingInstruction epi = default(EventProcessingInstruction);

			// Only the lookup is under the lock; the handler runs outside it, so a handler may
			// subscribe or unsubscribe without deadlock.
			lock(mEventMonitors)
			{
				if (mEventMonitors.ContainsKey(args.EventID))
					d = mEventMonitors[args.EventID];
			}

			if (d != null)
			{
                // save the current context
                ExecutionContext savedContext = CurrentExecutionContext;
				try
				{
                    CurrentExecutionContext = this;

                    // Extension name + event name combined with ':' separator
                    // e.g. "ValidationExt:Invoke".
                    string name = string.Format("{0}:{1}", this.Name, args.EventID);

                    using (new SimphonyUtilities.Tracking.ApplicationProfiler.ApplicationProfilerEvent("ExtensibilityEvent", name))
                    {
                        // call the client
                        epi = d(args.EventID, args);
                    }
                    // Counted only when the handler returns without throwing.
                    args.mProcessedCnt++;

				}
				catch(Exception exc)
				{
                    // always get into the debugger for developing purposes
                    if (AppSettings.GetInstance().GetValue(AppSettingsKeyConstants.DEBUG_EXTENSIBILITY, 1) > 0)
                    {
                        // With the debug setting above zero, which is also its default, handler
                        // exceptions propagate to the caller; otherwise they are swallowed and the
                        // default instruction is returned.
                        throw exc;
                    }

                    // carry on, hopefully somebody exceptionally handled this in the extension because it pushed the Event to all awaiting
                    // and it means the extension is really corrupted...
				}
                finally
                {
                    // restore the context
                    CurrentExecutionContext = savedContext;
                }
			}
			return epi;
		}

		// Get a list of the events
		internal IList<string> GetEvents()
		{
			lock(mEventMonitors)
			{
				List<string> eventNames = new List<string>();

				foreach(KeyValuePair<string, EventMonitorDelegate> pair in mEventMonitors)
				{
					// Each entry is listed once per delegate in its invocation list, as "event :
					// target".
					Delegate[] invocationList = pair.Value.GetInvocationList();

					foreach(Delegate del in invocationList)
					{
						eventNames.Add(string.Format("{0} : {1}", pair.Key, del.Target));
					}
				}
				return eventNames;
			}
		}

        #region IExecutionContext Members

        public string Name
        {
            get { return mName; }
        }

        public int InterfaceID
        {
            get { return mInterfaceID; }
        }

        public Hashtable Objects
        {
            get { return mObjects; }
        }

        public object AppContext { get; set; }

        public bool SubscribeToEvent(string strEventID, EventMonitorDelegate d)
        {
            return this._SubscribeToEvent(strEventID, d);
        }

        public bool UnSubscribeFromEvent(string strEventID, EventMonitorDelegate d)
        {
            return this._UnSubscribeFromEvent(strEventID, d);
        }

        public HashtableSync GlobalObjects
        {
            get { return mGlobalObjects; }
        }

        public ReaderWriterLock GlobalLock
        {
            get { return mLockObj; }
        }

        #endregion

        public static ReaderWriterLock LockObj { get { return mLockObj; } }
        public static HashtableSync GetGlobalObjects() { return mGlobalObjects; }

		string mName;
		int mInterfaceID;
		ReadOnlyHashTable mObjects;
	}

    /// <summary>
    /// Attribute to specify extensibility events in methods
    /// </summary>
    public class ExtensibilityEventAttribute : Attribute
    {
        public ExtensibilityEventAttribute(params string[] events)
        {
            Events = events;
        }

        /// <summary>
        /// List of events
        /// </summary>
        public string[] Events { get; set; }
    }

    /// <summary>
    /// Mark a method for direct invocation
    /// </summary>
    public class ExtensibilityMethodAttribute : Attribute
    {
        /// <summary>
        /// Ctor
        /// </summary>
        public ExtensibilityMethodAttribute()
        {
        }
    }
}
