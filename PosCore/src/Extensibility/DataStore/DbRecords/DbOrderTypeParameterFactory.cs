/*
 * Builds a DbOrderTypeParameter from a raw ORDER_TYPE_PARAMETER record, taken from the caller's
 * source object or fetched by ordTypParamID. The record's columns are copied across, with the IDs
 * wrapped in DbKey types and the option bits wrapped in Bits. A missing record throws
 * DataStoreFailedException with PartNotFound.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbOrderTypeParameterFactory
    {
        internal static DbOrderTypeParameter Create(DataStoreClient ds, int ordTypParamID, object source)
        {
            DbOrderTypeParameter dbOrderType = new DbOrderTypeParameter();

            ORDER_TYPE_PARAMETER orderType = null;
            // A source of the raw type bypasses the lookup. Any other source, including null, is
            // looked up by ordTypParamID.
            if (source is ORDER_TYPE_PARAMETER)
            {
                orderType = (ORDER_TYPE_PARAMETER)source;
            }
            else if ((orderType = ds.Find_ORDER_TYPE_PARAMETER_By_OrdTypParamID( ordTypParamID )) == null)
            {
                string logMessage = "'Find_ORDER_TYPE_PARAMETER_By_OrdTypParamID( ordTypParamID )' called with " + ordTypParamID;
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, logMessage, RawFileType.ORDER_TYPE_PARAMETER);
            }

            dbOrderType.OrdTypParamID = new DbKey.OrdTypParamID(orderType.OrdTypParamID);
            dbOrderType.HierStrucID = new DbKey.HierStrucID(orderType.HierStrucID);
            // The raw OptionBits column is stored under the name OrderTypeOptionBits on the Db
            // side.
            dbOrderType.OrderTypeOptionBits = new Bits(orderType.OptionBits);
            dbOrderType.TaxMask = orderType.TaxMask;
            dbOrderType.OrdTypeIndex = orderType.OrdTypeIndex;
            dbOrderType.OtIsActive = orderType.OtIsActive;
            // TaxMask, OrderDeviceMask and KdsHighlightSchemeID are copied unchanged as plain
            // values, not wrapped.
            dbOrderType.OrderDeviceMask = orderType.OrderDeviceMask;
            dbOrderType.KdsHighlightSchemeID = orderType.KdsHighlightSchemeID;
            dbOrderType.OrderMethodObjNum = orderType.OrderMethodObjNum;
            dbOrderType.OverrideQuoteTime = orderType.OverrideQuoteTime;

            return dbOrderType;
        }
    }
}
