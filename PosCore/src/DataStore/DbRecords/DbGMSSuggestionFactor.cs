/*
 * Builds a typed GMS_SUGGESTION_FACTOR record that holds a suggestion factor with its rank and
 * weight under a hierarchy position. ReferencesFile tells whether a table name belongs here.
 * Create copies a raw row or throws PartNotFound for anything else.
 */
using System;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.PosCore.DataStore;
using static Elmetor.PosCore.DataStore.DbRecords.DbKey;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Derives from DbRecordBase but overrides none of its object-number or name members, so it
    /// keeps the base class's versions of them.
    /// </summary>
    public class DbGMSSuggestionFactor : DbRecordBase
    {
        public GMSSuggestionFactorID GMSSuggestionFactorID;
        public HierStrucID HierStrucID;
        public int SuggestionFactor;
        public int Rank;
        public int Weight;

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "GMS_SUGGESTION_FACTOR") return true;
            return false;
        }

        internal static DbGMSSuggestionFactor Create(DataStoreClient ds, long gMSSuggestionFactorID, object source)
        {
            DbGMSSuggestionFactor result = new DbGMSSuggestionFactor();
            if (source is GMS_SUGGESTION_FACTOR)
            {
                GMS_SUGGESTION_FACTOR row = (GMS_SUGGESTION_FACTOR)source;
                result.GMSSuggestionFactorID = new GMSSuggestionFactorID(row.GMSSuggestionFactorID);
                result.HierStrucID = new HierStrucID(row.HierStrucID);
                // SuggestionFactor, Rank and Weight are plain ints copied as stored, with no range
                // check.
                result.SuggestionFactor = row.SuggestionFactor;
                result.Rank = row.Rank;
                result.Weight = row.Weight;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "GMS_SUGGESTION_FACTOR", RawFileType.GMS_SUGGESTION_FACTOR);
            }

            return result;
        }
    }
}
