/*
 * Rewrites the display names of menu item details in a sorted check detail list, recursing into
 * condiments, their prefixes and combo sides, and then passes the whole list to an optional
 * extension delegate. The constructor captures the revenue center, language and order-device
 * context that every name expansion uses, and ExpandOrExtend is the entry point that walks the
 * top-level entries before calling the delegate.
 */
using System.Collections.Generic;
using System.Text;

namespace Elmetor.PosCore.Printing
{
   public class DetailFormatExtender
    {

        //Use Extension DLL
        private DelegateModifyDetailData MExtensibilityModifyDetailData;
        private DataStore.DataStoreClient mDS;
        private DataStore.DbRecords.DbRevenueCenterDescriptor mRvcDesc;
        private DataStore.DbRecords.DbRvcConfiguration mRvcConfig;
        private int mLangId;
        private bool mIsOrderDevice;

        public DetailFormatExtender(DataStore.DbRecords.DbRevenueCenterDescriptor rvcDesc, DataStore.DbRecords.DbRvcConfiguration rvcConfig, DataStore.DataStoreClient DS, DelegateModifyDetailData extensibilityModifyDetailData, int langId, bool isOrderDevice)
        {
            mDS = DS;
            mRvcConfig = rvcConfig;
            mRvcDesc = rvcDesc;
            mLangId = langId;
            mIsOrderDevice = isOrderDevice;

            MExtensibilityModifyDetailData = extensibilityModifyDetailData;
        }

        public void ExpandOrExtend(List<Checks.SortedDetailBase> sortedList, Extensibility.Ops.DeviceType deviceType)
        {
            foreach (Checks.SortedDetailBase record in sortedList)
            {
                if (record is Checks.MiSortedDetail)
                {
                    // Only menu item entries are expanded here; other detail kinds in the list
                    // stay as they are.
                    ExpandMenuItemName(record as Checks.MiSortedDetail);
                }
            }

            //Use Extension DLL
            if (MExtensibilityModifyDetailData != null)
            {
                // Runs after all name expansion, so the delegate sees the expanded names; it is
                // skipped when no delegate was supplied.
                MExtensibilityModifyDetailData(sortedList, deviceType, mLangId);
            }
        }

        public void ExpandMenuItemName(Checks.MiSortedDetail sortedMi)
        {
            DataStore.DbRecords.DbMenuItemDetail miData = sortedMi.MenuItem;
            // The Name2 and Name3 flags from the menu item are passed only for order devices;
            // otherwise both are false.
            string name = miData.GetExpandedName(mLangId, mRvcDesc, mRvcConfig, mDS, mIsOrderDevice ? miData.Name2OnReq : false, mIsOrderDevice ? miData.Name3OnOrderOutPut : false);
            // The name is replaced only when the expanded text differs from the current name in
            // the chosen language.
            if (name != sortedMi.Name.GetString(mLangId))
            {
                sortedMi.Name = new Elmetor.PosCore.Text.FixedString(name);
            }

            foreach (Checks.MiSortedDetail record in sortedMi.Condiments)
            {
                // Each condiment's prefixes are expanded before the condiment itself.
                foreach (Checks.MiSortedDetail prefix in record.Prefixs)
                {
                    ExpandMenuItemName(prefix);
                }
                ExpandMenuItemName(record);
            }

            foreach (Checks.MiSortedDetail record in sortedMi.ComboSides)
            {
                ExpandMenuItemName(record);
            }
        }
    }
}
