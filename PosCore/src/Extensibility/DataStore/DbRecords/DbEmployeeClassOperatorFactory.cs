/*
 * Converts one raw EMPLOYEE_CLASS_OPERATOR record into a DbEmployeeClassOperator. It uses source
 * directly when it is that record type and otherwise looks the record up by
 * employeeClassOperatorID.
 */
namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbEmployeeClassOperatorFactory {
        internal static DbEmployeeClassOperator Create(DataStoreClient ds, int employeeClassOperatorID, object source)
        {
            var retval = new DbEmployeeClassOperator();

            RawRecords.EMPLOYEE_CLASS_OPERATOR r = null;
            if (source is RawRecords.EMPLOYEE_CLASS_OPERATOR)
            {
                r = ((RawRecords.EMPLOYEE_CLASS_OPERATOR)source);
            }
            else if ((r = ds.Find_EMPLOYEE_CLASS_OPERATOR_By_EmployeeClassOperatorID(employeeClassOperatorID)) == null)
            {
                // received request to create with key we can't find...
                string message = "'Find_EMPLOYEE_CLASS_OPERATOR_By_EmployeeClassOperatorID( employeeClassOperatorID )' called with " + employeeClassOperatorID;
                // A lookup miss is reported as PartNotFound tagged with the
                // EMPLOYEE_CLASS_OPERATOR file type, and the message carries the key that was not
                // found.
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.EMPLOYEE_CLASS_OPERATOR);
            }

            // Translate raw record into DB object.
            retval.EmployeeClassOperatorID = new DbKey.EmployeeClassOperatorID(r.EmployeeClassOperatorID);
            retval.EmpClassID = new DbKey.EmpClassID(r.EmpClassID);
            retval.HierStrucID = new DbKey.HierStrucID(r.HierStrucID);
            // OptionBits is wrapped in Bits; DbEmployeeClassFactory repeats this same mapping
            // inline for its Operators list.
            retval.OptionBits = new Bits(r.OptionBits);

            return retval;
        }
    }
}
