/*
 * Builds an in-memory KDS order device configuration from one raw KDS_ORDER_DEVICE_PARAMETERS row
 * and the KDS_LINKED_ORDER_DEVICES rows that belong to it. Create copies each raw column into a
 * typed field, wrapping IDs in DbKey types and the option mask in a Bits instance. It then asks
 * the DataStoreClient for the linked rows and turns each one into a DbLinkedOrderDevice. The
 * boolean properties read one position of that mask each time they are called, so they always
 * reflect whatever OptionBits currently holds.
 */
using Elmetor.PosCore.DataStore.RawRecords;
using System.Collections.Generic;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// The fields match the raw parameter row one for one. A default-constructed instance keeps the
    /// initial Bits(31) instance and an empty linked list until Create fills them.
    /// </summary>
    public class DbKdsOrderDevice : DbRecordBase
    {
        /// <summary>
        /// Create replaces this wholesale with a Bits built from the stored mask. The getters below
        /// use positions 1 through 31, and every one of those positions has a named property.
        /// </summary>
        public Bits OptionBits = new Bits(31);
        public DbKey.KdsOrderDeviceParamsID KdsOrderDeviceParamsID;
        public DbKey.HierStrucID HierStrucID;
        public int SendToPanel;
        public int BeepOnNewOrder;
        public int Course1FirstAlertTimeout;
        public int Course1SecondAlertTimeout;
        public int OtherCourse1stAlertTimeout;
        public int OtherCourse2ndAlertTimeout;
        public DbKey.DeviceID PrimaryRunnerChitPrinterID;
        public DbKey.DeviceID BackupRunnerChitPrinterID;
        public DbKey.PrinterID PrimaryPrinterID;
        public DbKey.PrinterID BackupPrinterID;
        public short AddSortRule;
        public short ModifySortRule;
        public short VoidSortRule;
        public int AddHighlightObjNum;
        public int ModifyHighlightObjNum;
        public int VoidHighlightObjNum;
        public int NewOrderTimeout;
        public int BeepOnPrioritizeOrder;
        public int BeepOnVIPOrder;
        public int BeepOnRushOrder;
        public int OrderAppearanceDelay;

        /// <summary>
        /// Starts empty. Create assigns a freshly built list holding every linked row found for the
        /// kdsOrderDeviceParamsID it was given.
        /// </summary>
        public List<DbLinkedOrderDevice> LinkedOrderDevices = new List<DbLinkedOrderDevice>();

        /// <summary>
        /// Each option getter checks one numbered position of OptionBits, counting from 1. For
        /// example, Consolidate reads position 1 and AlwaysShowQuantity reads position 31. Nothing
        /// caches the result, so swapping OptionBits changes every getter at once.
        /// </summary>
        public bool Consolidate { get { return OptionBits.CheckBit(1); } }
        public bool SortVoidsToTop { get { return OptionBits.CheckBit(2); } }
        public bool SingleItemPerSuborder { get { return OptionBits.CheckBit(3); } }
        public bool PrintOnPrepDone { get { return OptionBits.CheckBit(4); } }
        public bool PrintOnExpoDone { get { return OptionBits.CheckBit(5); } }
        public bool PrintOnAllPrepDone { get { return OptionBits.CheckBit(6); } }
        public bool SortbySeat { get { return OptionBits.CheckBit(7); } }
        public bool ChangePriorityWhenAppDone { get { return OptionBits.CheckBit(8); } }
        public bool DisplaySubtotal { get { return OptionBits.CheckBit(9); } }
        public bool NoVoids { get { return OptionBits.CheckBit(10); } }
        public bool ShowMenuItemCount { get { return OptionBits.CheckBit(11); } }
        public bool NoExpoDoneBeforePaid { get { return OptionBits.CheckBit(12); } }
        public bool UnconsolidateAfterModifier { get { return OptionBits.CheckBit(13); } }
        public bool CompressModifiers { get { return OptionBits.CheckBit(14); } }
        public bool DisplayNewOrders { get { return OptionBits.CheckBit(15); } }
        public bool ExpoDoneExempt { get { return OptionBits.CheckBit(16); } }
        public bool PrintCourseHeader { get { return OptionBits.CheckBit(17); } }
        public bool DoNotConsolidate { get { return OptionBits.CheckBit(18); } }
        public bool NoPrepDoneBeforePaid { get { return OptionBits.CheckBit(19); } }
        public bool ShowPreviousCourseIndicator { get { return OptionBits.CheckBit(20); } }
        public bool DisableDoubleTouchBump { get { return OptionBits.CheckBit(21); } }
        public bool MatchVoidsWithOrderChits { get { return OptionBits.CheckBit(22); } }
        public bool SortbyPrintGroup { get { return OptionBits.CheckBit(23); } }
        public bool PrintCheckOnExpoDone { get { return OptionBits.CheckBit(24); } }
        public bool AlertsBasedOnSentTime { get { return OptionBits.CheckBit(25); } }
        public bool AllowMarkedDone { get { return OptionBits.CheckBit(26); } }
        public bool SuppressCheckTotal { get { return OptionBits.CheckBit(27); } }
        public bool PrintDeliChit { get { return OptionBits.CheckBit(28); } }
        public bool PrintOnItemAllPrepDone { get { return OptionBits.CheckBit(29); } }
        public bool SuppressGuestCheckIDonPrintedChits { get { return OptionBits.CheckBit(30); } }
        public bool AlwaysShowQuantity { get { return OptionBits.CheckBit(31); } }

        /// <summary>
        /// The match is case-insensitive because args is upper-cased first, so
        /// "kds_linked_order_devices" also returns true. A null args throws NullReferenceException
        /// at ToUpper. The linked-device table counts as referenced because Create reads it as well
        /// as the parameter table.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "KDS_ORDER_DEVICE_PARAMETERS") return true;
            if (args.ToUpper() == "KDS_LINKED_ORDER_DEVICES") return true;
            return false;
        }

        /// <summary>
        /// source must be a KDS_ORDER_DEVICE_PARAMETERS row; otherwise PartNotFound is thrown
        /// before any linked-row lookup. The linked rows are fetched by the kdsOrderDeviceParamsID
        /// argument, not by the ID read from source. Callers must therefore pass the same ID, or
        /// the list will describe a different device.
        /// </summary>
        internal static DbKdsOrderDevice Create(DataStoreClient ds, long kdsOrderDeviceParamsID, object source)
        {
            DbKdsOrderDevice rval = new DbKdsOrderDevice();
            if (source is KDS_ORDER_DEVICE_PARAMETERS)
            {
                KDS_ORDER_DEVICE_PARAMETERS src = (KDS_ORDER_DEVICE_PARAMETERS)source;
                rval.KdsOrderDeviceParamsID = new DbKey.KdsOrderDeviceParamsID(src.KdsOrderDeviceParamsID);
                rval.HierStrucID = new DbKey.HierStrucID(src.HierStrucID);
                // Overwrites the initial Bits(31) instance, so from here on every option getter
                // reads the stored mask.
                rval.OptionBits = new Bits(src.KdsOrderDeviceOptionBits);
                rval.SendToPanel = src.SendToPanel;
                rval.BeepOnNewOrder = src.BeepOnNewOrder;
                rval.Course1FirstAlertTimeout = src.Course1FirstAlertTimeout;
                rval.Course1SecondAlertTimeout = src.Course1SecondAlertTimeout;
                rval.OtherCourse1stAlertTimeout = src.OtherCourse1stAlertTimeout;
                rval.OtherCourse2ndAlertTimeout = src.OtherCourse2ndAlertTimeout;
                // The runner-chit printers are keyed as DeviceID, while the primary and backup
                // printers below use PrinterID. Both raw values are wrapped unchanged.
                rval.PrimaryRunnerChitPrinterID = new DbKey.DeviceID(src.PrimaryRunnerChitPrinterID);
                rval.BackupRunnerChitPrinterID = new DbKey.DeviceID(src.BackupRunnerChitPrinterID);
                rval.PrimaryPrinterID = new DbKey.PrinterID(src.PrimaryPrinterID);
                rval.BackupPrinterID = new DbKey.PrinterID(src.BackupPrinterID);
                rval.AddSortRule = src.AddSortRule;
                rval.ModifySortRule = src.ModifySortRule;
                rval.VoidSortRule = src.VoidSortRule;
                rval.AddHighlightObjNum = src.AddHighlightObjNum;
                rval.ModifyHighlightObjNum = src.ModifyHighlightObjNum;
                rval.VoidHighlightObjNum = src.VoidHighlightObjNum;
                rval.NewOrderTimeout = src.NewOrderTimeout;
                rval.BeepOnPrioritizeOrder = src.BeepOnPrioritizeOrder;
                rval.BeepOnVIPOrder = src.BeepOnVIPOrder;
                rval.BeepOnRushOrder = src.BeepOnRushOrder;
                rval.OrderAppearanceDelay = src.OrderAppearanceDelay;
            }
            else throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "KDS_ORDER_DEVICE_PARAMETERS", RawFileType.KDS_ORDER_DEVICE_PARAMETERS);

            // This query runs only after the type check above has passed. An exception from it
            // leaves no partially returned record.
            List<KDS_LINKED_ORDER_DEVICES> lods = ds.Find_KDS_LINKED_ORDER_DEVICES_List_By_KdsOrderDeviceParamsID(kdsOrderDeviceParamsID);
            rval.LinkedOrderDevices = new List<DbLinkedOrderDevice>();
            // Each raw linked row becomes one DbLinkedOrderDevice, in the order the lookup returns
            // them. No filtering or duplicate removal happens, and an empty result leaves an empty
            // list.
            foreach (KDS_LINKED_ORDER_DEVICES src in lods)
            {
                // The object is added before its fields are set, which works because the list
                // holds a reference. This four-key copy repeats the mapping in
                // DbLinkedOrderDevice.Create, so a change there must also be made here.
                DbLinkedOrderDevice dst = new DbLinkedOrderDevice();
                rval.LinkedOrderDevices.Add(dst);
                dst.KdsLinkedOrderDeviceId = new DbKey.KdsLinkedOrderDeviceId(src.KdsLinkedOrderDeviceId);
                dst.HierStrucID = new DbKey.HierStrucID(src.HierStrucID);
                dst.KdsOrderDeviceParamsID = new DbKey.KdsOrderDeviceParamsID(src.KdsOrderDeviceParamsID);
                dst.OrderDeviceID = new DbKey.OrderDeviceID(src.OrderDeviceID);
            }

            return rval;
        }
    }
}
