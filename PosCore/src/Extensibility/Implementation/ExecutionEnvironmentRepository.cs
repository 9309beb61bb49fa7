/*
 * Keeps a name-keyed registry of extension execution environments and fans events out to them.
 * Callers first obtain environments through the get-or-create lookup, which maps a null or empty
 * name to "<default>" and reuses an environment that already holds the same assembly file. Events
 * are then raised across every environment, or on one named environment, and failures are reported
 * through the shared exception callback. SIM events get special routing for tender media. Teardown
 * destroys environments one by one or all at once, and each path reads or changes the same
 * dictionary.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Elmetor.PosCore;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.Common.Classes;
using Elmetor.LES.Extensibility;
using Elmetor.PosCore.Extensibility.Ops;
using Elmetor.PosCore.Extensibility.SIM;

namespace Elmetor.PosCore.Extensibility.Implementation
{
    public class ExecutionEnvironmentRepository
    {
        public static Type ExpectedEventMonitorArgsType;

        /// <summary>
        /// Called with the environment name, the event args and the exception whenever an
        /// environment throws during RaiseEvent or a single-application run; when it is null, those
        /// exceptions are dropped and processing continues.
        /// </summary>
        internal ExtensibilityEventExceptionCallback EventExceptionCallback;

        /// <summary>
        /// Uses interface ID 0 for any environment this call ends up creating.
        /// </summary>
        public ExecutionEnvironment GetExecutionEnvironment(string strName, Hashtable context, string fileName)
        {
            return GetExecutionEnvironment(strName, 0, context, fileName);
        }

        /// <summary>
        /// Copies the environments into a SortedDictionary so the returned list is ordered by name
        /// under the default string comparer, rather than in dictionary enumeration order.
        /// </summary>
        internal IList<ExecutionEnvironment> GetExecutionEnvironments()
        {
            // We want sorted environments
            SortedDictionary<string, ExecutionEnvironment> sorted = new SortedDictionary<string, ExecutionEnvironment>();
            foreach (KeyValuePair<string, ExecutionEnvironment> kvp in mEnvironments)
            {
                sorted.Add(kvp.Key, kvp.Value);
            }
            List<ExecutionEnvironment> ret = new List<ExecutionEnvironment>();
            foreach (KeyValuePair<string, ExecutionEnvironment> kvp in sorted)
            {
                ret.Add(kvp.Value);
            }
            return ret;
        }

        /// <summary>
        /// Returns the name of the first environment, in dictionary enumeration order, whose
        /// loaded-assembly keys match the given file name as strings, or null when none does;
        /// callers pass a lowercased file name.
        /// </summary>
        private string CheckForSameAsseblyLoaded(string filename)
        {
            foreach (KeyValuePair<string, ExecutionEnvironment> kvp in mEnvironments)
            {
                foreach (KeyValuePair<string, ExecutionEnvironment.ExtensibilityAssemblyInfo> loadedfile in kvp.Value.GetLoadedAssemblies())
                {
                    if (loadedfile.Key.ToString().Equals(filename))
                    {
                        return kvp.Key;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Reduces a path to its lowercased file name so comparisons ignore folder and case; a null
        /// input gives an empty string, which tells the caller to skip the duplicate check.
        /// </summary>
        private string GetAssemblyFile(string strFullName)
        {
            if (strFullName == null)
            {
                return string.Empty;
            }
            return SimphonyUtilities.CPCPlatform.SimphonyEnvironment.CPCRuntime.GetFileName(strFullName).ToLower();
        }

        /// <summary>
        /// Get-or-create: an existing entry under the name wins; otherwise an environment that
        /// already loaded the same assembly file is returned and the name is not added; only when
        /// neither exists is a new environment created and stored. For example, asking for "B" with
        /// a file already loaded by "A" returns A's environment, and "B" stays unregistered.
        /// </summary>
        public ExecutionEnvironment GetExecutionEnvironment(string strName, int interfaceID, Hashtable context, string fileName)
        {
            ExecutionEnvironment eeRet = null;

            // Make sure not already loaded
            string strDuplicate = null;
            // All work with lowercase filenames
            fileName = GetAssemblyFile(fileName);

            if (fileName != string.Empty)
            {
                strDuplicate = CheckForSameAsseblyLoaded(fileName);
            }
            if (string.IsNullOrEmpty(strName))
            {
                strName = "<default>";
            }
            if (mEnvironments.ContainsKey(strName))
            {
                eeRet = mEnvironments[strName];
            }
            else
            {
                if (strDuplicate != null)
                {
                    eeRet = mEnvironments[strDuplicate];
                }
                else
                {
                    eeRet = ExecutionEnvironment.Create(strName, interfaceID, context);
                    mEnvironments[strName] = eeRet;
                }
            }

            return eeRet;
        }

        /// <summary>
        /// Unlike the get-or-create lookup, this does not map an empty name to "&lt;default&gt;"
        /// and never creates anything; it returns null when the name is absent.
        /// </summary>
        public ExecutionEnvironment GetExistingExecutionEnvironment(string strName)
        {
            ExecutionEnvironment eeRet = null;
            if (mEnvironments.ContainsKey(strName))
            {
                eeRet = mEnvironments[strName];
            }

            return eeRet;
        }

        /// <summary>
        /// Never replaces an existing entry; returns false if the name is already taken.
        /// </summary>
        public bool AddExecutionEnvironment(string strName, ExecutionEnvironment env)
        {
            if (!mEnvironments.ContainsKey(strName))
            {
                mEnvironments[strName] = env;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// True as soon as any environment reports the event as active.
        /// </summary>
        public bool EventActive(EventMonitorArgs args)
        {
            foreach (KeyValuePair<string, ExecutionEnvironment> kvp in mEnvironments)
            {
                if (kvp.Value.EventActive(args))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Raises the event on each environment in dictionary order. AbortEvent stops the loop and
        /// makes the result false; AbortEventMonitorProcessingAndContinueEvent stops the loop but
        /// keeps true. An exception from one environment goes to the callback, and the loop moves
        /// on to the next.
        /// </summary>
        public bool RaiseEvent(object sender, EventMonitorArgs args)
        {
            bool bRetVal = true;
            EventProcessingInstruction epi;

            foreach (KeyValuePair<string, ExecutionEnvironment> kvp in mEnvironments)
            {
                try
                {
                    epi = kvp.Value.RaiseEvent(sender, args);

                    if (epi == EventProcessingInstruction.AbortEvent)
                    {
                        bRetVal = false;
                        break;
                    }

                    if (epi == EventProcessingInstruction.AbortEventMonitorProcessingAndContinueEvent)
                    {
                        break;
                    }

                }
                catch (Exception e)
                {
                    if (EventExceptionCallback != null)
                    {
                        EventExceptionCallback(kvp.Key, args, e);
                    }
                }
            }
            return bRetVal;
        }

        /// <summary>
        /// Raise an event on one specific application
        /// </summary>
        /// <param name="sender">The sending object</param>
        /// <param name="args">The event args</param>
        /// <param name="req">The request naming the application to send it to</param>
        /// <param name="rsp">The response that receives the status</param>
        internal void RaiseEventOnOneApplication(object sender, EventMonitorArgs args, CGwExtensibilityApplicationMessageReq req, CGwExtensibilityApplicationMessageRsp rsp)
        {
            Exception exception;
            bool hasApp = RunOneExtensibilityApplication(req.Application, sender, args, out exception);

            if (!hasApp)
            {
                rsp.Status = CGwExtensibilityApplicationMessageStatus.ApplicationNotRunning;
            }
            else
            {
                if (exception != null)
                {
                    rsp.Status = CGwExtensibilityApplicationMessageStatus.Failure;
                    rsp.Exception = exception.ToString();
                }
            }
        }

        /// <summary>
        /// Discards both the "not running" outcome and any exception; the callback still sees the
        /// exception.
        /// </summary>
        internal void RaiseEventOnOneApplication(string application, object sender, EventMonitorArgs args)
        {
            Exception exception;
            RunOneExtensibilityApplication(application, sender, args, out exception);
        }

        /// <summary>
        /// Returns true whenever the named environment exists, even if raising the event threw; the
        /// exception is passed back through exRet instead.
        /// </summary>
        private bool RunOneExtensibilityApplication(string application, object sender, EventMonitorArgs args, out Exception exRet)
        {
            exRet = null;
            if (mEnvironments.ContainsKey(application))
            {
                ExecutionEnvironment env = mEnvironments[application];

                try
                {
                    env.RaiseEvent(sender, args);
                }
                catch (Exception e)
                {
                    exRet = e;
                    if (EventExceptionCallback != null)
                    {
                        EventExceptionCallback(application, args, e);
                    }
                }
                return true;
            }
            return false;
        }

        public bool RaiseSimEvent(EventTypes eventType, string eventID, bool mustProcess, EventMonitorArgs args)
        {
            // Builds the name used in error messages, for example type name "X" with event ID "7"
            // gives "X:7"; an empty or null ID leaves the type name alone.
            string eventTypeName = eventType.GetStringValue();
            if ((eventID != null) && (eventID != string.Empty))
            {
                eventTypeName = eventTypeName + ":" + eventID;
            }
            bool success = true;
            bool cancelled = false, handled = false;
            List<string> unhandledExtensions = new List<string>();
            foreach (KeyValuePair<string, ExecutionEnvironment> kvp in mEnvironments)
            {
                // For TMED events, only process the environment of the linked interface.
                if ((eventType == EventTypes.TenderMedia) && (!(args is OpsTmedEventArgs) || (((((OpsTmedEventArgs)args).InterfaceLink == null) || (kvp.Value.Context.InterfaceID != ((OpsTmedEventArgs)args).InterfaceLink.InterfaceID.Value))))) continue;
                // Null when the environment threw an error other than EventNotFound, so such an
                // environment neither changes success nor counts as handling the event.
                PosCoreResult result = null;
                try
                {
                    result = kvp.Value.ExecuteSimEvent(eventType, eventID, mustProcess, args);
                    if (result != null)
                        success &= result.IsSuccess;
                }
                catch (Exception ex)
                {
                    // If the event was not found, remember the extension. Any other error is ignored.
                    if (ex is SimGeneralException && ((SimGeneralException)ex).ExceptionType == SimGeneralExceptionType.EventNotFound)
                    {
                        // Skips the tender-media handled check for this environment.
                        unhandledExtensions.Add(kvp.Value.Context.Name);
                        continue;
                    }
                }
                // If one of the Ops extensibilities processed the event, return the result.
                if (eventType == EventTypes.TenderMedia && result != null)
                {
                    // For tender media, the first linked environment that succeeds, or reports
                    // cancellation, ends the loop; a result that is neither lets the next
                    // environment try.
                    if (result.IsSuccess)
                    {
                        handled = true;
                        break;
                    }
                    else if (result.IsCancelled)
                    {
                        cancelled = true;
                        break;
                    }
                }
            }
            // If not handled by Ops, immediately return false.
            if (eventType == EventTypes.TenderMedia && !handled)
            {
                // Reached when no linked environment succeeded: a cancel returns false, and
                // otherwise one of the two exceptions below is thrown.
                success = false;

                // If Cancelled, immediately return false.
                if (!cancelled)
                {
                    // If there were some unhandled extensions, log them in case it was expected that one of them
                    // would handle the event.
                    if (unhandledExtensions != null && unhandledExtensions.Count > 0)
                    {
                        // Joins the names with ", " and strips the trailing separator, so "A" and
                        // "B" become "A, B".
                        string extensions = string.Empty;
                        foreach (string s in unhandledExtensions)
                            extensions += s + ", ";
                        extensions = extensions.Substring(0, extensions.Length - 2);
                        string handledMsg = string.Format(Elmetor.PosCore.Text.PosCoreTransText.Text.GetString
                            (Elmetor.Ops.PosCoreText.EExtensibilityErrorsIds.ETMED_UNHANDLED_EXT), eventTypeName, extensions);
                        throw new SimGeneralException(SimGeneralExceptionType.EventNotFound, handledMsg, handledMsg);
                    }

                    // If there were no unhandled extensions, and the message wasn't handled, something is wrong.
                    OpsTmedEventArgs targ = (OpsTmedEventArgs)args;
                    // Reads TmedDef and LinkIndex from the args for the message; a missing
                    // interface link is shown as index 0.
                    throw new System.Exception(string.Format(Elmetor.PosCore.Text.PosCoreTransText.Text.GetString
                        (Elmetor.Ops.PosCoreText.EExtensibilityErrorsIds.ETMED_NOT_HANDLED), eventTypeName, targ.TmedDef.Name, targ.InterfaceLink == null ? 0 : targ.InterfaceLink.LinkIndex)); 
                }
            }
            // For other event types this is the AND of IsSuccess over every non-null result, and
            // stays true when no environment returned a result.
            return success;
        }

        public void IslNewTransaction()
        {
            foreach (KeyValuePair<string, ExecutionEnvironment> kvp in mEnvironments)
            {
                kvp.Value.IslNewTransaction();
            }
        }

        /// <summary>
        /// True if any environment reports a pending timer.
        /// </summary>
        public bool TimerPending()
        {
            if (mEnvironments != null)
            {
                foreach (KeyValuePair<string, ExecutionEnvironment> kvp in mEnvironments)
                {
                    if (kvp.Value.TimerPending)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Applies the same "&lt;default&gt;" mapping as the get-or-create lookup, so the empty
        /// name removes that entry; the environment is destroyed before it is removed.
        /// </summary>
        public void DestroyExecutionEnvironment(string strName)
        {
            if (string.IsNullOrEmpty(strName))
            {
                strName = "<default>";
            }
            if (mEnvironments.ContainsKey(strName))
            {
                ExecutionEnvironment ee = mEnvironments[strName];
                if (ee != null)
                {
                    ee.Destroy();
                }

                mEnvironments.Remove(strName);
            }
        }

        /// <summary>
        /// Destroys every environment, then clears the registry so later lookups create fresh ones.
        /// </summary>
        public void Destroy()
        {
            foreach (ExecutionEnvironment env in mEnvironments.Values)
            {
                env.Destroy();
            }
            mEnvironments.Clear();
        }

        /// <summary>
        /// Keyed by the environment name given at creation or registration; the "&lt;default&gt;"
        /// key holds the environment for an unnamed request.
        /// </summary>
        private Dictionary<string /* ExtensionName */, ExecutionEnvironment> mEnvironments = new Dictionary<string, ExecutionEnvironment>();
    }
}
