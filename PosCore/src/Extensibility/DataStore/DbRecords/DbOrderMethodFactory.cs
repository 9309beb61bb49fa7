/*
 * Builds a DbOrderMethod from a raw DTO_ORDER_METHOD_SETTING record, either one given as source or
 * one fetched by orderMethodSettingID. Besides its keys it copies the name, option bits, the
 * minimum and maximum days for future orders, the confirmation type, the alert times, the device
 * index, the default delivery quote time and the object numbers of the related service charge and
 * confirm-order tender. The ID parameter is a long, unlike most factories here.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;


namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbOrderMethodFactory
    {
        internal static DbOrderMethod Create(DataStoreClient ds, long orderMethodSettingID, object source)
        {
            DbOrderMethod result = new DbOrderMethod();

            Elmetor.PosCore.Extensibility.DataStore.RawRecords.DTO_ORDER_METHOD_SETTING DTO_ORDER_METHOD_SETTING = null;
            // A raw DTO_ORDER_METHOD_SETTING source skips the store. Null or any other object
            // triggers the lookup, and a missing row throws PartNotFound tagged with that file
            // type.
            if (source is Elmetor.PosCore.Extensibility.DataStore.RawRecords.DTO_ORDER_METHOD_SETTING)
                DTO_ORDER_METHOD_SETTING = (Elmetor.PosCore.Extensibility.DataStore.RawRecords.DTO_ORDER_METHOD_SETTING)source;
            else if ((DTO_ORDER_METHOD_SETTING = ds.Find_DTO_ORDER_METHOD_SETTING_By_OrderMethodSettingID(orderMethodSettingID)) == null)
            {
                string message = "'Find_DTO_ORDER_METHOD_SETTING_By_OrderMethodSettingID( orderMethodSettingID )' called with " + orderMethodSettingID;
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.DTO_ORDER_METHOD_SETTING);
            }

            result.OrderMethodSettingID = new DbKey.OrderMethodSettingID(DTO_ORDER_METHOD_SETTING.OrderMethodSettingID);
            result.HierStrucID = new DbKey.HierStrucID(DTO_ORDER_METHOD_SETTING.HierStrucID);
            // DTOParamID is copied as a plain value, not wrapped in a DbKey.
            result.DTOParamID = DTO_ORDER_METHOD_SETTING.DTOParamID;
            result.OrderMethod = DTO_ORDER_METHOD_SETTING.OrderMethod;
            // Name is initialised in place from the store by its name ID, so the result must
            // already hold a Name object.
            result.Name.Initialize(ds, DTO_ORDER_METHOD_SETTING.NameID);
            result.OptionBits = new Bits(DTO_ORDER_METHOD_SETTING.OptionBits);
            result.FutureOrderMinDays = DTO_ORDER_METHOD_SETTING.FutureOrderMinDays;
            result.FutureOrderMaxDays = DTO_ORDER_METHOD_SETTING.FutureOrderMaxDays;
            result.OrderConfirmationType = DTO_ORDER_METHOD_SETTING.OrderConfirmationType;
            result.UnpickedOrderAlertTime = DTO_ORDER_METHOD_SETTING.UnpickedOrderAlertTime;
            result.DeviceIndex = DTO_ORDER_METHOD_SETTING.DeviceIndex;
            result.UnassignedAlertTime = DTO_ORDER_METHOD_SETTING.UnassignedAlertTime;
            result.DefaultDeliveryQuoteTime = DTO_ORDER_METHOD_SETTING.DefaultDeliveryQuoteTime;
            // The service charge and confirm-order tender are kept as object numbers, not as DbKey
            // references.
            result.ServiceChargeObjNum = DTO_ORDER_METHOD_SETTING.ServiceChargeObjNum;
            result.ObjectNumber = DTO_ORDER_METHOD_SETTING.ObjectNumber;
            result.ConfirmOrderTenderObjNum = DTO_ORDER_METHOD_SETTING.ConfirmOrderTenderObjNum;

            return result;
        }
    }
}
