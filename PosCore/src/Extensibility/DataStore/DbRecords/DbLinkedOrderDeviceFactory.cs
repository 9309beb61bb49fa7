/*
 * Builds a DbLinkedOrderDevice from a raw KDS_LINKED_ORDER_DEVICES row, either the caller's source
 * object or one fetched by kdsLinkedOrderDeviceId. A missing row raises DataStoreFailedException
 * with PartNotFound.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbLinkedOrderDeviceFactory
    {
        internal static DbLinkedOrderDevice Create(DataStoreClient ds, long kdsLinkedOrderDeviceId, object source)
        {
            DbLinkedOrderDevice dbLinkedOrderDevice = new DbLinkedOrderDevice();

            KDS_LINKED_ORDER_DEVICES linkedOrderDevice = null;
            // A source of the raw type bypasses the lookup, and the ID argument then goes unused.
            // Any other source, including null, forces the lookup.
            if (source is KDS_LINKED_ORDER_DEVICES)
            {
                linkedOrderDevice = (KDS_LINKED_ORDER_DEVICES)source;
            }
            else if ((linkedOrderDevice = ds.Find_KDS_LINKED_ORDER_DEVICES_By_KdsLinkedOrderDeviceId( kdsLinkedOrderDeviceId )) == null)
            {
                string logMessage = "'Find_KDS_LINKED_ORDER_DEVICES_By_KdsLinkedOrderDeviceId( kdsLinkedOrderDeviceId )' called with " + kdsLinkedOrderDeviceId;
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, logMessage, RawFileType.KDS_LINKED_ORDER_DEVICES);
            }

            // All four columns are IDs and each becomes its own DbKey type. The row therefore ties
            // one KDS parameter set to one order device within one hierarchy node.
            dbLinkedOrderDevice.KdsLinkedOrderDeviceId = new DbKey.KdsLinkedOrderDeviceId(linkedOrderDevice.KdsLinkedOrderDeviceId);
            dbLinkedOrderDevice.HierStrucID = new DbKey.HierStrucID(linkedOrderDevice.HierStrucID);
            dbLinkedOrderDevice.KdsOrderDeviceParamsID = new DbKey.KdsOrderDeviceParamsID(linkedOrderDevice.KdsOrderDeviceParamsID);
            dbLinkedOrderDevice.OrderDeviceID = new DbKey.OrderDeviceID(linkedOrderDevice.OrderDeviceID);

            return dbLinkedOrderDevice;
        }
    }
}
