/*
 * Holds one parameter for a native call: the script value, a variable instance and the interop
 * value. StringValue starts empty and IsArray starts false.
 */
using Elmetor.Interop;

namespace Elmetor.PosCore.Extensibility.SIM.Core
{
    class DllParameter
    {
        #region Attributes
        public bool IsArray = false;
        public value_type SimValue;
        public variable_instance_type VarInst;
        public DllParameterValue ParamValue;
        #endregion

        #region Constructor
        public DllParameter()
        {
            VarInst = new variable_instance_type();
            ParamValue = new DllParameterValue();
            ParamValue.StringValue = "";
        }
        #endregion
    }
}
