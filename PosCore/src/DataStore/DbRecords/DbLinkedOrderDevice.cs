/*
 * Wraps one KDS_LINKED_ORDER_DEVICES row, which joins an order device to a KDS order device
 * parameter set through the KdsOrderDeviceParamsID and OrderDeviceID keys. Create copies the four
 * keys from a raw row. DbKdsOrderDevice.Create performs the same copy inline when it loads its
 * linked list.
 */
using Elmetor.PosCore.DataStore.RawRecords;
namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbLinkedOrderDevice : DbRecordBase
    {
        public const string TableName = "KDS_LINKED_ORDER_DEVICES";

        public DbKey.KdsLinkedOrderDeviceId KdsLinkedOrderDeviceId;
        public DbKey.HierStrucID HierStrucID;
        public DbKey.KdsOrderDeviceParamsID KdsOrderDeviceParamsID;
        public DbKey.OrderDeviceID OrderDeviceID;

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "KDS_LINKED_ORDER_DEVICES") return true;
            return false;
        }

        /// <summary>
        /// Throws PartNotFound unless source is a KDS_LINKED_ORDER_DEVICES row. All four keys,
        /// including KdsLinkedOrderDeviceId, are taken from source rather than from the ID
        /// argument.
        /// </summary>
        internal static DbLinkedOrderDevice Create(DataStoreClient ds, long kdsLinkedOrderDeviceId, object source)
        {
            DbLinkedOrderDevice rval = new DbLinkedOrderDevice();
            if (source is KDS_LINKED_ORDER_DEVICES)
            {
                KDS_LINKED_ORDER_DEVICES src = (KDS_LINKED_ORDER_DEVICES)source;
                rval.KdsLinkedOrderDeviceId = new DbKey.KdsLinkedOrderDeviceId(src.KdsLinkedOrderDeviceId);
                rval.HierStrucID = new DbKey.HierStrucID(src.HierStrucID);
                rval.KdsOrderDeviceParamsID = new DbKey.KdsOrderDeviceParamsID(src.KdsOrderDeviceParamsID);
                rval.OrderDeviceID = new DbKey.OrderDeviceID(src.OrderDeviceID);
            }
            else throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "KDS_LINKED_ORDER_DEVICES", RawFileType.KDS_LINKED_ORDER_DEVICES);
            return rval;
        }
    }
}
