/*
 * Reports whether the engine knows a script function with the given name.
 */
namespace Elmetor.PosCore.Extensibility.SIM.Core.Functions
{
    // FunctionExists(ISLFunctionname)
    class FunctionExists : ThingExists
    {
        protected override bool Exists(string name)
        {
            return Engine.FunctionExists(name);
        }
    }
}
