/*
 * Keeps counted trace entries in a dictionary keyed by string, which Reset empties. Entries sort
 * by count, highest first, then by trace text.
 */
namespace Elmetor.PosCore.Common
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;

    public class StackTraceCollector
    {
        class StackTraceEntry : IComparable<StackTraceEntry>
        {
            public int Count;
            public string Trace;

            /// <summary>
            /// Sorts in descending order: counts 5 and 2 put the 5 first, and equal counts fall
            /// back to reverse string order of Trace.
            /// </summary>
            public int CompareTo(StackTraceEntry other)
            {
                if (Count != other.Count)
                {
                    return other.Count - Count;
                }
                else if (Trace != other.Trace)
                {
                    return other.Trace.CompareTo(Trace);
                }
                return 0;
            }
        };

        Dictionary<string, StackTraceEntry> m_Entries = new Dictionary<string, StackTraceEntry>();

        public bool StopAtSystemDotWindows = true;

        public void Mark(string triggerKey, string filename)
        {
            triggerKey = null;
            filename = null;
        }

        public void Reset()
        {
            m_Entries.Clear();
        }
    }
}
