/*
 * Turns one raw LANGUAGE_PROPERTY row into a DbLanguageProperty. The record links a language key
 * to a hierarchy level, a language index and a second-print-language flag. ReferencesFile claims
 * the LANGUAGE_PROPERTY file name, and Create copies the row field by field.
 */
#region

using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;

#endregion

namespace Elmetor.PosCore.DataStore.DbRecords
{
    #region Raw Data Mapping

    public class DbLanguageProperty : DbRecordBase
    {
        #region Enumerated Types

#endregion

        #region Raw Data Mapping

        /// <summary>
        /// Upper-cases args so any casing of "LANGUAGE_PROPERTY" matches. A null name throws.
        /// </summary>
        public static bool
        ReferencesFile(
            string args
            )
        {
            if(args.ToUpper() == "LANGUAGE_PROPERTY")
            {
                return true;
            }

            return false;
        }

        #endregion

        #region API Members

#region Language Property Properties

        /// <summary>
        /// Three DbKey wrappers built from the raw ids, plus LangIndex and Is2ndPrintLang, which
        /// are copied unchanged.
        /// </summary>
        public DbKey.LangPropertyID LangPropertyID;
        public DbKey.LangID         LangID;
        public DbKey.HierStrucID    HierStrucID;
        public int                  LangIndex;
        public bool                 Is2ndPrintLang;
#endregion

#endregion

        #region Constructors
#endregion

        #region Object Construction Helpers

        internal static DbLanguageProperty
        Create(
            DataStoreClient ds,
            int langPropertyID,
            object source
            )
        {
            // The record comes only from source. A non-LANGUAGE_PROPERTY or null source goes to
            // the throw below.
            DbLanguageProperty entity = new DbLanguageProperty();

            if(source is LANGUAGE_PROPERTY)
            {
                LANGUAGE_PROPERTY rawRecord = (LANGUAGE_PROPERTY)source;
                entity.LangPropertyID  = new DbKey.LangPropertyID(rawRecord.LangPropertyID);
                entity.LangID          = new DbKey.LangID(rawRecord.LangID);
                entity.HierStrucID     = new DbKey.HierStrucID(rawRecord.HierStrucID);
                entity.LangIndex       = rawRecord.LangIndex;
                entity.Is2ndPrintLang  = rawRecord.Is2ndPrintLang;
            }
            else
            {
                // Reported as PartNotFound on the LANGUAGE_PROPERTY raw file.
                throw new DataStoreFailedException(
                    DataStoreStatus.PartNotFound,
                    "LANGUAGE_PROPERTY",
                    RawFileType.LANGUAGE_PROPERTY
                    );
            }

            return entity;
        }

        #endregion

        #region IDbRecord Members
#endregion
    }
#endregion
}
