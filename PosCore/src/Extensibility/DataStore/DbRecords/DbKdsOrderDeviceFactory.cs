/*
 * Builds a DbKdsOrderDevice from a raw KDS_ORDER_DEVICE_PARAMETERS record, taking it from the
 * caller's source object or fetching it by ID from the DataStoreClient. The scalar settings are
 * copied across, the option bits and key columns are wrapped, and then a second query loads the
 * linked order devices. Those linked devices are turned into DbLinkedOrderDevice children in the
 * same pass. Finding no parameters record throws, while finding no linked devices only leaves the
 * child list empty.
 */
using System.Collections.Generic;

using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbKdsOrderDeviceFactory
    {
        internal static DbKdsOrderDevice Create(DataStoreClient ds, long kdsOrderDeviceParamsID, object source)
        {
            DbKdsOrderDevice dbKdsOrderDevice = new DbKdsOrderDevice();

            KDS_ORDER_DEVICE_PARAMETERS kdsOrderDevice = null;
            // When the caller already holds the raw record, passing it as source skips the first
            // lookup. Anything else, including null, triggers a lookup by kdsOrderDeviceParamsID.
            if (source is KDS_ORDER_DEVICE_PARAMETERS)
            {
                kdsOrderDevice = (KDS_ORDER_DEVICE_PARAMETERS)source;
            }
            else if ((kdsOrderDevice = ds.Find_KDS_ORDER_DEVICE_PARAMETERS_By_KdsOrderDeviceParamsID( kdsOrderDeviceParamsID )) == null)
            {
                // The exception carries PartNotFound and the KDS_ORDER_DEVICE_PARAMETERS file
                // type. Its message quotes the lookup and the ID passed in.
                string logMessage = "'Find_KDS_ORDER_DEVICE_PARAMETERS_By_KdsOrderDeviceParamsID( kdsOrderDeviceParamsID )' called with " + kdsOrderDeviceParamsID;
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, logMessage, RawFileType.KDS_ORDER_DEVICE_PARAMETERS);
            }

            // The ID columns are wrapped in typed DbKey classes so they cannot be mixed up with
            // one another. The runner chit printers are typed as DeviceID, but the primary and
            // backup printers are typed as PrinterID.
            dbKdsOrderDevice.KdsOrderDeviceParamsID = new DbKey.KdsOrderDeviceParamsID(kdsOrderDevice.KdsOrderDeviceParamsID);
            dbKdsOrderDevice.HierStrucID = new DbKey.HierStrucID(kdsOrderDevice.HierStrucID);
            // The raw option integer is handed to Bits as a whole, so the individual flags are
            // read from the Bits object and not from separate fields here.
            dbKdsOrderDevice.OptionBits = new Bits(kdsOrderDevice.KdsOrderDeviceOptionBits);
            dbKdsOrderDevice.SendToPanel = kdsOrderDevice.SendToPanel;
            dbKdsOrderDevice.BeepOnNewOrder = kdsOrderDevice.BeepOnNewOrder;
            dbKdsOrderDevice.Course1FirstAlertTimeout = kdsOrderDevice.Course1FirstAlertTimeout;
            dbKdsOrderDevice.Course1SecondAlertTimeout = kdsOrderDevice.Course1SecondAlertTimeout;
            dbKdsOrderDevice.OtherCourse1stAlertTimeout = kdsOrderDevice.OtherCourse1stAlertTimeout;
            dbKdsOrderDevice.OtherCourse2ndAlertTimeout = kdsOrderDevice.OtherCourse2ndAlertTimeout;
            dbKdsOrderDevice.PrimaryRunnerChitPrinterID = new DbKey.DeviceID(kdsOrderDevice.PrimaryRunnerChitPrinterID);
            dbKdsOrderDevice.BackupRunnerChitPrinterID = new DbKey.DeviceID(kdsOrderDevice.BackupRunnerChitPrinterID);
            dbKdsOrderDevice.PrimaryPrinterID = new DbKey.PrinterID(kdsOrderDevice.PrimaryPrinterID);
            dbKdsOrderDevice.BackupPrinterID = new DbKey.PrinterID(kdsOrderDevice.BackupPrinterID);
            dbKdsOrderDevice.AddSortRule = kdsOrderDevice.AddSortRule;
            dbKdsOrderDevice.ModifySortRule = kdsOrderDevice.ModifySortRule;
            dbKdsOrderDevice.VoidSortRule = kdsOrderDevice.VoidSortRule;
            dbKdsOrderDevice.AddHighlightObjNum = kdsOrderDevice.AddHighlightObjNum;
            dbKdsOrderDevice.ModifyHighlightObjNum = kdsOrderDevice.ModifyHighlightObjNum;
            dbKdsOrderDevice.VoidHighlightObjNum = kdsOrderDevice.VoidHighlightObjNum;
            dbKdsOrderDevice.NewOrderTimeout = kdsOrderDevice.NewOrderTimeout;
            dbKdsOrderDevice.BeepOnPrioritizeOrder = kdsOrderDevice.BeepOnPrioritizeOrder;
            dbKdsOrderDevice.BeepOnVIPOrder = kdsOrderDevice.BeepOnVIPOrder;
            dbKdsOrderDevice.BeepOnRushOrder = kdsOrderDevice.BeepOnRushOrder;
            dbKdsOrderDevice.OrderAppearanceDelay = kdsOrderDevice.OrderAppearanceDelay;

            // The child query is keyed by the kdsOrderDeviceParamsID argument, not by the ID on
            // the record that was resolved above.
            List<KDS_LINKED_ORDER_DEVICES> linkedDevices = ds.Find_KDS_LINKED_ORDER_DEVICES_List_By_KdsOrderDeviceParamsID(kdsOrderDeviceParamsID);
            // A new list is always assigned, so LinkedOrderDevices is never left null on a
            // successful return. It is empty when the query yields nothing.
            dbKdsOrderDevice.LinkedOrderDevices = new List<DbLinkedOrderDevice>();
            foreach (KDS_LINKED_ORDER_DEVICES linkedDevice in linkedDevices)
            {
                // Each child is added to the list before its fields are set. The result is the
                // same either way because the list holds the reference.
                DbLinkedOrderDevice dbLness = new DbLinkedOrderDevice();
                dbKdsOrderDevice.LinkedOrderDevices.Add(dbLness);
                // This mapping repeats the one in DbLinkedOrderDeviceFactory. A column added to
                // one place needs the same change in the other, or the two paths will produce
                // different DbLinkedOrderDevice objects.
                dbLness.KdsLinkedOrderDeviceId = new DbKey.KdsLinkedOrderDeviceId(linkedDevice.KdsLinkedOrderDeviceId);
                dbLness.HierStrucID = new DbKey.HierStrucID(linkedDevice.HierStrucID);
                dbLness.KdsOrderDeviceParamsID = new DbKey.KdsOrderDeviceParamsID(linkedDevice.KdsOrderDeviceParamsID);
                dbLness.OrderDeviceID = new DbKey.OrderDeviceID(linkedDevice.OrderDeviceID);
            }

            return dbKdsOrderDevice;
        }
    }
}
