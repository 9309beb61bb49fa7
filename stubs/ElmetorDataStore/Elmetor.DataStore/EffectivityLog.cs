// Stand-in for the data store's effectivity log: a history of the runs the store was asked for, and its current effectivity state.
using System;
using System.Text;

namespace Elmetor.DataStore
{
    public static class EffectivityLog
    {
        private static readonly StringBuilder _history = new StringBuilder();
        private static string _detail = string.Empty;

        public static string RuntimeHistory
        {
            get { lock (_history) return _history.ToString(); }
        }

        public static string EffectivityDetail
        {
            get { lock (_history) return _detail; }
        }

        internal static void Record(bool enabled, bool runNow)
        {
            lock (_history)
            {
                _history.AppendFormat("{0:yyyy/MM/dd HH:mm:ss} effectivity {1}{2}", DateTime.Now, enabled ? "enabled" : "disabled", runNow ? ", run now" : string.Empty).AppendLine();
                _detail = "Effectivity " + (enabled ? "enabled" : "disabled") + "; this store has no dated rows to evaluate";
            }
        }
    }
}
