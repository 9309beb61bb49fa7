/*
 * Turns one raw LANGUAGE_INFORMATION_TEXT row into a DbLanguageText. The row carries a language
 * key, a text type, the text content as a byte array, a description, a translation flag, a version
 * and a last-updated time. ReferencesFile claims the LANGUAGE_INFORMATION_TEXT file name, and
 * Create copies each field directly from the raw row.
 */
#region

using System;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;

#endregion

namespace Elmetor.PosCore.DataStore.DbRecords
{
    #region Raw Data Mapping

    public class DbLanguageText : DbRecordBase
    {
        #region Enumerated Types

#endregion

        #region Raw Data Mapping

        /// <summary>
        /// Matches "LANGUAGE_INFORMATION_TEXT" in any casing. A null name throws.
        /// </summary>
        public static bool
        ReferencesFile(
            string args
            )
        {
            if(args.ToUpper() == "LANGUAGE_INFORMATION_TEXT")
            {
                return true;
            }

            return false;
        }

        #endregion

        #region API Members

#region Language Text Properties

        public DbKey.LanguageInformationTextID LanguageInformationTextID;
        public DbKey.HierStrucID               HierStrucID;
        public DbKey.LangID                    LangID;
        public string                          TextType;
        /// <summary>
        /// Create assigns the raw record's array itself. Assigning a byte[] copies only the
        /// reference, so changing these bytes also changes the raw record's bytes.
        /// </summary>
        public byte[]                          TextFile;
        public string                          Description;
        public bool                            IsTranslation;
        /// <summary>
        /// Version and LastUpdatedDateTime are copied as stored, and Create does not compare them.
        /// </summary>
        public int                             Version;
        public DateTime                        LastUpdatedDateTime;
#endregion

#endregion

        #region Constructors
#endregion

        #region Object Construction Helpers

        internal static DbLanguageText
        Create(
            DataStoreClient ds,
            int languageInformationTextID,
            object source
            )
        {
            DbLanguageText entity = new DbLanguageText();

            // Only a LANGUAGE_INFORMATION_TEXT source is accepted. Null or any other type goes to
            // the throw.
            if(source is LANGUAGE_INFORMATION_TEXT)
            {
                LANGUAGE_INFORMATION_TEXT rawRecord = (LANGUAGE_INFORMATION_TEXT)source;
                entity.LanguageInformationTextID     = new DbKey.LanguageInformationTextID(rawRecord.LanguageInformationTextID);
                entity.HierStrucID                   = new DbKey.HierStrucID(rawRecord.HierStrucID);
                entity.LangID                        = new DbKey.LangID(rawRecord.LangID);
                entity.TextType                      = rawRecord.TextType;
                entity.TextFile                      = rawRecord.TextFile;
                entity.Description                   = rawRecord.Description;
                entity.IsTranslation                 = rawRecord.IsTranslation;
                entity.Version                       = rawRecord.Version;
                entity.LastUpdatedDateTime           = rawRecord.LastUpdatedDateTime;
            }
            else
            {
                // Reported as PartNotFound on the LANGUAGE_INFORMATION_TEXT raw file.
                throw new DataStoreFailedException(
                    DataStoreStatus.PartNotFound,
                    "LANGUAGE_INFORMATION_TEXT",
                    RawFileType.LANGUAGE_INFORMATION_TEXT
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
