/*
 * Resolves a stored string number to text in a requested language through a DataStoreClient. An
 * entry is bound by the two-argument constructor or an Initialize call; until then GetText and
 * ToString return an empty string. Each GetText call reads the string's language rows from the
 * data store again, and ToString passes the default language from ReadLanguages into GetText.
 */
using System.Collections.Generic;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbStringEntry
    {
        /// <summary>
        /// Returns a new unbound entry on each access, so initializing one result never changes
        /// another.
        /// </summary>
        public static DbStringEntry Empty { get { return new DbStringEntry(); } }
        private DataStoreClient m_DataStore;
        private long m_StringNumberID;

        public int DescriptorID { get; set; }

        public DbStringEntry()
        {
        }

        public DbStringEntry(DataStoreClient ds, long stringNumberID)
        {
            m_DataStore = ds;
            m_StringNumberID = stringNumberID;
        }

        public void Initialize(DataStoreClient ds, long stringNumberID)
        {
            m_DataStore = ds;
            m_StringNumberID = stringNumberID;
        }

        /// <summary>
        /// Only this overload sets DescriptorID; the other binding paths leave it unchanged.
        /// </summary>
        public void Initialize(DataStoreClient ds, long stringNumberID, int DescriptorID)
        {
            m_DataStore = ds;
            m_StringNumberID = stringNumberID;
            this.DescriptorID = DescriptorID;
        }

        /// <summary>
        /// Returns the row whose language matches langID as soon as it is found, otherwise the last
        /// row in the default language, otherwise empty. Example: rows for languages 1 and 2 with
        /// default 1 and a request for 3 give the language 1 text.
        /// </summary>
        public string GetText(long langID)
        {
            if (m_DataStore == null)
            {
                return string.Empty;
            }

            int defaultLangID                               = m_DataStore.DefaultLangID;
            string defaultLanguageEntry                     = string.Empty;                        

            IEnumerable<DbStringTable> list                 = m_DataStore.ReadStringEntries(new DbKey.StringNumberID(m_StringNumberID));

            foreach (DbStringTable e in list)
            {
                if ((int)e.LangID == langID)
                {
                    return e.StringText;  // language ID matches
                }

                if (e.LangID == defaultLangID)  // default language ID
                {
                    defaultLanguageEntry = e.StringText;   // save it
                }
            }

            // return default language (might be empty)
            return defaultLanguageEntry;
        }

        public override string ToString()
        {
            if (m_DataStore == null)
            {
                return string.Empty;
            }

            DbLanguages lang = m_DataStore.ReadLanguages();

            return this.GetText(lang.DefaultLangID);
        }
    }
}
