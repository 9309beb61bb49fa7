/*
 * Looks up order type names for a property, reading all order types from the data store on the
 * first GetName call and reusing that list afterward.
 */
using System.Collections.Generic;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class PropertyOrderTypes
    {
        DataStoreClient m_Ds;
        List<DbOrderType> m_OrderTypes;

        internal void Initialize(DataStoreClient ds, DbPropertyParameter record, List<RawRecords.ORDER_TYPE> list)
        {
            m_Ds = ds;
        }

        /// <summary>
        /// Initialize must run first, since the first call reads through the stored data store; an
        /// unknown number yields an unbound entry with empty text.
        /// </summary>
        public DbStringEntry GetName(int number)
        {
            if (m_OrderTypes == null)
            {
                m_OrderTypes = m_Ds.ReadOrderTypes();
            }

            foreach (DbOrderType entry in m_OrderTypes)
            {
                if (entry.OrdTypeIndex == number)
                {
                    return entry.Name;
                }
            }

            return new DbStringEntry();
        }
    }
}
