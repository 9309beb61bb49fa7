/*
 * Reads configuration records from named tables through m_DbDataStore and turns each returned
 * BinaryDataSet row into a typed record object. Single-record lookups put one typed key column
 * into a DataStoreFilter, call ReadOneRecord, and return either the record built from row 0 or
 * null. List lookups take one of two routes. One route passes a HierStrucID with an empty filter
 * and a column-name list to ReadRecords; the other passes a filter on a parent key column. Every
 * list lookup returns a new list, which is empty rather than null when nothing is found. The
 * methods share only m_DbDataStore and keep no state between calls, so they can be called in any
 * order.
 */
using System;
using System.Collections.Generic;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;
using Elmetor.DataStore;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore
{
    public partial class DataStoreClient
    {
        #region READ_FUNCTIONS
        /// <summary>
        /// Lists SALES_ITEMIZER rows for a HierStrucID. The ID goes to ReadRecords as its own
        /// argument, not as a filter column. The records come back in the order of the rows in the
        /// returned set; for example, three rows give three records built from row indexes 0, 1 and
        /// 2.
        /// </summary>
        internal List<SALES_ITEMIZER> Find_SALES_ITEMIZER_List_By_HierStrucID(long _HierStrucID)
        {
            List<string> osp = new List<string>();
            // The literal is not empty, so "SlsItmzrIndex" is always added, and ReadRecords
            // receives a one-element name list.
            if ("SlsItmzrIndex".Length > 0) osp.Add("SlsItmzrIndex");
            if ("".Length > 0) osp.Add("");
            // The filter holds no conditions, so the rows are selected by the HierStrucID argument
            // alone.
            DataStoreFilter dsf = new DataStoreFilter();
            BinaryDataSet bds = m_DbDataStore.ReadRecords("SALES_ITEMIZER", _HierStrucID, dsf, osp);
            List<SALES_ITEMIZER> recs = new List<SALES_ITEMIZER>();
            // A null data set gives an empty list rather than an exception, so callers can iterate
            // the result without a null check.
            if (bds != null)
            {
                // Each record is built from the shared data set plus a row index, and the loop
                // bound keeps that index in the range 0 to Rows - 1.
                for (int i = 0; i < bds.Rows; i++)
                {
                    recs.Add(new SALES_ITEMIZER(bds, i));
                }
            }
            return recs;
        }
        /// <summary>
        /// Looks up one SCREEN_LOOKUP by SluID. The key is added to the filter as Int32, matching
        /// the int parameter, and only row 0 of the result is used.
        /// </summary>
        internal SCREEN_LOOKUP Find_SCREEN_LOOKUP_By_SluID(int _SluID)
        {
            DataStoreFilter dsf = new DataStoreFilter();
            dsf.Add("SluID", TypeCode.Int32, _SluID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("SCREEN_LOOKUP", dsf);
            // Both a null set and a set with zero rows give null, so row 0 is read only when it
            // exists. Callers must check for null before using the result.
            if (bds == null || bds.Rows <= 0) return null;
            return new SCREEN_LOOKUP(bds, 0);
        }
        /// <summary>
        /// Uses the same pattern with a 64-bit key. The TypeCode passed to dsf.Add must stay in
        /// step with the parameter type when either is changed, here Int64 for a long.
        /// </summary>
        internal SECURE_DETAIL Find_SECURE_DETAIL_By_SecureDetailID(long _SecureDetailID)
        {
            DataStoreFilter dsf = new DataStoreFilter();
            dsf.Add("SecureDetailID", TypeCode.Int64, _SecureDetailID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("SECURE_DETAIL", dsf);
            if (bds == null || bds.Rows <= 0) return null;
            return new SECURE_DETAIL(bds, 0);
        }
        /// <summary>
        /// Returns null when no SERIAL_NUMBER row matches the Int32 SerNumID.
        /// </summary>
        internal SERIAL_NUMBER Find_SERIAL_NUMBER_By_SerNumID(int _SerNumID)
        {
            DataStoreFilter dsf = new DataStoreFilter();
            dsf.Add("SerNumID", TypeCode.Int32, _SerNumID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("SERIAL_NUMBER", dsf);
            if (bds == null || bds.Rows <= 0) return null;
            return new SERIAL_NUMBER(bds, 0);
        }
        /// <summary>
        /// Lists SERIAL_NUMBER rows for a HierStrucID. Both literals here are empty, so neither
        /// check adds a name, and ReadRecords receives an empty list.
        /// </summary>
        internal List<SERIAL_NUMBER> Find_SERIAL_NUMBER_List_By_HierStrucID(long _HierStrucID)
        {
            List<string> osp = new List<string>();
            if ("".Length > 0) osp.Add("");
            if ("".Length > 0) osp.Add("");
            DataStoreFilter dsf = new DataStoreFilter();
            BinaryDataSet bds = m_DbDataStore.ReadRecords("SERIAL_NUMBER", _HierStrucID, dsf, osp);
            List<SERIAL_NUMBER> recs = new List<SERIAL_NUMBER>();
            if (bds != null)
            {
                for (int i = 0; i < bds.Rows; i++)
                {
                    recs.Add(new SERIAL_NUMBER(bds, i));
                }
            }
            return recs;
        }
        /// <summary>
        /// Returns null when no SERVICE row matches the Int32 ServiceID.
        /// </summary>
        internal SERVICE Find_SERVICE_By_ServiceID(int _ServiceID)
        {
            DataStoreFilter dsf = new DataStoreFilter();
            dsf.Add("ServiceID", TypeCode.Int32, _ServiceID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("SERVICE", dsf);
            if (bds == null || bds.Rows <= 0) return null;
            return new SERVICE(bds, 0);
        }
        /// <summary>
        /// Returns null when no SERVICE_CHARGE row matches the Int32 SvcChgID.
        /// </summary>
        internal SERVICE_CHARGE Find_SERVICE_CHARGE_By_SvcChgID(int _SvcChgID)
        {
            DataStoreFilter dsf = new DataStoreFilter();
            dsf.Add("SvcChgID", TypeCode.Int32, _SvcChgID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("SERVICE_CHARGE", dsf);
            if (bds == null || bds.Rows <= 0) return null;
            return new SERVICE_CHARGE(bds, 0);
        }
        /// <summary>
        /// The key is a long, so it is filtered as Int64.
        /// </summary>
        internal SERVICE_CHARGE_DETAIL Find_SERVICE_CHARGE_DETAIL_By_SvcChgDtlID(long _SvcChgDtlID)
        {
            DataStoreFilter dsf = new DataStoreFilter();
            dsf.Add("SvcChgDtlID", TypeCode.Int64, _SvcChgDtlID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("SERVICE_CHARGE_DETAIL", dsf);
            if (bds == null || bds.Rows <= 0) return null;
            return new SERVICE_CHARGE_DETAIL(bds, 0);
        }
        /// <summary>
        /// Returns null when no SERVICE_CHARGE_GROUP row matches the Int32 ServiceChargeGroupID.
        /// </summary>
        internal SERVICE_CHARGE_GROUP Find_SERVICE_CHARGE_GROUP_By_ServiceChargeGroupID(int _ServiceChargeGroupID)
        {
            DataStoreFilter dsf = new DataStoreFilter();
            dsf.Add("ServiceChargeGroupID", TypeCode.Int32, _ServiceChargeGroupID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("SERVICE_CHARGE_GROUP", dsf);
            if (bds == null || bds.Rows <= 0) return null;
            return new SERVICE_CHARGE_GROUP(bds, 0);
        }
        /// <summary>
        /// Reads one group detail by its own ID. The method that follows reads all details for a
        /// group ID instead.
        /// </summary>
        internal SERVICE_CHARGE_GROUP_DETAIL Find_SERVICE_CHARGE_GROUP_DETAIL_By_ServiceChargeGroupDetailID(int _ServiceChargeGroupDetailID)
        {
            DataStoreFilter dsf = new DataStoreFilter();
            dsf.Add("ServiceChargeGroupDetailID", TypeCode.Int32, _ServiceChargeGroupDetailID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("SERVICE_CHARGE_GROUP_DETAIL", dsf);
            if (bds == null || bds.Rows <= 0) return null;
            return new SERVICE_CHARGE_GROUP_DETAIL(bds, 0);
        }
        /// <summary>
        /// Lists every SERVICE_CHARGE_GROUP_DETAIL row whose ServiceChargeGroupID equals the
        /// argument. This uses the ReadRecords overload that takes only a table and a filter, with
        /// no HierStrucID and no name list.
        /// </summary>
        internal List<SERVICE_CHARGE_GROUP_DETAIL> Find_SERVICE_CHARGE_GROUP_DETAIL_List_By_ServiceChargeGroupID(int _ServiceChargeGroupID)
        {
            DataStoreFilter dsf = new DataStoreFilter();
            dsf.Add("ServiceChargeGroupID", TypeCode.Int32, _ServiceChargeGroupID);
            // A group with no details yields an empty list, whether the store returns null or zero
            // rows.
            BinaryDataSet bds = m_DbDataStore.ReadRecords("SERVICE_CHARGE_GROUP_DETAIL", dsf);
            List<SERVICE_CHARGE_GROUP_DETAIL> recs = new List<SERVICE_CHARGE_GROUP_DETAIL>();
            if (bds != null)
            {
                for (int i = 0; i < bds.Rows; i++)
                {
                    recs.Add(new SERVICE_CHARGE_GROUP_DETAIL(bds, i));
                }
            }
            return recs;
        }
        /// <summary>
        /// Returns null when no SERVICE_CHARGE_ITEMIZER row matches the Int32 SvcChgItmzrID.
        /// </summary>
        internal SERVICE_CHARGE_ITEMIZER Find_SERVICE_CHARGE_ITEMIZER_By_SvcChgItmzrID(int _SvcChgItmzrID)
        {
            DataStoreFilter dsf = new DataStoreFilter();
            dsf.Add("SvcChgItmzrID", TypeCode.Int32, _SvcChgItmzrID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("SERVICE_CHARGE_ITEMIZER", dsf);
            if (bds == null || bds.Rows <= 0) return null;
            return new SERVICE_CHARGE_ITEMIZER(bds, 0);
        }
        /// <summary>
        /// Uses the same HierStrucID route as the SALES_ITEMIZER list, with "SvcChgItmzrIndex" as
        /// the only name passed to ReadRecords.
        /// </summary>
        internal List<SERVICE_CHARGE_ITEMIZER> Find_SERVICE_CHARGE_ITEMIZER_List_By_HierStrucID(long _HierStrucID)
        {
            List<string> osp = new List<string>();
            if ("SvcChgItmzrIndex".Length > 0) osp.Add("SvcChgItmzrIndex");
            if ("".Length > 0) osp.Add("");
            DataStoreFilter dsf = new DataStoreFilter();
            BinaryDataSet bds = m_DbDataStore.ReadRecords("SERVICE_CHARGE_ITEMIZER", _HierStrucID, dsf, osp);
            List<SERVICE_CHARGE_ITEMIZER> recs = new List<SERVICE_CHARGE_ITEMIZER>();
            if (bds != null)
            {
                for (int i = 0; i < bds.Rows; i++)
                {
                    recs.Add(new SERVICE_CHARGE_ITEMIZER(bds, i));
                }
            }
            return recs;
        }
        /// <summary>
        /// Lists all SERVICE_CHARGE_MAIN_MENU_LEVEL rows tied to one SvcChgID through a filter on
        /// that column.
        /// </summary>
        internal List<SERVICE_CHARGE_MAIN_MENU_LEVEL> Find_SERVICE_CHARGE_MAIN_MENU_LEVEL_List_By_SvcChgID(int _SvcChgID)
        {
            DataStoreFilter dsf = new DataStoreFilter();
            dsf.Add("SvcChgID", TypeCode.Int32, _SvcChgID);
            BinaryDataSet bds = m_DbDataStore.ReadRecords("SERVICE_CHARGE_MAIN_MENU_LEVEL", dsf);
            List<SERVICE_CHARGE_MAIN_MENU_LEVEL> recs = new List<SERVICE_CHARGE_MAIN_MENU_LEVEL>();
            if (bds != null)
            {
                for (int i = 0; i < bds.Rows; i++)
                {
                    recs.Add(new SERVICE_CHARGE_MAIN_MENU_LEVEL(bds, i));
                }
            }
            return recs;
        }
        /// <summary>
        /// Lists all SERVICE_CHARGE_ORDER_DEVICE rows for one SvcChgID; the result is empty when
        /// none match.
        /// </summary>
        internal List<SERVICE_CHARGE_ORDER_DEVICE> Find_SERVICE_CHARGE_ORDER_DEVICE_List_By_SvcChgID(int _SvcChgID)
        {
            DataStoreFilter dsf = new DataStoreFilter();
            dsf.Add("SvcChgID", TypeCode.Int32, _SvcChgID);
            BinaryDataSet bds = m_DbDataStore.ReadRecords("SERVICE_CHARGE_ORDER_DEVICE", dsf);
            List<SERVICE_CHARGE_ORDER_DEVICE> recs = new List<SERVICE_CHARGE_ORDER_DEVICE>();
            if (bds != null)
            {
                for (int i = 0; i < bds.Rows; i++)
                {
                    recs.Add(new SERVICE_CHARGE_ORDER_DEVICE(bds, i));
                }
            }
            return recs;
        }
        /// <summary>
        /// Lists all SERVICE_CHARGE_SUB_MENU_LEVEL rows for one SvcChgID through the filter-only
        /// ReadRecords overload.
        /// </summary>
        internal List<SERVICE_CHARGE_SUB_MENU_LEVEL> Find_SERVICE_CHARGE_SUB_MENU_LEVEL_List_By_SvcChgID(int _SvcChgID)
        {
            DataStoreFilter dsf = new DataStoreFilter();
            dsf.Add("SvcChgID", TypeCode.Int32, _SvcChgID);
            BinaryDataSet bds = m_DbDataStore.ReadRecords("SERVICE_CHARGE_SUB_MENU_LEVEL", dsf);
            List<SERVICE_CHARGE_SUB_MENU_LEVEL> recs = new List<SERVICE_CHARGE_SUB_MENU_LEVEL>();
            if (bds != null)
            {
                for (int i = 0; i < bds.Rows; i++)
                {
                    recs.Add(new SERVICE_CHARGE_SUB_MENU_LEVEL(bds, i));
                }
            }
            return recs;
        }
        /// <summary>
        /// Lists all SERVICE_CHG_ITMZR_SERVICE_CHG rows for one SvcChgID.
        /// </summary>
        internal List<SERVICE_CHG_ITMZR_SERVICE_CHG> Find_SERVICE_CHG_ITMZR_SERVICE_CHG_List_By_SvcChgID(int _SvcChgID)
        {
            DataStoreFilter dsf = new DataStoreFilter();
            dsf.Add("SvcChgID", TypeCode.Int32, _SvcChgID);
            BinaryDataSet bds = m_DbDataStore.ReadRecords("SERVICE_CHG_ITMZR_SERVICE_CHG", dsf);
            List<SERVICE_CHG_ITMZR_SERVICE_CHG> recs = new List<SERVICE_CHG_ITMZR_SERVICE_CHG>();
            if (bds != null)
            {
                for (int i = 0; i < bds.Rows; i++)
                {
                    recs.Add(new SERVICE_CHG_ITMZR_SERVICE_CHG(bds, i));
                }
            }
            return recs;
        }
        /// <summary>
        /// Returns null when no SERVICE_HOST row matches the Int32 ServiceHostID.
        /// </summary>
        internal SERVICE_HOST Find_SERVICE_HOST_By_ServiceHostID(int _ServiceHostID)
        {
            DataStoreFilter dsf = new DataStoreFilter();
            dsf.Add("ServiceHostID", TypeCode.Int32, _ServiceHostID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("SERVICE_HOST", dsf);
            if (bds == null || bds.Rows <= 0) return null;
            return new SERVICE_HOST(bds, 0);
        }
        /// <summary>
        /// Returns null when no SERVING_PERIOD row matches the Int32 ServingPeriodID.
        /// </summary>
        internal SERVING_PERIOD Find_SERVING_PERIOD_By_ServingPeriodID(int _ServingPeriodID)
        {
            DataStoreFilter dsf = new DataStoreFilter();
            dsf.Add("ServingPeriodID", TypeCode.Int32, _ServingPeriodID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("SERVING_PERIOD", dsf);
            if (bds == null || bds.Rows <= 0) return null;
            return new SERVING_PERIOD(bds, 0);
        }
        /// <summary>
        /// Lists the SERVING_PERIOD_TOUCHSCREEN rows for one ServingPeriodID and returns an empty
        /// list when none match.
        /// </summary>
        internal List<SERVING_PERIOD_TOUCHSCREEN> Find_SERVING_PERIOD_TOUCHSCREEN_List_By_ServingPeriodID(int _ServingPeriodID)
        {
            DataStoreFilter dsf = new DataStoreFilter();
            dsf.Add("ServingPeriodID", TypeCode.Int32, _ServingPeriodID);
            BinaryDataSet bds = m_DbDataStore.ReadRecords("SERVING_PERIOD_TOUCHSCREEN", dsf);
            List<SERVING_PERIOD_TOUCHSCREEN> recs = new List<SERVING_PERIOD_TOUCHSCREEN>();
            if (bds != null)
            {
                for (int i = 0; i < bds.Rows; i++)
                {
                    recs.Add(new SERVING_PERIOD_TOUCHSCREEN(bds, i));
                }
            }
            return recs;
        }
        /// <summary>
        /// Returns null when no STORED_VALUE_CARD row matches the Int32 StoredValueCardID.
        /// </summary>
        internal STORED_VALUE_CARD Find_STORED_VALUE_CARD_By_StoredValueCardID(int _StoredValueCardID)
        {
            DataStoreFilter dsf = new DataStoreFilter();
            dsf.Add("StoredValueCardID", TypeCode.Int32, _StoredValueCardID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("STORED_VALUE_CARD", dsf);
            if (bds == null || bds.Rows <= 0) return null;
            return new STORED_VALUE_CARD(bds, 0);
        }
        /// <summary>
        /// The descriptor's own ID is a long and is filtered as Int64.
        /// </summary>
        internal STORED_VALUE_CARD_DESCRIPTOR Find_STORED_VALUE_CARD_DESCRIPTOR_By_StoredValueCardDescID(long _StoredValueCardDescID)
        {
            DataStoreFilter dsf = new DataStoreFilter();
            dsf.Add("StoredValueCardDescID", TypeCode.Int64, _StoredValueCardDescID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("STORED_VALUE_CARD_DESCRIPTOR", dsf);
            if (bds == null || bds.Rows <= 0) return null;
            return new STORED_VALUE_CARD_DESCRIPTOR(bds, 0);
        }
        /// <summary>
        /// Filters on the card's StoredValueCardID, which is an int, as Int32, whereas the single
        /// lookup above uses the descriptor's 64-bit ID.
        /// </summary>
        internal List<STORED_VALUE_CARD_DESCRIPTOR> Find_STORED_VALUE_CARD_DESCRIPTOR_List_By_StoredValueCardID(int _StoredValueCardID)
        {
            DataStoreFilter dsf = new DataStoreFilter();
            dsf.Add("StoredValueCardID", TypeCode.Int32, _StoredValueCardID);
            BinaryDataSet bds = m_DbDataStore.ReadRecords("STORED_VALUE_CARD_DESCRIPTOR", dsf);
            List<STORED_VALUE_CARD_DESCRIPTOR> recs = new List<STORED_VALUE_CARD_DESCRIPTOR>();
            if (bds != null)
            {
                for (int i = 0; i < bds.Rows; i++)
                {
                    recs.Add(new STORED_VALUE_CARD_DESCRIPTOR(bds, i));
                }
            }
            return recs;
        }
        /// <summary>
        /// Returns null when no STRING_NUMBERS row matches the Int64 StringNumberID.
        /// </summary>
        internal STRING_NUMBERS Find_STRING_NUMBERS_By_StringNumberID(long _StringNumberID)
        {
            DataStoreFilter dsf = new DataStoreFilter();
            dsf.Add("StringNumberID", TypeCode.Int64, _StringNumberID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("STRING_NUMBERS", dsf);
            if (bds == null || bds.Rows <= 0) return null;
            return new STRING_NUMBERS(bds, 0);
        }
        /// <summary>
        /// Returns null when no STRING_TABLE row matches the Int64 StringID.
        /// </summary>
        internal STRING_TABLE Find_STRING_TABLE_By_StringID(long _StringID)
        {
            DataStoreFilter dsf = new DataStoreFilter();
            dsf.Add("StringID", TypeCode.Int64, _StringID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("STRING_TABLE", dsf);
            if (bds == null || bds.Rows <= 0) return null;
            return new STRING_TABLE(bds, 0);
        }
        /// <summary>
        /// Lists SUB_MENU_LEVEL rows for a HierStrucID, passing "MenuLvlIndex" as the single name.
        /// The next method reads the same table by SubMenuLvlID instead.
        /// </summary>
        internal List<SUB_MENU_LEVEL> Find_SUB_MENU_LEVEL_List_By_HierStrucID(long _HierStrucID)
        {
            List<string> osp = new List<string>();
            if ("MenuLvlIndex".Length > 0) osp.Add("MenuLvlIndex");
            if ("".Length > 0) osp.Add("");
            DataStoreFilter dsf = new DataStoreFilter();
            BinaryDataSet bds = m_DbDataStore.ReadRecords("SUB_MENU_LEVEL", _HierStrucID, dsf, osp);
            List<SUB_MENU_LEVEL> recs = new List<SUB_MENU_LEVEL>();
            if (bds != null)
            {
                for (int i = 0; i < bds.Rows; i++)
                {
                    recs.Add(new SUB_MENU_LEVEL(bds, i));
                }
            }
            return recs;
        }
        /// <summary>
        /// Returns null when no SUB_MENU_LEVEL row matches the Int32 SubMenuLvlID.
        /// </summary>
        internal SUB_MENU_LEVEL Find_SUB_MENU_LEVEL_By_SubMenuLvlID(int _SubMenuLvlID)
        {
            DataStoreFilter dsf = new DataStoreFilter();
            dsf.Add("SubMenuLvlID", TypeCode.Int32, _SubMenuLvlID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("SUB_MENU_LEVEL", dsf);
            if (bds == null || bds.Rows <= 0) return null;
            return new SUB_MENU_LEVEL(bds, 0);
        }
        /// <summary>
        /// Returns null when no SYSTEM_TEMPLATE row matches the Int32 SystemTemplateID.
        /// </summary>
        internal SYSTEM_TEMPLATE Find_SYSTEM_TEMPLATE_By_SystemTemplateID(int _SystemTemplateID)
        {
            DataStoreFilter dsf = new DataStoreFilter();
            dsf.Add("SystemTemplateID", TypeCode.Int32, _SystemTemplateID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("SYSTEM_TEMPLATE", dsf);
            if (bds == null || bds.Rows <= 0) return null;
            return new SYSTEM_TEMPLATE(bds, 0);
        }
        /// <summary>
        /// Reads one TAIWAN_GUI record for a HierStrucID. It uses the ReadOneRecord overload that
        /// takes the ID, an empty filter and null in place of a name list, and it returns the first
        /// row or null.
        /// </summary>
        internal TAIWAN_GUI Find_TAIWAN_GUI_By_HierStrucID(long _HierStrucID)
        {
            DataStoreFilter dsf = new DataStoreFilter();
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("TAIWAN_GUI", _HierStrucID, dsf, null);
            if (bds == null || bds.Rows <= 0) return null;
            return new TAIWAN_GUI(bds, 0);
        }
        /// <summary>
        /// Returns null when no TAX row matches the Int32 TaxID.
        /// </summary>
        internal TAX Find_TAX_By_TaxID(int _TaxID)
        {
            DataStoreFilter dsf = new DataStoreFilter();
            dsf.Add("TaxID", TypeCode.Int32, _TaxID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("TAX", dsf);
            if (bds == null || bds.Rows <= 0) return null;
            return new TAX(bds, 0);
        }
        /// <summary>
        /// Lists TAX rows for a HierStrucID, passing "TaxIndex" as the single name. An empty or
        /// null result gives an empty list.
        /// </summary>
        internal List<TAX> Find_TAX_List_By_HierStrucID(long _HierStrucID)
        {
            List<string> osp = new List<string>();
            if ("TaxIndex".Length > 0) osp.Add("TaxIndex");
            if ("".Length > 0) osp.Add("");
            DataStoreFilter dsf = new DataStoreFilter();
            BinaryDataSet bds = m_DbDataStore.ReadRecords("TAX", _HierStrucID, dsf, osp);
            List<TAX> recs = new List<TAX>();
            if (bds != null)
            {
                for (int i = 0; i < bds.Rows; i++)
                {
                    recs.Add(new TAX(bds, i));
                }
            }
            return recs;
        }
        /// <summary>
        /// Returns null when no TAX_BREAKPOINT row matches the Int32 TaxBrkPtID.
        /// </summary>
        internal TAX_BREAKPOINT Find_TAX_BREAKPOINT_By_TaxBrkPtID(int _TaxBrkPtID)
        {
            DataStoreFilter dsf = new DataStoreFilter();
            dsf.Add("TaxBrkPtID", TypeCode.Int32, _TaxBrkPtID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("TAX_BREAKPOINT", dsf);
            if (bds == null || bds.Rows <= 0) return null;
            return new TAX_BREAKPOINT(bds, 0);
        }
        /// <summary>
        /// Returns null when no TAX_CLASS row matches the Int32 TaxClassID.
        /// </summary>
        internal TAX_CLASS Find_TAX_CLASS_By_TaxClassID(int _TaxClassID)
        {
            DataStoreFilter dsf = new DataStoreFilter();
            dsf.Add("TaxClassID", TypeCode.Int32, _TaxClassID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("TAX_CLASS", dsf);
            if (bds == null || bds.Rows <= 0) return null;
            return new TAX_CLASS(bds, 0);
        }
        /// <summary>
        /// Lists every TAX_CLASS_TAX row whose TaxClassID equals the argument, using the
        /// filter-only ReadRecords overload.
        /// </summary>
        internal List<TAX_CLASS_TAX> Find_TAX_CLASS_TAX_List_By_TaxClassID(int _TaxClassID)
        {
            DataStoreFilter dsf = new DataStoreFilter();
            dsf.Add("TaxClassID", TypeCode.Int32, _TaxClassID);
            BinaryDataSet bds = m_DbDataStore.ReadRecords("TAX_CLASS_TAX", dsf);
            List<TAX_CLASS_TAX> recs = new List<TAX_CLASS_TAX>();
            if (bds != null)
            {
                for (int i = 0; i < bds.Rows; i++)
                {
                    recs.Add(new TAX_CLASS_TAX(bds, i));
                }
            }
            return recs;
        }
        /// <summary>
        /// Uses the same HierStrucID single-record route as TAIWAN_GUI. It passes an empty filter
        /// and a null name list and returns row 0, or null when no row comes back.
        /// </summary>
        internal TAX_PARAMETER Find_TAX_PARAMETER_By_HierStrucID(long _HierStrucID)
        {
            DataStoreFilter dsf = new DataStoreFilter();
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("TAX_PARAMETER", _HierStrucID, dsf, null);
            if (bds == null || bds.Rows <= 0) return null;
            return new TAX_PARAMETER(bds, 0);
        }
        #endregion
    }
}
