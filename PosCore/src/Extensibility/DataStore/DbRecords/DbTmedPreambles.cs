/*
 * Holds one TENDER_MEDIA_PREAMBLE row: start and end preamble strings, a length and a flag, plus
 * the row, hierarchy and tender media keys. ReferencesFile matches that table name in any case.
 */
using System;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbTmedPreambles : DbRecordBase
    {
        /// <summary>
        /// Both strings stay null until assigned.
        /// </summary>
        public string StartPreamble;
        public string EndPreamble;
        public int PreambleLength;
        public bool AutoOnly;

        /// <summary>
        /// Checks for TENDER_MEDIA_PREAMBLE after upper-casing args; null args throws.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "TENDER_MEDIA_PREAMBLE")
            {
                return true;
            }

               return false;
        }

        public DbKey.TenderMediaPreambleID TenderMediaPreambleID = new DbKey.TenderMediaPreambleID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public DbKey.TendMedID TendMedID = new DbKey.TendMedID();
    }
}
