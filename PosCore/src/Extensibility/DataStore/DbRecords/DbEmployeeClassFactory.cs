/*
 * Builds a DbEmployeeClass from a raw EMPLOYEE_CLASS record plus its EMPLOYEE_CLASS_TOUCHSCREEN
 * and EMPLOYEE_CLASS_OPERATOR child records, each mapped into its own Db object. The class record
 * comes from source when it has the right type; otherwise it comes from a lookup by empClassID,
 * which throws PartNotFound on a miss.
 */
using System.Collections.Generic;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbEmployeeClassFactory {
        internal static DbEmployeeClass Create(DataStoreClient ds, int empClassID, object source)
        {
            var retval = new DbEmployeeClass();

            RawRecords.EMPLOYEE_CLASS r = null;
            if (source is RawRecords.EMPLOYEE_CLASS)
            {
                r = ((RawRecords.EMPLOYEE_CLASS)source);
            }
            else if ((r = ds.Find_EMPLOYEE_CLASS_By_EmpClassID(empClassID)) == null)
            {
                // received request to create with key we can't find...
                string message = "'Find_EMPLOYEE_CLASS_By_EmpClassID( empClassID )' called with " + empClassID;
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.EMPLOYEE_CLASS);
            }

            // Translate raw record into DB object.
            retval.EmpClassID = new DbKey.EmpClassID(r.EmpClassID);
            retval.HierStrucID = new DbKey.HierStrucID(r.HierStrucID);
            retval.ObjectNumber = r.ObjectNumber;
            retval.IslOptionBits = new Bits(r.IslOptionBits);
            retval.RmcAccLvlID = new DbKey.AccLvlID(r.RmcAccLvlID);
            retval.RwAccLvlID = new DbKey.AccLvlID(r.RwAccLvlID);
            retval.DayMinutesOvertime = r.DayMinutesOvertime;
            // The raw integer is cast straight to CMAccountingMethod with no range check, so a
            // value with no named member passes through unchanged.
            retval.CMAccountingMethodID = (CMAccountingMethod)r.CMAccountingMethodID;
            retval.ServerBankingTemplateObjNum = r.ServerBankingTemplateObjNum;

            // Children are fetched by the empClassID argument, not by r.EmpClassID. When a source
            // record is supplied, the argument must carry that record's key, or the lists will
            // belong to another class or be empty.
            List<RawRecords.EMPLOYEE_CLASS_TOUCHSCREEN> llTouchscreens = ds.Find_EMPLOYEE_CLASS_TOUCHSCREEN_List_By_EmpClassID(empClassID);
            // Both lists are created even when no children exist, so Touchscreens and Operators
            // are empty rather than null.
            retval.Touchscreens = new List<DbEmployeeClassTouchscreen>();
            foreach (var record in llTouchscreens)
            {
                var newTouchscreens = new DbEmployeeClassTouchscreen();
                retval.Touchscreens.Add(newTouchscreens);

                newTouchscreens.EmpClassTouchscrnID = new DbKey.EmpClassTouchscrnID(record.EmpClassTouchscrnID);
                newTouchscreens.HierStrucID = new DbKey.HierStrucID(record.HierStrucID);
                newTouchscreens.EmpClassID = new DbKey.EmpClassID(record.EmpClassID);
                newTouchscreens.DeviceType = record.DeviceType;
                newTouchscreens.DfltTouchscreen = record.DfltTouchscreen;
            }
            List<RawRecords.EMPLOYEE_CLASS_OPERATOR> llOperators = ds.Find_EMPLOYEE_CLASS_OPERATOR_List_By_EmpClassID(empClassID);
            // Operator entries are mapped with the same four fields that
            // DbEmployeeClassOperatorFactory.Create copies, so a change to one mapping belongs in
            // both.
            retval.Operators = new List<DbEmployeeClassOperator>();
            foreach (var record in llOperators)
            {
                var newOperators = new DbEmployeeClassOperator();
                retval.Operators.Add(newOperators);

                newOperators.EmployeeClassOperatorID = new DbKey.EmployeeClassOperatorID(record.EmployeeClassOperatorID);
                newOperators.EmpClassID = new DbKey.EmpClassID(record.EmpClassID);
                newOperators.HierStrucID = new DbKey.HierStrucID(record.HierStrucID);
                newOperators.OptionBits = new Bits(record.OptionBits);
            }
            return retval;
        }
    }
}
