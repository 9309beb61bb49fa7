/*
 * Builds a DbOperator from a raw OPERATOR record and attaches its OPERATOR_TOUCHSCREEN records,
 * each converted into a DbOperatorTouchscreen. The operator record comes from source when it has
 * the right type; otherwise it comes from a lookup by the 64-bit operatorID, which throws
 * PartNotFound on a miss. Employee, cashier and tracking-group references are kept as keys only,
 * and none of those records is loaded.
 */
using System.Collections.Generic;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbOperatorFactory {
        internal static DbOperator Create(DataStoreClient ds, long operatorID, object source)
        {
            var retval = new DbOperator();

            RawRecords.OPERATOR r = null;
            if (source is RawRecords.OPERATOR)
            {
                r = ((RawRecords.OPERATOR)source);
            }
            else if ((r = ds.Find_OPERATOR_By_OperatorID(operatorID)) == null)
            {
                // received request to create with key we can't find...
                string message = "'Find_OPERATOR_By_OperatorID( operatorID )' called with " + operatorID;
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.OPERATOR);
            }

            // Translate raw record into DB object.
            retval.OperatorID = new DbKey.OperatorID(r.OperatorID);
            retval.HierStrucID = new DbKey.HierStrucID(r.HierStrucID);
            retval.EmployeeID = new DbKey.EmployeeID(r.EmployeeID);
            // OptionBits is wrapped in Bits, while OverrideEmpClassOptions below is copied as a
            // raw value.
            retval.OptionBits = new Bits(r.OptionBits);
            retval.CashierID = new DbKey.CashierID(r.CashierID);
            retval.TrkGrpID = new DbKey.TrkGrpID(r.TrkGrpID);
            retval.TableCount = r.TableCount;
            retval.CashDrawer = r.CashDrawer;
            retval.OverrideEmpClassOptions = r.OverrideEmpClassOptions;
            retval.EmployeeColor = r.EmployeeColor;
            retval.CoverCount = r.CoverCount;
            retval.CheckCount = r.CheckCount;
            retval.LastPartyAssignment = r.LastPartyAssignment;
            retval.ServerEfficiency = r.ServerEfficiency;
            retval.ServerNextAvailableTime = r.ServerNextAvailableTime;
            // The raw integer is cast to CMAccountingMethod with no range check, as
            // DbEmployeeClassFactory also does.
            retval.CMAccountingMethodID = (CMAccountingMethod)r.CMAccountingMethodID;
            retval.ServerBankingTemplateObjNum = r.ServerBankingTemplateObjNum;
            retval.GroupEventDefDtlID = r.GroupEventDefDtlID;

            // Touchscreens are found by the record's own r.OperatorID.
            List<RawRecords.OPERATOR_TOUCHSCREEN> llTouchscreens = ds.Find_OPERATOR_TOUCHSCREEN_List_By_OperatorID(r.OperatorID);
            // The list is created even when no touchscreens exist, so Touchscreens is empty rather
            // than null.
            retval.Touchscreens = new List<DbOperatorTouchscreen>();
            foreach (var record in llTouchscreens)
            {
                var newTouchscreens = new DbOperatorTouchscreen();
                retval.Touchscreens.Add(newTouchscreens);

                newTouchscreens.OperTouchscrnID = new DbKey.OperTouchscrnID(record.OperTouchscrnID);
                newTouchscreens.HierStrucID = new DbKey.HierStrucID(record.HierStrucID);
                newTouchscreens.OperatorID = new DbKey.OperatorID(record.OperatorID);
                newTouchscreens.DeviceType = record.DeviceType;
                // TouchscreenObjNum is an object number copied as a plain value, not wrapped in a
                // DbKey like the IDs above it.
                newTouchscreens.TouchscreenObjNum = record.TouchscreenObjNum;
            }
            return retval;
        }
    }
}
