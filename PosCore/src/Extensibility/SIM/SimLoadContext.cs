/*
 * Declares a contract that returns a script file string for a given name.
 */
namespace Elmetor.PosCore.Extensibility.SIM
{
    internal interface SimLoadContext
    {
        string GetScriptFile(string name);
    }
}
