/*
 * Builds a DbOrderDevice from a raw ORDER_DEVICE record, taking it from the caller's source object
 * or fetching it by orderDeviceID. It copies scalar columns, wraps the ID columns in DbKey types
 * and the two option fields in Bits, and resolves the header through the DataStoreClient. A
 * missing record throws DataStoreFailedException with PartNotFound.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbOrderDeviceFactory
    {
        internal static DbOrderDevice Create(DataStoreClient ds, int orderDeviceID, object source)
        {
            DbOrderDevice dbOrderDevice = new DbOrderDevice();

            ORDER_DEVICE orderDevice = null;
            // A source of the raw type is used directly and orderDeviceID is then ignored. Any
            // other source, including null, is resolved by the lookup.
            if (source is ORDER_DEVICE)
            {
                orderDevice = (ORDER_DEVICE)source;
            }
            else if ((orderDevice = ds.Find_ORDER_DEVICE_By_OrderDeviceID( orderDeviceID )) == null)
            {
                // The message text records which lookup failed and the ID, for example "... called
                // with 7".
                string logMessage = "'Find_ORDER_DEVICE_By_OrderDeviceID( orderDeviceID )' called with " + orderDeviceID;
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, logMessage, RawFileType.ORDER_DEVICE);
            }

            dbOrderDevice.OrderDeviceID = new DbKey.OrderDeviceID(orderDevice.OrderDeviceID);
            dbOrderDevice.HierStrucID = new DbKey.HierStrucID(orderDevice.HierStrucID);
            dbOrderDevice.OrdDvcIndex = orderDevice.OrdDvcIndex;
            // Header is not assigned here; it is initialized in place from ds using the raw
            // HeaderID. A freshly constructed DbOrderDevice must therefore already hold a Header
            // object, or this line fails.
            dbOrderDevice.Header.Initialize(ds, orderDevice.HeaderID);
            dbOrderDevice.OrdDvcType = orderDevice.OrdDvcType;
            dbOrderDevice.SortType = orderDevice.SortType;
            dbOrderDevice.MaxChitLines = orderDevice.MaxChitLines;
            dbOrderDevice.OptionBits = new Bits(orderDevice.OptionBits);
            // Both the primary and the backup device become DeviceID keys.
            dbOrderDevice.DeviceID = new DbKey.DeviceID(orderDevice.DeviceID);
            dbOrderDevice.BackupDeviceID = new DbKey.DeviceID(orderDevice.BackupDeviceID);
            // The redirect target is typed as another OrderDeviceID, so one order device can point
            // at a second one.
            dbOrderDevice.RedirectOrderDeviceID = new DbKey.OrderDeviceID(orderDevice.RedirectOrderDeviceID);
            dbOrderDevice.VduScreenConfig = orderDevice.VduScreenConfig;
            dbOrderDevice.VduOrderTimeout = orderDevice.VduOrderTimeout;
            dbOrderDevice.LangID = new DbKey.LangID(orderDevice.LangID);
            dbOrderDevice.KdsOrderDeviceParamsID = new DbKey.KdsOrderDeviceParamsID(orderDevice.KdsOrderDeviceParamsID);
            // PrimaryType, PrimaryID, BackupType, BackupID and SecondaryBackupID are copied as
            // plain values, with no DbKey wrapping.
            dbOrderDevice.PrimaryType = orderDevice.PrimaryType;
            dbOrderDevice.PrimaryID = orderDevice.PrimaryID;
            dbOrderDevice.BackupType = orderDevice.BackupType;
            dbOrderDevice.BackupID = orderDevice.BackupID;
            dbOrderDevice.LineFeedsBeforeOrder = orderDevice.LineFeedsBeforeOrder;
            dbOrderDevice.LineFeedsAfterOrder = orderDevice.LineFeedsAfterOrder;
            dbOrderDevice.DOMType = orderDevice.DOMType;
            dbOrderDevice.CustomName = orderDevice.CustomName;
            // PmcRedirectOrderDeviceID stays a plain value, unlike RedirectOrderDeviceID, which is
            // wrapped as a DbKey.
            dbOrderDevice.PmcRedirectOrderDeviceID = orderDevice.PmcRedirectOrderDeviceID;
            dbOrderDevice.PmcOptionBits = new Bits(orderDevice.PmcOptionBits);
            // The three language columns (LangID, Lang2ID, Lang3ID) all use the same LangID key
            // type.
            dbOrderDevice.Lang2ID = new DbKey.LangID(orderDevice.Lang2ID);
            dbOrderDevice.Lang3ID = new DbKey.LangID(orderDevice.Lang3ID);
            dbOrderDevice.SecondaryBackupID = orderDevice.SecondaryBackupID;
            dbOrderDevice.CondimentSortType = orderDevice.CondimentSortType;
            dbOrderDevice.MenuItemPrintingType = orderDevice.MenuItemPrintingType;

            return dbOrderDevice;
        }
    }
}
