/*
 * DbLanguages is a sorted list of language information keyed by each language's index. Create
 * builds it from two lists read through DataStoreClient: property entries that tie a LangID to a
 * LangIndex, and information entries that carry the LangID. The two are joined on LangID.
 * DefaultLangID, GetNext and IdToIndex all walk Values in ascending index order. DbOrderDevices
 * likewise keys the order devices for one revCtrID by OrdDvcIndex and maps an ID back to that
 * index.
 */
using System.Collections.Generic;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbLanguages : SortedList<int, DbLanguageInformation>
    {
        public static DbLanguages Create(DataStoreClient ds)
        {
            DbLanguages languages = new DbLanguages();
            languages.Read(ds);
            return languages;
        }

        /// <summary>
        /// Runs a nested loop that joins properties to information by LangID. A property with no
        /// matching information adds nothing. If two properties share a LangIndex, the later one
        /// overwrites the earlier through the indexer.
        /// </summary>
        private void Read(DataStoreClient ds)
        {
            List<DbLanguageProperty> newLanguageProperty = ds.ReadLanguageProperty();
            List<DbLanguageInformation> newLanguageInformation = ds.ReadLanguageInformation();

            foreach (DbLanguageProperty lp in newLanguageProperty)
            {
                foreach (DbLanguageInformation li in newLanguageInformation)
                {
                    if (li.LangID == lp.LangID)
                    {
                        m_LanguageInfoByID[lp.LangID] = li;
                        this[lp.LangIndex] = li;
                    }
                }                
            }
        }

        public int DefaultLangID
        {
            get
            {
                // Returns 0 when no language is loaded. Otherwise it returns the LangID of the
                // entry with the smallest LangIndex, because SortedList keeps its keys ascending.
                if (Count <= 0)
                {
                    return 0;
                }
                return Values[0].LangID;
            }
        }

        public bool MoreThanOneDefined
        {
            get { return (Count > 1); }
        }

        /// <summary>
        /// Finds langID and returns the LangID at the next index, wrapping to the first entry. For
        /// example, with IDs 10, 20 and 30 at ascending indexes, GetNext(20) gives 30 and
        /// GetNext(30) gives 10. An unknown ID returns 0.
        /// </summary>
        public int GetNext(int langID)
        {
            for (int i = 0; i < Count; i++)
            {
                if (Values[i].LangID == langID)
                {
                    int index = i + 1;
                    if (index >= Count)
                    {
                        index = 0;
                    }
                    return (Values[index].LangID);
                }
            }
            return (0);
        }

        /// <summary>
        /// Returns the LangIndex key of the first entry whose LangID matches. If no entry matches
        /// it returns 0, which looks the same as a real index of 0.
        /// </summary>
        public int IdToIndex(int langID)
        {
            for (int i = 0; i < Count; i++)
            {
                if (Values[i].LangID == langID)
                {
                    return (Keys[i]);
                }
            }
            return (0);
        }

        Dictionary<int, DbLanguageInformation> m_LanguageInfoByID = new Dictionary<int, DbLanguageInformation>();
    }

    public class DbOrderDevices : SortedList<int, DbOrderDevice>
    {
        public static DbOrderDevices Create(DataStoreClient ds, int revCtrID)
        {
            DbOrderDevices orderDevice = new DbOrderDevices();
            orderDevice.Read(ds, revCtrID);
            return orderDevice;
        }

        /// <summary>
        /// Keys each device by its OrdDvcIndex. A repeated index overwrites the earlier device, so
        /// only the last one read is kept.
        /// </summary>
        private void Read(DataStoreClient ds, int revCtrID)
        {
            List<DbOrderDevice> newOrderDevices = ds.ReadOrderDeviceList(revCtrID);
            foreach (DbOrderDevice od in newOrderDevices)
            {
                this[od.OrdDvcIndex] = od;
            }
        }

        /// <summary>
        /// Scans the devices in ascending index order and returns the index of the first one with
        /// this ID. If none match it returns 0.
        /// </summary>
        public int OrdDvcIndexFromID(int orderDeviceID)
        {
            foreach (DbOrderDevice od in this.Values)
            {
                if (od.OrderDeviceID == orderDeviceID)
                {
                    return (od.OrdDvcIndex);
                }
            }
            return (0);
        }
    }
}
