/*
 * Builds a single DbLanguageText from a raw LANGUAGE_INFORMATION_TEXT record, taken from source or
 * fetched by its text ID. It copies the text type, file, description, translation flag, version
 * and last update time. The field mapping matches the loop in DbLanguageInformationFactory.Create,
 * so a change to one should be made to the other.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;


namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbLanguageTextFactory
    {
        internal static DbLanguageText Create(DataStoreClient ds, int languageInformationTextID, object source)
        {
            DbLanguageText result = new DbLanguageText();

            Elmetor.PosCore.Extensibility.DataStore.RawRecords.LANGUAGE_INFORMATION_TEXT LANGUAGE_INFORMATION_TEXT = null;
            // Passing a record of the raw type skips the store. Null or any other object leads to
            // the lookup, and a missing row throws PartNotFound with the requested ID in the
            // message.
            if (source is Elmetor.PosCore.Extensibility.DataStore.RawRecords.LANGUAGE_INFORMATION_TEXT)
                LANGUAGE_INFORMATION_TEXT = (Elmetor.PosCore.Extensibility.DataStore.RawRecords.LANGUAGE_INFORMATION_TEXT)source;
            else if ((LANGUAGE_INFORMATION_TEXT = ds.Find_LANGUAGE_INFORMATION_TEXT_By_LanguageInformationTextID(languageInformationTextID)) == null)
            {
                string message = "'Find_LANGUAGE_INFORMATION_TEXT_By_LanguageInformationTextID( languageInformationTextID )' called with " + languageInformationTextID;
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.LANGUAGE_INFORMATION_TEXT);
            }

            result.LanguageInformationTextID = new DbKey.LanguageInformationTextID(LANGUAGE_INFORMATION_TEXT.LanguageInformationTextID);
            result.HierStrucID = new DbKey.HierStrucID(LANGUAGE_INFORMATION_TEXT.HierStrucID);
            // LangID ties this text to its owning language, and that is the key
            // DbLanguageInformationFactory uses to collect texts.
            result.LangID = new DbKey.LangID(LANGUAGE_INFORMATION_TEXT.LangID);
            result.TextType = LANGUAGE_INFORMATION_TEXT.TextType;
            result.TextFile = LANGUAGE_INFORMATION_TEXT.TextFile;
            result.Description = LANGUAGE_INFORMATION_TEXT.Description;
            result.IsTranslation = LANGUAGE_INFORMATION_TEXT.IsTranslation;
            result.Version = LANGUAGE_INFORMATION_TEXT.Version;
            result.LastUpdatedDateTime = LANGUAGE_INFORMATION_TEXT.LastUpdatedDateTime;

            return result;
        }
    }
}
