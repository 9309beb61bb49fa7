/*
 * Looks up order type names by index, loading the full order type list from the data store on the
 * first GetName call and reusing it afterwards. Initialize only stores the client, and it must run
 * before GetName does.
 */
using System.Collections.Generic;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class PropertyOrderTypes
    {
        private DataStoreClient m_Ds;
        private List<DbOrderType> m_OrderTypes = null;

        internal void
        Initialize
        (
              DataStoreClient ds
            , DbPropertyParameter record
            , List<ORDER_TYPE> list
        )
        {
            m_Ds = ds;
        }

        /// <summary>
        /// Scans the cached list in order and returns the name of the first entry whose
        /// OrdTypeIndex equals number; if none match, it returns the default DbStringEntry.
        /// </summary>
        public DbStringEntry GetName(int number)
        {
            if (m_OrderTypes == null)
            {
                // The list is loaded once, so order types added after the first call are not seen
                // by this instance.
                m_OrderTypes = m_Ds.ReadOrderTypes();
            }

            foreach (DbOrderType orderType in m_OrderTypes)
            {
                if (orderType.OrdTypeIndex == number)
                {
                    return orderType.Name;
                }
            }
            return default(DbStringEntry);
        }
    }
}
