/*
 * Maps a raw LANGUAGE_PROPERTY record, supplied as source or found by langPropertyID, into a
 * DbLanguageProperty holding its keys, language index and second-print-language flag.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;


namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbLanguagePropertyFactory
    {
        internal static DbLanguageProperty Create(DataStoreClient ds, int langPropertyID, object source)
        {
            DbLanguageProperty result = new DbLanguageProperty();

            Elmetor.PosCore.Extensibility.DataStore.RawRecords.LANGUAGE_PROPERTY LANGUAGE_PROPERTY = null;
            // Only a source of the raw type avoids the store. Otherwise a failed lookup raises a
            // PartNotFound DataStoreFailedException tagged with the LANGUAGE_PROPERTY file type.
            if (source is Elmetor.PosCore.Extensibility.DataStore.RawRecords.LANGUAGE_PROPERTY)
                LANGUAGE_PROPERTY = (Elmetor.PosCore.Extensibility.DataStore.RawRecords.LANGUAGE_PROPERTY)source;
            else if ((LANGUAGE_PROPERTY = ds.Find_LANGUAGE_PROPERTY_By_LangPropertyID(langPropertyID)) == null)
            {
                string message = "'Find_LANGUAGE_PROPERTY_By_LangPropertyID( langPropertyID )' called with " + langPropertyID;
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.LANGUAGE_PROPERTY);
            }

            result.LangPropertyID = new DbKey.LangPropertyID(LANGUAGE_PROPERTY.LangPropertyID);
            // The property links to its language through a LangID key of the same type used by
            // DbLanguageInformation.
            result.LangID = new DbKey.LangID(LANGUAGE_PROPERTY.LangID);
            result.HierStrucID = new DbKey.HierStrucID(LANGUAGE_PROPERTY.HierStrucID);
            result.LangIndex = LANGUAGE_PROPERTY.LangIndex;
            result.Is2ndPrintLang = LANGUAGE_PROPERTY.Is2ndPrintLang;

            return result;
        }
    }
}
