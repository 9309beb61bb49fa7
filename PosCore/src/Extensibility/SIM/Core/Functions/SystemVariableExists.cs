/*
 * Reports whether the engine has a system variable with the given name.
 */
namespace Elmetor.PosCore.Extensibility.SIM.Core.Functions
{
    // SystemVariableExists(sysvarname)
    class SystemVariableExists : ThingExists
    {
        protected override bool Exists(string name)
        {
            return Engine.SystemVariableExists(name);
        }
    }
}
