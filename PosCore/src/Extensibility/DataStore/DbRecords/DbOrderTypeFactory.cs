/*
 * Creates a DbOrderType from a raw ORDER_TYPE record, taken from source or fetched by ordTypeID,
 * keeping its keys, its order type index and its name.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;


namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbOrderTypeFactory
    {
        internal static DbOrderType Create(DataStoreClient ds, int ordTypeID, object source)
        {
            DbOrderType result = new DbOrderType();

            Elmetor.PosCore.Extensibility.DataStore.RawRecords.ORDER_TYPE ORDER_TYPE = null;
            // A raw ORDER_TYPE source skips the store. Otherwise a null lookup result throws
            // PartNotFound with the requested ID.
            if (source is Elmetor.PosCore.Extensibility.DataStore.RawRecords.ORDER_TYPE)
                ORDER_TYPE = (Elmetor.PosCore.Extensibility.DataStore.RawRecords.ORDER_TYPE)source;
            else if ((ORDER_TYPE = ds.Find_ORDER_TYPE_By_OrdTypeID(ordTypeID)) == null)
            {
                string message = "'Find_ORDER_TYPE_By_OrdTypeID( ordTypeID )' called with " + ordTypeID;
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.ORDER_TYPE);
            }

            result.OrdTypeID = new DbKey.OrdTypeID(ORDER_TYPE.OrdTypeID);
            result.HierStrucID = new DbKey.HierStrucID(ORDER_TYPE.HierStrucID);
            result.OrdTypeIndex = ORDER_TYPE.OrdTypeIndex;
            result.Name.Initialize(ds, ORDER_TYPE.NameID);

            return result;
        }
    }
}
