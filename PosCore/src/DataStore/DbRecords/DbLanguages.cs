/*
 * Builds a sorted list of language information keyed by language index by matching the data
 * store's language properties to its language records on language ID. Lookups by ID then scan the
 * sorted values in index order, so the ordering of the keys decides both the default language and
 * the cycling order of GetNext.
 */
using System.Collections.Generic;

namespace Elmetor.PosCore.DataStore.DbRecords
{
	/// <summary>
	/// SortedList of DbLanguageInformation indexed by LangIndex
	/// </summary>
	public class DbLanguages : SortedList<int, DbLanguageInformation>
	{
        public static DbLanguages Create(DataStoreClient ds)
        {
            DbLanguages newOne = new DbLanguages();
            newOne.Read(ds);
            return newOne;
        }

        private void Read(DataStoreClient ds)
        {
            List<DbLanguageProperty> props = ds.ReadLanguageProperty();
            List<DbLanguageInformation> langInfo = ds.ReadLanguageInformation();

            // Each property is paired with every language record that has the same LangID; if two
            // properties share one LangIndex, the later pairing overwrites the earlier one instead
            // of throwing.
            foreach (DbLanguageProperty prop in props)
            {
                foreach (DbLanguageInformation info in langInfo)
                {
                    if (info.LangID == prop.LangID)
                    {
                        m_LanguageInfoByID[(int)prop.LangID] = info; 
                        this[prop.LangIndex] = info;
                    }
                }
            }
        }

        #region Properties

        public int DefaultLangID
        {
            // The default is the language at the lowest index; an empty list gives 0.
            get { return Count > 0 ? (int)Values[0].LangID : 0; }
        }

        public bool MoreThanOneDefined
        {
            get { return Count > 1; }
        }

        #endregion

        /// <summary>
        /// Returns the ID of the language at the next index and wraps from the last index to the
        /// first. For example, with IDs 5, 7 and 9 in index order, GetNext(9) gives 5. An unknown
        /// ID gives 0.
        /// </summary>
        public int GetNext(int langID)
        {
            for (int i = 0; i < Count; i++)
            {
                if ((int)Values[i].LangID == langID)
                {
                    int next = i + 1;

                    if (next >= Count)
                    {
                        next = 0;
                    }

                    return (int)Values[next].LangID;
                }
            }

            return 0;
        }

        /// <summary>
        /// Returns the index key of the first language with this ID, or 0 when none matches, so a
        /// miss looks the same as a language stored at index 0.
        /// </summary>
        public int IdToIndex(int langID)
        {
            for (int i = 0; i < Count; i++)
            {
                if ((int)Values[i].LangID == langID)
                {
                    return Keys[i];
                }
            }

            return 0;
        }

        private Dictionary<int, DbLanguageInformation> m_LanguageInfoByID = new Dictionary<int, DbLanguageInformation>();
	}
}
