/*
 * Common body for the exists functions. It takes one argument and converts it so its Str holds the
 * name. It then asks the subclass's Exists override about that name and returns the answer as an
 * integer through BoolToInt.
 */
using System.Collections.Generic;


namespace Elmetor.PosCore.Extensibility.SIM.Core.Functions
{
    abstract class ThingExists : SimCoreFunction
    {
        #region Method: Exists
        protected abstract bool Exists(string name);
        #endregion
        public override bool AllowedOutsideEvent { get { return true; } }
        public override int NumberOfArguments { get { return 1; } }
        public override bool WillProcessArguments { get { return false; } }

        public override value_type Execute(List<value_type> arguments)
        {
            EC.convert_value_to_string(arguments[0]);
            return new value_type(SimExecutionContext.BoolToInt(Exists(arguments[0].Str)));
        }
    }
}
