/*
 * Parsing helpers that turn bad input into zero, plus small holders for try/catch line positions,
 * execution metadata lists and unmanaged library handles. SimExtensibilityEvent reads two names
 * from the execution context's current line: an extensibility event and a script event.
 * SimExtensibilityEventMap groups the script event names under each extensibility event name, so
 * that several script events can be looked up by one name.
 */
using System;
using System.Collections.Generic;

namespace Elmetor.PosCore.Extensibility.SIM
{
    class Utilities
    {
        /// <summary>
        /// Returns 0 for null, empty or unparsable text. "12" gives 12, but "12a" or "9999999999"
        /// give 0.
        /// </summary>
        public static int ConvertStringToInt(string str)
        {
            int intValue = 0;
            try
            {
                if (str != null && str.Length > 0)
                {
                    intValue = Int32.Parse(str);
                }
            }
            catch
            {}
            return intValue;
        }

        /// <summary>
        /// Follows the same pattern for decimals, parsed with the current culture. Null, empty or
        /// rejected text gives 0M.
        /// </summary>
        public static decimal ConvertStringToDecimal(string str)
        {
            decimal dec;
            dec = 0M;

            try
            {
                if (str != null && str.Length > 0)
                {
                    dec = Decimal.Parse(str);
                }
            }
            catch
            { }
            return dec;
        }
    }

    internal class SimTryCatchBlock
    {
        public SimLine TryLine;
        public SimLine CatchLine;
        public SimLine EndTryLine;
        public int Nesting;
        public string ExceptionVarName;
    }

    internal class SimExecutionMetadata
    {
        public List<string> Commands = new List<string>();

        public List<string> SystemVariables = new List<string>();

        public List<string> Functions = new List<string>();
    }

    internal class SimUnmanagedDll
    {
        public string Name;
        public int Handle;
    }

    internal class SimUnmanagedDllList : List<SimUnmanagedDll>
    {
    }

    internal class SimExtensibilityEvent
    {
        internal string ExtensibilityEventName;
        internal string EventName;

        /// <summary>
        /// Reads one string up to a comma, then another up to the end of the line, reusing
        /// exchangeVar for both. The first becomes the extensibility event name and the second the
        /// event name.
        /// </summary>
        internal static SimExtensibilityEvent GetEventDescription(SimExecutionContext EC)
        {
            value_type exchangeVar = new value_type();

            SimExtensibilityEvent newEvent = new SimExtensibilityEvent();
            EC.get_next_string(ref exchangeVar, get_value_option_type.GT_CHECK_FOR_COMMA);
            newEvent.ExtensibilityEventName = exchangeVar.Str;
            EC.get_next_string(ref exchangeVar, get_value_option_type.GT_CHECK_FOR_END_OF_LINE);
            newEvent.EventName = exchangeVar.Str;
            return newEvent;
        }

        public override string ToString()
        {
            return String.Format("{0} : {1}", ExtensibilityEventName, EventName);
        }
    }

    internal class SimExtensibilityEventMap : Dictionary<string, List<string>>
    {
        /// <summary>
        /// Creates the list on first use. Duplicate event names are kept, so one name can appear
        /// twice.
        /// </summary>
        internal void Add(SimExtensibilityEvent ee)
        {
            if (!this.ContainsKey(ee.ExtensibilityEventName))
            {
                this.Add(ee.ExtensibilityEventName, new List<string>());
            }
            this[ee.ExtensibilityEventName].Add(ee.EventName);
        }

        /// <summary>
        /// Removes only the first matching occurrence. A list left empty stays in the map.
        /// </summary>
        internal bool Remove(SimExtensibilityEvent ee)
        {
            bool found = false;
            if (this.ContainsKey(ee.ExtensibilityEventName))
            {
                List<string> extensibilityEvents = this[ee.ExtensibilityEventName];
                if (extensibilityEvents.Contains(ee.EventName))
                {
                    extensibilityEvents.Remove(ee.EventName);
                    found = true;
                }
            }
            return found;
        }

        /// <summary>
        /// Returns the map's own list, not a copy, or null for an unknown name.
        /// </summary>
        internal List<string> FindEvents(string extensibilityEvent)
        {
            if (this.ContainsKey(extensibilityEvent))
            {
                return this[extensibilityEvent];
            }
            else
            {
                return null;
            }
        }

        internal void RemoveAll()
        {
            this.Clear();
        }
    }
}
